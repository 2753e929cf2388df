/*
 * Forces each stage event by setting fields directly: the boss's IsDead, the script's EnemyTimer,
 * and items activated at the ship's position. Worlds are started through WorldTests.Start with a
 * world number and a challenge flag, and the tests step the game and check the state name, the
 * music and save flags. Three helpers do the shared steps and assert on their own, so a failure
 * may point inside a helper.
 */
using System.Linq;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Overdriven.Tests
{
    /// <summary>The ends of a stage (trial, world 7, challenge) and the pickups and prompts on the way.</summary>
    public class StageEndTests
    {
        // Kills world w's boss and moves on from Stage Clear with Q, as a player does.
        static void ClearStage(GameRun run, GameManager gm)
        {
            // Killing the boss turns the game to Stage Clear on the next step; the 3 drawn and 127
            // more steps, 130 in all, pass before Q is tapped.
            gm.WorldBoss.IsDead = true;
            run.Step(1);
            Assert.Equal("Stage Clear", run.State);
            run.Step(3, draw: true);
            run.Step(127);
            GameManagerTests.Tap(run, Keys.Q);
        }

        [Fact]
        public void TheTrialsStageClearLeadsToTheDemoBuyScreenWhichABuyLeaves()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                // World 1, not a challenge; in the trial its clear leads to the buy screen instead
                // of the next world.
                GameManager gm = WorldTests.Start(run, 1, false);
                ClearStage(run, gm);
                Assert.Equal("Demo Buy Screen", run.State);
                run.Step(3, draw: true);
                gm.GenerateBoss(1);
                run.Press(Keys.Space, 10);
                Assert.False(gm.WorldBoss.IsActive);
                Assert.Equal("Demo Buy Screen", run.State);
                // Ending the trial alone moves the screen on to the Main Menu within two steps,
                // with no key pressed.
                Guide.SimulateTrialMode(false);
                run.Step(2);
                Assert.Equal("Main Menu", run.State);
            }
        }

        [Fact]
        public void ClearingWorldSevenEndsTheGameLeftBySpaceOrEscAndAChallengeGoesBackToTheChallenges()
        {
            using (GameRun run = new GameRun())
            {
                Guide.SimulateTrialMode(false);
                run.ToMainMenu();
                GameManager gm = WorldTests.Start(run, 7, false);
                ClearStage(run, gm);
                // Clearing world 7 sets award 1 and switches the background music to the end
                // theme.
                Assert.True(run.Saves.Achievements[1]);
                Assert.Equal("End Game", run.State);
                SoundManager sound = GameRun.Get<SoundManager>(gm, "soundManager");
                Assert.Same(sound.MainThemeEnd, sound.BackgroundMusic);
                run.Step(3, draw: true);
                run.Press(Keys.Space, 10);
                Assert.Equal("Main Menu", run.State);

                gm = WorldTests.Start(run, 3, true);
                ClearStage(run, gm);
                // A cleared challenge marks Challenges[3] in the save and goes back to the
                // challenge list instead of the end screen.
                Assert.True(run.Saves.Challenges[3]);
                Assert.Equal("Challenges", run.State);

                gm = WorldTests.Start(run, 7, false);
                ClearStage(run, gm);
                Assert.Equal("End Game", run.State);
                // From the end screen Escape goes to the title, where Space went to the Main Menu.
                run.Press(Keys.Escape, 10);
                Assert.Equal("Main Title", run.State);
            }
        }

        // Runs the world's script up to the prompt of that row, which asks for that button.
        static QuickTimeEvent Prompt(GameRun run, GameManager gm, int row, string button)
        {
            // The timer is set 4 short of the row's start, at 128 per row; for row 100 that is
            // 12796, and two steps later the prompt must be up.
            gm.EnemyTimer = 128 * row - 4;
            run.Step(2);
            QuickTimeEvent qte = GameRun.Get<QuickTimeEvent>(gm, "QTE");
            Assert.True(qte.IsActive);
            Assert.Equal(button, qte.ButtonName);
            return qte;
        }

        [Fact]
        public void WorldTwosThunderPromptAnsweredWithDSendsTheEnemiesAway()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                GameManager gm = WorldTests.Start(run, 2, false);
                // The prompt shows Y but the keyboard answers it with D; up to 600 steps are
                // allowed for a live enemy that is not an occluder to appear.
                QuickTimeEvent qte = Prompt(run, gm, 100, "Y");
                Assert.True(run.StepUntil(() => gm.OccludersAndEnemies.Any(o => o.IsActive && o.IsEnemy && !o.IsOccluder), 600));
                run.Step(3, draw: true);
                GameManagerTests.Tap(run, Keys.D);
                Assert.False(qte.IsActive);
                // Every such enemy is sent off on trajectory 22.
                Assert.All(gm.OccludersAndEnemies.Where(o => o.IsActive && o.IsEnemy && !o.IsOccluder), o => Assert.Equal(22, o.Trajectoire));
            }
        }

        [Fact]
        public void AMiniBossHoldsTheScriptAndTheSecretCowIsKeptWhenFlownInto()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                GameManager gm = WorldTests.Start(run, 2, false);
                run.Step(10);
                // A world 2 mini boss is generated mid-run; over the next 60 steps, 3 drawn and 57
                // not, EnemyTimer stays where it was, and one step after Reset it moves on.
                gm.GenerateMiniBosses(2);
                int timer = gm.EnemyTimer;
                run.Step(3, draw: true);
                run.Step(57);
                Assert.Equal(timer, gm.EnemyTimer);
                gm.miniboss.Reset();
                run.Step(1);
                Assert.True(gm.EnemyTimer > timer);

                Player p = gm.player[1];
                // The cow is laid on the ship so the contact comes at once; the save's
                // WorldCows[2] flag records it within 60 steps.
                GameRun.Get<SecretCow>(gm, "secretCow").Activate(p.X, p.Y);
                Assert.True(run.StepUntil(() => run.Saves.WorldCows[2], 60));
            }
        }

        // Lays keys on player 1's ship, which takes them on the next step.
        static void TakeKeys(GameRun run, GameManager gm, params int[] keys)
        {
            // Each key is activated at the ship's position, so one step picks them all up; they go
            // to TempWorldKey, not to the save.
            foreach (int k in keys)
                gm.ItemKeys[k].Activate(gm.player[1].X, gm.player[1].Y);
            run.Step(1);
            Assert.All(keys, k => Assert.True(gm.TempWorldKey[k]));
        }

        [Fact]
        public void KeysAreSavedOnlyWhenTheStageIsClearedAndSixOpenStageFour()
        {
            using (GameRun run = new GameRun())
            {
                Guide.SimulateTrialMode(false);
                run.ToMainMenu();
                GameManager gm = WorldTests.Start(run, 1, false);
                TakeKeys(run, gm, 5);
                // Key 5 is taken on a run that then dies, so it never reaches the save.
                gm.player[1].IsDead = true;
                run.Step(1);
                Assert.Equal("Game Over", run.State);
                run.Step(130);
                // After the 130 steps of Game Over, Q restarts the same world.
                run.Press(Keys.Q, 1); // retry
                Assert.Equal("In Game Mode", run.State);
                TakeKeys(run, gm, 1, 2, 3, 4);
                ClearStage(run, gm);
                // Only keys 1 to 4 of the 36 slots are in the save, and four keys do not open
                // stage 4.
                Assert.Equal(new[] { 1, 2, 3, 4 }, Enumerable.Range(0, 36).Where(k => run.Saves.WorldKey[k]));
                Assert.False(run.Saves.StageIsUnlocked[4]);

                // Clearing world 1 outside the trial leads into world 2 in the same run.
                Assert.Equal(2, gm.World);
                TakeKeys(run, gm, 6, 7);
                // Keys 6 and 7 make six saved keys, which opens stage 4.
                ClearStage(run, gm);
                Assert.True(run.Saves.StageIsUnlocked[4]);
            }
        }

        [Fact]
        public void WorldSevensFlashBombPromptAnsweredWithWClearsTheScreenForFree()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                GameManager gm = WorldTests.Start(run, 7, false);
                QuickTimeEvent qte = Prompt(run, gm, 330, "B");
                run.Step(3, draw: true);
                // A live pink enemy bullet is fired before the answer, and the asserts below show
                // it is gone after W.
                gm.EnemyBulletsPink[0].Fire(200, 100, 1f, false, false, gm);
                // The ship holds no flash bomb: the prompt's is free.
                GameManagerTests.Tap(run, Keys.W);
                Assert.False(qte.IsActive);
                Assert.False(gm.EnemyBulletsPink[0].IsActive);
            }
        }
    }
}

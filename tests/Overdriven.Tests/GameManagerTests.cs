/*
 * These xUnit facts drive a GameManager through a GameRun harness: each one builds a run inside a
 * using block, steps it frame by frame while keys are held or released, then asserts on the
 * manager's state string and on the fields of the manager and its players. Private members such as
 * PowerUpSpawnCounter, AlphaMoveBloody and the bonus and power-up pools are read or written by
 * name through GameRun.Get and GameRun.Set. StartGame, Tap, Mess and AssertCleanField are shared.
 * A typical fact starts a stage, leaves leftovers, reaches an end screen, then checks that the
 * next stage starts with none of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Overdriven.Tests
{
    public class GameManagerTests
    {
        /// <summary>Main Menu, Space (Story), Space: stage 1 starts with player 1 on the keyboard.</summary>
        static void StartGame(GameRun run)
        {
            run.ToMainMenu();
            run.Press(Keys.Space, 10);
            run.Press(Keys.Space, 10);
            // Checking the state here makes a changed menu path fail inside StartGame instead of
            // in a later assertion.
            Assert.Equal("In Game Mode", run.State);
        }

        /// <summary>Holds a key for one game step (a 20-frame press repeats in the menus).</summary>
        internal static void Tap(GameRun run, Keys key)
        {
            run.Hold(key);
            // The single Step between Hold and Release is what lets the game see the key down;
            // releasing without it would give no press at all.
            run.Step(1);
            run.Release(key);
        }

        /// <summary>Leaves what a run leaves behind: an enemy, bullets, a key taken, the boss and a mini-boss.
        /// (The power-up counter is set on the end screen: play holds it at 0 while EnemyTimer is negative.)</summary>
        static void Mess(GameRun run)
        {
            GameManager m = run.Manager;
            run.Hold(Keys.Q);
            run.Step(3);
            run.Release(Keys.Q);
            m.OccludersAndEnemies[0].Generate(300, GameRun.Get<Texture2D>(m, "ENMY1L"));
            m.EnemyBulletsPink[0].Fire(200, 100, 1f, false, false, m);
            m.EnemyBulletsBlue[0].Fire(200, 100, 300, 300);
            // The key is generated and also marked taken, so the retry test can check that
            // TempWorldKey is cleared afterwards.
            m.GenerateWorldKey(0, 1);
            m.TempWorldKey[0] = true;
            m.GenerateBoss(1);
            m.GenerateMiniBosses(1);
        }

        /// <summary>
        /// Every pool is checked for active entries, but only player 1's bullets. The boss must be
        /// neither active nor dead, so a dead flag left over from a stage clear would fail here
        /// too.
        /// </summary>
        static void AssertCleanField(GameManager m)
        {
            Assert.DoesNotContain(m.OccludersAndEnemies, e => e.IsActive);
            Assert.DoesNotContain(m.EnemyBulletsPink, b => b.IsActive);
            Assert.DoesNotContain(m.EnemyBulletsBlue, b => b.IsActive);
            Assert.DoesNotContain(m.player[1].Bullets, b => b.IsActive);
            Assert.DoesNotContain(m.ItemKeys, k => k.IsActive);
            Assert.False(m.WorldBoss.IsActive || m.WorldBoss.IsDead || m.miniboss.IsActive);
            Assert.Equal(0f, GameRun.Get<float>(m, "PowerUpSpawnCounter"));
        }

        [Fact]
        public void RetryOnGameOverStartsANewGameOnACleanField()
        {
            using (GameRun run = new GameRun())
            {
                StartGame(run);
                GameManager m = run.Manager;
                Mess(run);
                m.player[1].Score = 1234;
                m.player[1].Lives = 1;
                // With one life left and IsDead set, the next step moves the run to Game Over.
                m.player[1].IsDead = true;
                run.Step(1);
                Assert.Equal("Game Over", run.State);
                // Play holds the counter at 0, so it is set to 3 only once Game Over is reached;
                // otherwise the reset could not be seen.
                GameRun.Set(m, "PowerUpSpawnCounter", 3f);
                run.Step(5, draw: true);
                run.Step(120);
                // Enemies are still active during Game Over, so the clearing must happen on the
                // retry press and not on entering the end screen.
                Assert.Contains(m.OccludersAndEnemies, e => e.IsActive);
                Tap(run, Keys.Q);
                Assert.Equal("In Game Mode", run.State);
                AssertCleanField(m);
                Assert.DoesNotContain(m.TempWorldKey, k => k);
                // The sum is checked so that the manager's score and the player's score must both
                // be back to 0.
                Assert.Equal(0, m.Score + m.player[1].Score);
                Assert.True(m.player[1].IsActive && !m.player[1].IsDead);
                Assert.Equal(5, m.player[1].Lives);
                // Sixty further steps guard against the new game falling straight back to an end
                // screen.
                run.Step(60);
                Assert.Equal("In Game Mode", run.State);
            }
        }

        [Fact]
        public void AShipABigEnemyOrTheMiniBossDyingWhileEveryExplosionIsBusyStillDies()
        {
            using (GameRun run = new GameRun())
            {
                StartGame(run);
                GameManager m = run.Manager;
                // Every explosion is made busy, so none is free when the three deaths below ask
                // for one.
                foreach (Explosion e in m.Explosions) e.PlayerDeathActivate(640, 360, 2.5f);
                m.player[1].Life = 0;
                int lives = m.player[1].Lives;
                m.OccludersAndEnemies[0].Generate(300, GameRun.Get<Texture2D>(m, "Destructible_D"));
                m.ChoseEnemyType(0, GameRun.Get<Texture2D>(m, "Destructible_D"));
                m.GenerateMiniBosses(1);
                // Off the game's thread, so a death that never ends fails here instead of hanging the run.
                var deaths = new System.Threading.Thread(() => { m.CheckMustDie(1); m.DestroyEnemy(0); m.DestroyMiniBoss(); }) { IsBackground = true };
                deaths.Start();
                // Join waits up to 5000 ms; a false result means at least one of the three deaths
                // did not return.
                Assert.True(deaths.Join(5000));
                // The ship dies once even without a free explosion, so exactly one life is taken.
                Assert.Equal(lives - 1, m.player[1].Lives);
                Assert.False(m.OccludersAndEnemies[0].IsActive || m.miniboss.IsActive);
            }
        }

        [Fact]
        public void GameOverEscReturnsToTheStageSelectOnlyAfterTwoSeconds()
        {
            using (GameRun run = new GameRun())
            {
                StartGame(run);
                run.Manager.player[1].IsDead = true;
                // The death step is part of these 60 steps, so the first Esc arrives at step 61
                // and must be ignored.
                run.Step(60);
                Tap(run, Keys.Escape);
                Assert.Equal("Game Over", run.State);
                // With 70 more steps the second Esc arrives at step 132, so the two-second gate
                // lies somewhere between steps 61 and 132.
                run.Step(70);
                Tap(run, Keys.Escape);
                Assert.Equal("Arcade Game Menu", run.State);
            }
        }

        [Fact]
        public void NextWorldFromStageClearKeepsTheRunAndLeavesNoBoss()
        {
            using (GameRun run = new GameRun())
            {
                StartGame(run);
                Microsoft.Xna.Framework.GamerServices.Guide.SimulateTrialMode(false);
                GameManager m = run.Manager;
                Mess(run);
                m.player[1].Score = 5000;
                m.player[1].Lives = 3;
                // A dead world boss moves the run to Stage Clear on the next step.
                m.WorldBoss.IsDead = true;
                run.Step(1);
                Assert.Equal("Stage Clear", run.State);
                GameRun.Set(m, "PowerUpSpawnCounter", 3f);
                Assert.Equal(5000, m.Score);
                run.Step(5, draw: true);
                run.Step(120);
                Tap(run, Keys.Q);
                Assert.Equal("In Game Mode", run.State);
                Assert.Equal(2, m.World);
                AssertCleanField(m);
                Assert.Equal(5000, m.Score);
                Assert.Equal(5000, m.player[1].Score);
                Assert.Equal(3, m.player[1].Lives);
                Assert.True(m.player[1].IsActive);
                run.Step(60);
                Assert.Equal("In Game Mode", run.State);
            }
        }

        [Fact]
        public void TouchingTheBossDamagesTheBossAndTheShipNotTheMiniBoss()
        {
            using (GameRun run = new GameRun())
            {
                StartGame(run);
                GameManager m = run.Manager;
                m.GenerateBoss(1);
                m.GenerateMiniBosses(1);
                foreach (int level in new[] { 1, 2 })
                {
                    // Each pass puts the ship at the centre of the boss's collision box. At level
                    // 1 the boss loses 5 and the ship 1; at level 2 the boss loses 1 and the ship
                    // 4. The mini-boss must lose nothing at either level.
                    m.DifficultyLevel = level;
                    Rectangle box = m.WorldBoss.CollisionBox;
                    m.player[1].X = box.Center.X;
                    m.player[1].Y = box.Center.Y;
                    int boss = m.WorldBoss.Life, mini = m.miniboss.Life;
                    float life = m.player[1].Life;
                    m.CheckPlayerHits(1);
                    Assert.Equal(boss - (level == 1 ? 5 : 1), m.WorldBoss.Life);
                    Assert.Equal(mini, m.miniboss.Life);
                    Assert.Equal(life - (level == 1 ? 1 : 4), m.player[1].Life);
                }
            }
        }

        [Fact]
        public void TheMiniBossesBulletsAreRemovedWhileItDiesAndNotOtherPinkOnesNorLaterOnes()
        {
            using (GameRun run = new GameRun())
            {
                StartGame(run);
                GameManager m = run.Manager;
                m.GenerateMiniBosses(1);
                // The assertion two lines down relies on this call filling pink slot 0, while slot
                // 1 is fired directly.
                m.FireEnemyBulletPinkNormal(200, 100, 1f); // as the mini-boss fires
                m.EnemyBulletsPink[1].Fire(300, 100, 1f, false, false, m); // as an ordinary enemy fires
                run.Step(1);
                Assert.True(m.EnemyBulletsPink[0].IsActive);
                m.DestroyMiniBoss();
                run.Step(1);
                Assert.False(m.EnemyBulletsPink[0].IsActive);
                Assert.True(m.EnemyBulletsPink[1].IsActive);
                // After 60 steps a new mini-boss-style shot in slot 0 stays active, so the removal
                // does not outlast the death.
                run.Step(60);
                m.FireEnemyBulletPinkNormal(200, 100, 1f);
                run.Step(1);
                Assert.True(m.EnemyBulletsPink[0].IsActive);
            }
        }

        [Fact]
        public void AlphaMoveBloodyBouncesBetween0And255()
        {
            using (GameRun run = new GameRun())
            {
                List<int> seen = new List<int>();
                // Six hundred updates are enough for the value to reach both ends, 0 and 255.
                for (int i = 0; i < 600; i++)
                {
                    run.Manager.UpdateAlphaBloody();
                    seen.Add(GameRun.Get<int>(run.Manager, "AlphaMoveBloody"));
                }
                Assert.Equal(0, seen.Min());
                Assert.Equal(255, seen.Max());
            }
        }

        [Fact]
        public void PauseMenuResumesOrQuitsToTheStageSelect()
        {
            using (GameRun run = new GameRun())
            {
                StartGame(run);
                run.Step(40);
                Tap(run, Keys.Escape);
                Assert.Equal("Pause", run.State);
                run.Step(20);
                Tap(run, Keys.Space);
                Assert.Equal("In Game Mode", run.State);
                run.Step(40);
                Tap(run, Keys.Escape);
                run.Step(20);
                run.Press(Keys.Up, 10);
                run.Press(Keys.Space, 10);
                Assert.Equal("Arcade Game Menu", run.State);
            }
        }

        [Fact]
        public void EnterSkipsTheOpeningRadioOnlyWhileItRuns()
        {
            using (GameRun run = new GameRun())
            {
                StartGame(run);
                GameManager m = run.Manager;
                run.Step(20);
                // A negative EnemyTimer marks the opening radio as still running.
                Assert.True(m.EnemyTimer < 0);
                int step = m.EnemyTimerUnit * m.EnemyTimerCoeff;
                Tap(run, Keys.Enter);
                Assert.Equal(step, m.EnemyTimer);
                run.Step(40);
                int timer = m.EnemyTimer;
                // After the radio, this tap's one step leaves the timer just step higher, so Enter
                // no longer jumps it.
                Tap(run, Keys.Enter);
                Assert.Equal(timer + step, m.EnemyTimer);
            }
        }

        [Fact]
        public void CKeyGivesTheShipAnotherFreeColour()
        {
            using (GameRun run = new GameRun())
            {
                StartGame(run);
                GameManager m = run.Manager;
                run.Step(20);
                int old = m.player[1].ChosenColorNbr;
                Tap(run, Keys.C);
                Assert.NotEqual(old, m.player[1].ChosenColorNbr);
                Assert.True(m.UsedPlayerColor[m.player[1].ChosenColorNbr]);
                // Player index 0 is skipped, and the colours of the players after it must be four
                // distinct values after the change.
                Assert.Equal(4, m.player.Skip(1).Select(p => p.ChosenColorNbr).Distinct().Count());
            }
        }

        [Fact]
        public void HoldingSChargesTheShipIntoABeamAndReleasingItGivesTheLifeBack()
        {
            using (GameRun run = ClassesTests.WorldOne())
            {
                Player p = run.Manager.player[1];
                run.Hold(Keys.S);
                // The charge counts as a beam once any active bullet reaches scale 4 within 20
                // steps; the charged ship holds Life 20.
                Assert.True(run.StepUntil(() => p.Bullets.Any(b => b.IsActive && b.Scale >= 4), 20));
                Assert.Equal(20f, p.Life);
                run.Release(Keys.S);
                run.Step(10);
                Assert.Equal(30f, p.Life); // one point a step
                // The life rises one point a step from 30, so it reaches 100 within 70 more steps.
                Assert.True(run.StepUntil(() => p.Life == 100f, 70));
            }
        }

        [Fact]
        public void ACoinGivesScoreCreditAndXpAndTheLevelItReachesBringsACapsuleThatXSpreads()
        {
            using (GameRun run = ClassesTests.WorldOne())
            {
                GameManager gm = run.Manager;
                Player p = gm.player[1];
                Bonus coin = GameRun.Get<Bonus[]>(gm, "Bonuses")[0];
                p.Experience = 9990; // 499 coins' worth
                int score = p.Score, credits = p.Credits;
                coin.Activate(p.X, p.Y);
                run.Step(2);
                Assert.False(coin.IsActive);
                // One coin adds 1000 score, 1 credit and 20 experience: 9990 becomes 10010, which
                // must bring the ship to level 3.
                Assert.Equal(score + 1000, p.Score);
                Assert.Equal(credits + 1, p.Credits);
                Assert.Equal(10010, p.Experience);
                Assert.Equal(3, p.Level);
                Capsule c = p.capsules[0];
                Func<double> gap = () => Math.Sqrt((c.X - p.X) * (c.X - p.X) + (c.Y - p.Y) * (c.Y - p.Y));
                Assert.True(c.IsActive);
                // The new capsule sits 45 to 55 units from the ship. Holding X for 80 steps
                // spreads it to 115 to 125, and 80 steps after release it is back.
                Assert.InRange(gap(), 45, 55);
                run.Hold(Keys.X);
                run.Step(80);
                Assert.InRange(gap(), 115, 125);
                run.Release(Keys.X);
                run.Step(80);
                Assert.InRange(gap(), 45, 55);
            }
        }

        [Fact]
        public void PowerUpsFlownIntoGiveALifeOrAFlashBombWhichWDropsOnTheEnemiesAndTheirBullets()
        {
            using (GameRun run = ClassesTests.WorldOne())
            {
                GameManager gm = run.Manager;
                Player p = gm.player[1];
                PowerUp powerUp = GameRun.Get<PowerUp[]>(gm, "powerups")[0];
                int lives = p.Lives;
                // Type 2 taken at the ship's position gives one more life within two steps.
                powerUp.Generate(p.X, p.Y, 2);
                run.Step(2);
                Assert.False(powerUp.IsActive);
                Assert.Equal(lives + 1, p.Lives);

                Texture2D enemy = GameRun.Get<Texture2D>(gm, "ENMY1R");
                // The seven enemy textures fill the line's first seven slots, and the null entries
                // leave the rest empty.
                gm.GenerateWorldLine(enemy, enemy, enemy, enemy, enemy, enemy, enemy, null, null, null, null, null, null, null);
                OccludersAndEnemiesGenerator first = gm.OccludersAndEnemies.First(o => o.IsActive);
                // The wait until the first enemy's Y is above 0 lets it reach the field before the
                // bomb is tried.
                Assert.True(run.StepUntil(() => first.Y > 0, 400));
                gm.EnemyBulletsPink[0].Fire(200, 100, 1f, false, false, gm);
                Tap(run, Keys.W); // no bomb yet
                Assert.True(first.IsActive && gm.EnemyBulletsPink[0].IsActive);
                // Type 3 gives a flash bomb. W then spends it, clearing every active enemy and
                // every pink bullet.
                powerUp.Generate(p.X, p.Y, 3);
                run.Step(2);
                Assert.Equal(1, p.SuperBombs);
                Tap(run, Keys.W);
                Assert.Equal(0, p.SuperBombs);
                Assert.DoesNotContain(gm.OccludersAndEnemies, o => o.IsActive && o.IsEnemy);
                Assert.DoesNotContain(gm.EnemyBulletsPink, b => b.IsActive);
            }
        }
    }
}

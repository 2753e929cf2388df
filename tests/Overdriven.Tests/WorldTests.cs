/*
 * Drives the game's world scripts through GameRun: each test reaches the main menu, starts a world
 * (through the menus, or through Start, which sets GameManager.World and calls StartNewGame), then
 * steps frames and watches GameManager state until a condition holds or a step limit runs out.
 * Steer turns a target position into arrow-key holds for one step, so ships are flown with
 * simulated keys. Several tests move EnemyTimer forward directly to reach later script events
 * without playing through them. One test calls ArcadeGameWorlds by name in a loop instead of
 * stepping the game.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Overdriven.Tests
{
    /// <summary>
    /// The worlds' scripts (GameManager.ArcadeGameWorlds), run by the game's own steps.
    /// </summary>
    public class WorldTests
    {
        // Starts world w with player 1, as the stage and challenge menus do.
        internal static GameManager Start(GameRun run, int w, bool challenge)
        {
            GameManager gm = run.Manager;
            // World has to be set before StartNewGame.
            gm.World = w;
            // Player 1 is index 1 of the player array.
            gm.player[1].IsActive = true;
            gm.StartNewGame(challenge);
            return gm;
        }

        /// <summary>
        /// Holds, for this step, the arrows that bring the ship towards (x, y); with no y it keeps
        /// its height. Stops steering within 8 pixels.
        /// </summary>
        internal static void Steer(GameRun run, Player p, int x, int? y = null)
        {
            // Releasing all four arrows first stops keys held on the previous step from steering
            // on.
            foreach (Keys k in new[] { Keys.Left, Keys.Right, Keys.Up, Keys.Down })
                run.Release(k);
            // Example: x = 300 with p.X = 320 gives 300 < 312, so Left is held; with x anywhere
            // from 312 to 328 neither horizontal arrow is held.
            if (x < p.X - 8) run.Hold(Keys.Left);
            if (x > p.X + 8) run.Hold(Keys.Right);
            // With y null both comparisons on the nullable int are false, so no vertical arrow is
            // held and the ship keeps its height.
            if (y < p.Y - 8) run.Hold(Keys.Up);
            if (y > p.Y + 8) run.Hold(Keys.Down);
        }

        static string CenterText(GameManager gm)
        {
            // Reads the CenterText member of the manager, then the Str member of that object.
            return GameRun.Get<string>(GameRun.Get<object>(gm, "CenterText"), "Str");
        }

        [Fact]
        public void WorldOneSendsEnemyLinesThenItsBossAndClearingItUnlocksStageTwo()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                run.Press(Keys.Space); // Story, then stage 1
                GameManager gm = run.Manager;
                // The script timer is still below zero while the story intro is shown.
                Assert.True(gm.EnemyTimer < 0);
                run.Press(Keys.Enter); // skips the story intro
                // StepUntil steps until the condition holds, giving up after the step count given.
                Assert.True(run.StepUntil(() => gm.OccludersAndEnemies.Any(o => o.IsActive), 400));
                Assert.False(gm.WorldBoss.IsActive);

                gm.EnemyTimer = 128 * 116; // two minutes of play further on
                Assert.True(run.StepUntil(() => CenterText(gm) == "Incoming Boss", 1500));
                Assert.True(run.StepUntil(() => gm.WorldBoss.IsActive, 300));
                run.Step(2, draw: true);
                // The last shot, as CheckBulletHits deals it.
                gm.WorldBoss.Life = 1;
                gm.WorldBoss.GetDamage(5);
                Assert.True(run.StepUntil(() => run.State == "Stage Clear", 300));
                // Indexed by stage number, so index 2 is stage two.
                Assert.True(run.Saves.StageIsUnlocked[2]);
            }
        }

        [Fact]
        public void EachChallengeStartLandsOnAnEventOfItsWorld()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                // One run serves all four worlds, each restarted in challenge mode.
                foreach (int w in new[] { 2, 4, 5, 7 })
                {
                    GameManager gm = Start(run, w, true);
                    run.Step(1);
                    if (w == 4)
                    {
                        Assert.Equal("Asteroids Rush", CenterText(gm));
                        SoundManager sound = GameRun.Get<SoundManager>(gm, "soundManager");
                        // Assert.Same checks that the background music is the very Racing object,
                        // not just an equal one.
                        Assert.Same(sound.Racing, sound.BackgroundMusic);
                        // Counts active occluders whose texture name contains "Asteroid"; more
                        // than 2 means at least three.
                        Assert.True(run.StepUntil(() => gm.OccludersAndEnemies.Count(o => o.IsActive && o.texture.Name.Contains("Asteroid")) > 2, 100));
                    }
                    else
                    {
                        Assert.Equal("Incoming Boss", CenterText(gm));
                        Assert.True(run.StepUntil(() => gm.WorldBoss.IsActive, 200), "no boss in world " + w);
                    }
                }
            }
        }

        [Fact]
        public void TheWorldFourChallengeIsDecidedAtTimer20480()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                GameManager gm = Start(run, 4, true);
                // From 20476 the first step leaves the game running and the second reaches the
                // decision the test name places at 20480.
                gm.EnemyTimer = 20476;
                run.Step(1);
                Assert.Equal("In Game Mode", run.State);
                run.Step(1);
                Assert.Equal("Game Over", run.State); // below 3,000,000 points

                // gm still refers to the manager fetched by the first Start.
                Start(run, 4, true);
                gm.EnemyTimer = 20476;
                gm.player[1].Score = 3000000;
                run.Step(2);
                Assert.Equal("Stage Clear", run.State);
                Assert.True(run.Saves.Challenges[4]);
            }
        }

        [Fact]
        public void EveryWorldHandsOutItsFiveKeysThenItsBossAndWorldSixBringsTheEscort()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                for (int w = 1; w <= 8; w++)
                {
                    GameManager gm = Start(run, w, false);
                    SortedSet<int> keys = new SortedSet<int>();
                    // The script alone, stepped as Update steps it (Elapsed2 wraps to 0 once a second);
                    // Update also holds it while a mini-boss lives, which only delays it.
                    for (int i = 0; !gm.WorldBoss.IsActive && gm.EnemyTimer < 50000; i++)
                    {
                        gm.EnemyTimer += gm.EnemyTimerUnit * gm.EnemyTimerCoeff;
                        GameRun.Call(gm, "ArcadeGameWorlds", i % 60 == 0 ? 0f : 16f);
                        // Collects the index of every key active at any iteration, so keys that
                        // appear and vanish again are still counted.
                        keys.UnionWith(Enumerable.Range(0, gm.ItemKeys.Length).Where(k => gm.ItemKeys[k].IsActive));
                    }
                    // Worlds 1 to 7 end on a boss; world 8 reaches 50000 without one.
                    Assert.Equal(w <= 7, gm.WorldBoss.IsActive);
                    // World w hands out keys 5w-4 to 5w: world 3 gives 11, 12, 13, 14 and 15, and
                    // world 8 none.
                    Assert.Equal(w <= 7 ? Enumerable.Range(5 * w - 4, 5) : new int[0], keys);
                    // player[0] ends active only in world 6.
                    Assert.Equal(w == 6, gm.player[0].IsActive);
                }
            }
        }

        [Fact]
        public void WorldFoursGateStandsStillUntilItsButtonIsShotOn()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                GameManager gm = Start(run, 4, false);
                Player p = gm.player[1];
                GPEButton button = GameRun.Get<GPEButton[]>(gm, "gpeButton")[0];
                gm.EnemyTimer = 128 * 38; // past the intro and the first waves
                Assert.True(run.StepUntil(() => button.IsActive, 200));
                // Two rows of walls, sliding right (60) and left (61), arrive with it.
                Func<OccludersAndEnemiesGenerator[]> gate = () => gm.OccludersAndEnemies.Where(o => o.IsActive && (o.Type == 60 || o.Type == 61)).ToArray();
                Assert.True(run.StepUntil(() => gate().Length == 4, 200));
                OccludersAndEnemiesGenerator[] walls = gate();
                Assert.Equal(2, walls.Count(o => o.Type == 60));
                // Snapshot of the walls' X positions, compared again after 30 steps.
                int[] x = walls.Select(o => o.X).ToArray();
                run.Step(30);
                Assert.Equal(x, walls.Select(o => o.X));
                Assert.False(button.IsOn);

                // Player 1 flies under the button and fires into it.
                run.Hold(Keys.Q);
                Assert.True(run.StepUntil(() =>
                {
                    // Steered each step towards the button's current X with no y, so the ship
                    // keeps its height while Q stays held.
                    Steer(run, p, button.MovingX);
                    return button.IsOn;
                }, 600));
                run.Release(Keys.Q);
                // A fresh snapshot taken after the button is on, to show the walls now move.
                x = walls.Select(o => o.X).ToArray();
                run.Step(10, draw: true);
                Assert.NotEqual(x, walls.Select(o => o.X));
            }
        }

        [Fact]
        public void AKeyFlownIntoIsKeptForTheWorld()
        {
            using (GameRun run = ClassesTests.WorldOne())
            {
                GameManager gm = run.Manager;
                Player p = gm.player[1];
                // ItemKeys[1] is the first key handed out in world 1.
                ItemKey key = gm.ItemKeys[1];
                Assert.True(run.StepUntil(() => key.IsActive, 600));
                // Steers player 1 under the falling key with the arrow keys.
                Assert.True(run.StepUntil(() =>
                {
                    Steer(run, p, key.MovingX);
                    // TempWorldKey[1] turns true once the ship has flown into that key.
                    return gm.TempWorldKey[1];
                }, 900));
                Assert.False(key.IsActive);
            }
        }
    }
}

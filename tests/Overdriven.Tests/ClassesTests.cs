using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Overdriven.Tests
{
    /// <summary>
    /// The six classes the first commit lacked, each through the game code that uses it.
    /// </summary>
    public class ClassesTests
    {
        // Main Menu, then one held Space passes Story and stage 1; Enter skips the story intro.
        internal static GameRun WorldOne()
        {
            GameRun run = new GameRun();
            run.ToMainMenu();
            run.Press(Keys.Space);
            run.Press(Keys.Enter);
            Assert.Equal("In Game Mode", run.State);
            return run;
        }

        // An idle enemy slot placed at (x, y) fires a yellow bullet at player 1, as type 3 enemies do.
        static EnemyBulletYellow FireYellow(GameManager gm, int x, int y)
        {
            int e = Array.FindIndex(gm.OccludersAndEnemies, o => !o.IsActive);
            int s = Array.FindIndex(gm.EnemyBulletsYellow, b => !b.IsActive);
            gm.OccludersAndEnemies[e].X = x;
            gm.OccludersAndEnemies[e].Y = y;
            gm.FireEnemyBulletYellow(1, e);
            return gm.EnemyBulletsYellow[s];
        }

        static double Distance(int x, int y, Player p)
        {
            return Math.Sqrt((x - p.X) * (x - p.X) + (y - p.Y) * (y - p.Y));
        }

        [Fact]
        public void AYellowOrBlueBulletFliesStraightIntoThePlayerItIsFiredAt()
        {
            using (GameRun run = WorldOne())
            {
                GameManager gm = run.Manager;
                Player p = gm.player[1];
                EnemyBulletYellow b = FireYellow(gm, p.X + 400, 0);
                double start = Distance(b.MovingX, b.Y, p);
                run.Step(3, draw: true);
                Assert.True(Distance(b.MovingX, b.Y, p) < start - 5);
                Assert.True(run.StepUntil(() => !b.IsActive, 300));
                Assert.InRange(Distance(b.MovingX, b.Y, p), 0, 45);
                Assert.True(p.Life < 100);
                // Blue shots from the right, then from the left: the second turns half a turn from the first.
                foreach (int dx in new[] { 300, -300 })
                {
                    int e = Array.FindIndex(gm.OccludersAndEnemies, o => !o.IsActive);
                    gm.OccludersAndEnemies[e].X = p.X + dx;
                    gm.OccludersAndEnemies[e].Y = p.Y;
                    gm.FireEnemyBulletBlue(1, e);
                    EnemyBulletBlue blue = gm.EnemyBulletsBlue.First(x => x.IsActive);
                    Assert.True(run.StepUntil(() => !blue.IsActive, 300));
                    Assert.InRange(Distance(blue.MovingX, blue.Y, p), 0, 45);
                }
            }
        }

        [Fact]
        public void TheCrazyBombsSafeZoneSheltersTheShipThroughItsBarrageThenCloses()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                GameManager gm = WorldTests.Start(run, 2, true); // challenge 2 starts at the boss
                Player p = gm.player[1];
                SafeArea area = gm.safeArea;
                Assert.True(run.StepUntil(() => gm.WorldBoss.IsActive, 300));
                gm.WorldBoss.Life /= 2; // the ship's fire takes it into its second phase
                Assert.True(run.StepUntil(() => area.IsActive, 900));
                // Player 1 flies into the zone before the barrage, with the arrow keys.
                Assert.True(run.StepUntil(() =>
                {
                    WorldTests.Steer(run, p, area.BoundingBox.Center.X, area.BoundingBox.Center.Y);
                    return area.BoundingBox.Contains(p.CollisionBox);
                }, 120));
                WorldTests.Steer(run, p, p.X, p.Y); // stays there
                float life = p.Life;
                int fired = 0;
                Assert.True(run.StepUntil(() =>
                {
                    fired += gm.EnemyBulletsGreen.Count(b => b.IsActive);
                    return !area.IsActive;
                }, 900));
                Assert.True(fired > 0);
                Assert.Equal(life, p.Life);
            }
        }

        [Fact]
        public void WorldThreesSnowKeepsFallingFlakesLeaveAndNewOnesTakeTheirPlace()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                GameManager gm = WorldTests.Start(run, 3, false);
                FallingSnow[] flakes = GameRun.Get<FallingSnow[]>(gm, "fallingsnow");
                run.Step(400);
                run.Step(2, draw: true);
                // Once the pool is full, a flake that leaves the screen frees its slot and the same
                // step's Snow starts a new flake there, with a new transparency.
                int renewed = 0;
                for (int step = 0; step < 60; step++)
                {
                    int[] before = flakes.Select(f => f.IsActive ? f.AlphaMove : -1).ToArray();
                    run.Step(1);
                    renewed += Enumerable.Range(0, flakes.Length).Count(i => before[i] >= 0 && (!flakes[i].IsActive || flakes[i].AlphaMove != before[i]));
                }
                Assert.True(renewed > 20);
            }
        }

        [Fact]
        public void APlayerBulletHittingAnEnemyStartsAnImpactThatEndsByItself()
        {
            using (GameRun run = WorldOne())
            {
                GameManager gm = run.Manager;
                Player p = gm.player[1];
                // A line of enemies across the left half, where player 1 starts.
                Texture2D enemy = GameRun.Get<Texture2D>(gm, "ENMY1R");
                gm.GenerateWorldLine(enemy, enemy, enemy, enemy, enemy, enemy, enemy, null, null, null, null, null, null, null);
                OccludersAndEnemiesGenerator first = gm.OccludersAndEnemies.First(o => o.IsActive);
                Assert.True(run.StepUntil(() => first.Y > 0, 400));
                // Fire only briefly: sounds free their voices in real time, far slower than these steps.
                run.Hold(Keys.Q);
                Assert.True(run.StepUntil(() => p.BulletImpactExplosions.Any(x => x.IsActive), 120));
                run.Release(Keys.Q);
                run.Step(2, draw: true);
                Assert.True(run.StepUntil(() => !p.BulletImpactExplosions.Any(x => x.IsActive), 120));
            }
        }
    }
}

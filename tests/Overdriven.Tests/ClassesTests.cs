using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Overdriven.Tests
{
    /// <summary>
    /// The six classes the first commit lacked (issue 4), each through the game code that uses it.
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

        static double Distance(EnemyBulletYellow b, Player p)
        {
            return Math.Sqrt((b.MovingX - p.X) * (b.MovingX - p.X) + (b.Y - p.Y) * (b.Y - p.Y));
        }

        [Fact]
        public void AYellowBulletFliesStraightIntoThePlayerItIsFiredAt()
        {
            using (GameRun run = WorldOne())
            {
                GameManager gm = run.Manager;
                Player p = gm.player[1];
                EnemyBulletYellow b = FireYellow(gm, p.X + 400, 0);
                double start = Distance(b, p);
                run.Step(3, draw: true);
                Assert.True(Distance(b, p) < start - 5);
                Assert.True(run.StepUntil(() => !b.IsActive, 300));
                Assert.InRange(Distance(b, p), 0, 45);
                Assert.True(p.Life < 100);
            }
        }

        [Fact]
        public void ASafeAreaKeptUpEveryFrameStaysOpenStopsEnemyBulletsAndClosesOnDeactivate()
        {
            using (GameRun run = WorldOne())
            {
                GameManager gm = run.Manager;
                Player p = gm.player[1];
                SafeArea area = gm.safeArea;
                // The crazy-bomb boss calls Generate on every frame of a barrage.
                for (int i = 0; i < 60; i++)
                {
                    area.Generate(p.X, p.Y - 200, false);
                    run.Step(1, draw: i < 3);
                }
                Assert.Equal(255, GameRun.Get<int>(area, "Alphapercent"));
                EnemyBulletYellow b = FireYellow(gm, p.X, 0);
                Assert.True(run.StepUntil(() => !b.IsActive, 300));
                Assert.InRange(b.Y, p.Y - 260, p.Y - 140);
                Assert.Equal(100, p.Life);

                area.Deactivate();
                Assert.True(area.IsActive);
                Assert.True(run.StepUntil(() => !area.IsActive, 60));
            }
        }

        [Fact]
        public void SnowFlakesFreeTheirSlotBelowTheScreenSoTheSnowNeverRunsOut()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                GameManager gm = WorldTests.Start(run, 3, false);
                run.Step(2, draw: true);
                Assert.True(GameRun.Get<bool>(gm, "IsSnowing"));
                FallingSnow[] flakes = GameRun.Get<FallingSnow[]>(gm, "fallingsnow");
                Func<int, int> y = i => GameRun.Get<int>(flakes[i], "iY");
                run.Step(400);
                // Slots freed by flakes that left the screen are taken by new flakes higher up.
                int reused = 0;
                for (int step = 0; step < 20; step++)
                {
                    int[] before = Enumerable.Range(0, flakes.Length).Select(y).ToArray();
                    run.Step(1, draw: step < 2);
                    reused += Enumerable.Range(0, flakes.Length).Count(i => flakes[i].IsActive && y(i) < before[i]);
                }
                Assert.True(reused > 0);
                Assert.All(Enumerable.Range(0, flakes.Length).Where(i => flakes[i].IsActive), i => Assert.InRange(y(i), -128, 720 + 64));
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

        [Fact]
        public void ChallengeTwosFrozenLayerFadesInIsDrawnAndDeactivateAllSwitchesItOff()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                GameManager gm = WorldTests.Start(run, 2, true);
                Background frozen = GameRun.Get<Background>(GameRun.Get<object>(gm, "backgroundManager"), "FrozenBackground");
                Assert.True(frozen.IsActive);
                run.Step(10, draw: true);
                Assert.True(frozen.Alphapercent > 0);
                gm.DeactivateAll();
                Assert.False(frozen.IsActive);
                Assert.Equal(0, frozen.Alphapercent);
            }
        }

        [Fact]
        public void TheMainMenuSmokeIsActiveAndItsFirstPassPaintsTheEffectTarget()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                SmokeBackground smoke = GameRun.Get<SmokeBackground>(run.Menu, "BackgroundEffect01");
                Assert.True(smoke.IsActive);
                run.Step(3, draw: true);
                Assert.True(GameRun.Get<int>(smoke, "iAlphapercent") > 0); // pass 2's fade
                RenderTarget2D fx = GameRun.Get<RenderTarget2D>(run.Game, "RenderTargetFX");
                Color[] pixels = new Color[fx.Width * fx.Height];
                fx.GetData(pixels);
                Assert.Contains(pixels, c => c.R + c.G + c.B > 0);
            }
        }
    }
}

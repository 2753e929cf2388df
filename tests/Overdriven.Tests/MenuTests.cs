using System.Collections;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace Overdriven.Tests
{
    public class MenuTests
    {
        /// <summary>Plays of the effect so far: GameRun steps Update alone, so MonoGame's pool never drops them.</summary>
        static int Plays(SoundEffect effect)
        {
            IList playing = (IList)typeof(SoundEffect).Assembly.GetType("Microsoft.Xna.Framework.Audio.SoundEffectInstancePool")
                .GetField("_playingInstances", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            return playing.Cast<object>().Count(i => GameRun.Get<SoundEffect>(i, "_effect") == effect);
        }

        static SoundManager Sounds(GameRun run) { return GameRun.Get<SoundManager>(run.Game, "soundManager"); }

        static string Line(GameRun run, int i) { return GameRun.Get<MenuLines[]>(run.Menu, "Lines")[i].Str; }

        [Fact]
        public void MainMenuListsSevenEntriesBackGoesToTheTitleAndAnIdleTitlePlaysTheDemoVideo()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                Assert.Equal(new[] { "Story", "Challenges", "SoundTracks", "Local Highscores", "Options", "Awards", "Exit" },
                    Enumerable.Range(1, 7).Select(i => Line(run, i)));
                run.Tap(Keys.Escape);
                Assert.Equal("Main Title", run.State);
                run.Step(1200);
                Assert.Equal("Main Title", run.State);
                Assert.True(run.StepUntil(() => run.State == "DemoVideo", 60));
                run.Step(3, draw: true);
                run.Tap(Keys.Space);
                Assert.Equal("Main Title", run.State);
            }
        }

        [Fact]
        public void StageSelectStartsOnlyUnlockedStagesOutsideTheTrialAndXCyclesDifficulty()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                run.Saves.StageIsUnlocked[2] = true;
                run.Tap(Keys.Space);
                Assert.Equal("Arcade Game Menu", run.State);
                foreach (int level in new[] { 2, 4, 1 })
                {
                    run.Tap(Keys.X);
                    Assert.Equal(level, run.Manager.DifficultyLevel);
                }
                SoundEffect no = Sounds(run).NoSound;
                int noes = Plays(no);
                run.Tap(Keys.Down, Keys.Space);
                Assert.Equal("???", Line(run, 2));
                Assert.Equal("Arcade Game Menu", run.State);
                Assert.Equal(noes + 1, Plays(no));

                Guide.SimulateTrialMode(false);
                run.Tap(Keys.Down, Keys.Space);
                Assert.Equal("???", Line(run, 3));
                Assert.Equal("Arcade Game Menu", run.State);
                Assert.Equal(noes + 2, Plays(no));
                run.Tap(Keys.Up, Keys.Space);
                Assert.Equal("In Game Mode", run.State);
                Assert.Equal(2, run.Manager.World);
                Assert.False(run.Manager.IsChallengeMode);
            }
        }

        [Fact]
        public void AChallengeStartsPartWayIntoItsWorld()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                run.Saves.StageIsUnlocked[3] = true;
                run.Tap(Keys.Down, Keys.Space, Keys.Down);
                Assert.Equal("Challenges", run.State);
                run.Hold(Keys.Space);
                Assert.True(run.StepUntil(() => run.State == "In Game Mode", 20));
                run.Release(Keys.Space);
                Assert.True(run.Manager.IsChallengeMode);
                Assert.Equal(2, run.Manager.World);
                Assert.Equal(40574, run.Manager.EnemyTimer);
                object frozen = GameRun.Get<object>(GameRun.Get<object>(run.Manager, "backgroundManager"), "FrozenBackground");
                Assert.True(GameRun.Get<bool>(frozen, "IsActive"));
            }
        }

        [Fact]
        public void SoundTracksAndAwardsAreClosedInTheTrialAndAChosenTrackPlaysWhenPaid()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                SoundEffect no = Sounds(run).NoSound;
                int noes = Plays(no);
                run.Tap(Keys.Down, Keys.Down, Keys.Space, Keys.Down, Keys.Down, Keys.Down, Keys.Space);
                Assert.Equal(6, run.Menu.Choice);
                Assert.Equal("Main Menu", run.State);
                Assert.Equal(noes + 2, Plays(no));

                Guide.SimulateTrialMode(false);
                run.Tap(Keys.Up, Keys.Up, Keys.Up, Keys.Space);
                Assert.Equal("SoundTracks Menu", run.State);
                run.Tap(Keys.Right, Keys.Space);
                Assert.Same(Sounds(run).TheSpaceStation, MediaPlayer.Queue.ActiveSong);
                Assert.Equal(MediaState.Playing, MediaPlayer.State);
            }
        }

        [Fact]
        public void LocalHighscoresShowsTheDefaultTable()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                run.Tap(Keys.Down, Keys.Down, Keys.Down, Keys.Space);
                Assert.Equal("Local Highscores", run.State);
                run.Step(3, draw: true);
                Assert.Equal("Tom", run.Saves.WorldScores.BestPlayers[1]);
                Assert.Equal(350000, run.Saves.WorldScores.BestScores[8]);
                run.Tap(Keys.Escape);
                Assert.Equal("Main Menu", run.State);
            }
        }

        [Fact]
        public void OptionsTogglesMusicAndInterlaceAndDefaultSettingsResetsThem()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                run.Tap(Keys.Up, Keys.Up, Keys.Up, Keys.Space, Keys.Down, Keys.Down, Keys.Space);
                Assert.False(run.Manager.EnableMusic);
                Assert.Equal(0f, MediaPlayer.Volume);
                run.Tap(Keys.Up, Keys.Space);
                Assert.True(run.Manager.EnableInterlace);
                run.Step(3, draw: true);
                run.Tap(Keys.Up, Keys.Space);
                Assert.False(run.Manager.EnableInterlace);
                Assert.True(run.Manager.EnableMusic);
                Assert.Equal(Sounds(run).MaxVolume, MediaPlayer.Volume);
            }
        }

        [Fact]
        public void ExitLeavesTheGame()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                run.Tap(Keys.Up, Keys.Space);
                Assert.True(GameRun.Get<bool>(run.Game, "_shouldExit"));
            }
        }
    }
}

/*
 * Walks the menus with the keyboard and checks state names, menu rows and their side effects.
 * Private members such as the menu's Lines array, the game's gameState and _shouldExit, and the
 * sound manager are read through GameRun.Get, and sound plays are counted from MonoGame's internal
 * pool of playing instances. Runs begin in the trial, and Guide.SimulateTrialMode(false) is called
 * where a paid path is needed. Menu rows are numbered from 1, so Choice indexes Lines directly.
 */
using System.Collections;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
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
            // The pool's static _playingInstances list is found by reflection and each instance's
            // private _effect is compared by reference, so the count covers every play of that
            // effect still held; tests read it before and after an action and compare the
            // difference.
            IList playing = (IList)typeof(SoundEffect).Assembly.GetType("Microsoft.Xna.Framework.Audio.SoundEffectInstancePool")
                .GetField("_playingInstances", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            return playing.Cast<object>().Count(i => GameRun.Get<SoundEffect>(i, "_effect") == effect);
        }

        static SoundManager Sounds(GameRun run) { return GameRun.Get<SoundManager>(run.Game, "soundManager"); }

        /// <summary>
        /// Returns row i's text from the current menu's private Lines array.
        /// </summary>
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
                // The title is still up after 1200 idle steps and turns to the demo within 60
                // more, so its idle wait ends between step 1200 and 1260.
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
                // Stage 2 is opened in the save data, yet in the trial its row still shows ??? and
                // Space on it is refused with the NoSound effect.
                run.Saves.StageIsUnlocked[2] = true;
                run.Tap(Keys.Space);
                Assert.Equal("Arcade Game Menu", run.State);
                // Each X tap moves the difficulty on: 2, then 4, then back to 1.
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
                // One more NoSound play than before shows the refusal made its sound rather than
                // doing nothing.
                Assert.Equal(noes + 1, Plays(no));

                // Once paid, the unlocked row 2 opens, while row 3, still locked, shows ??? and is
                // refused again.
                Guide.SimulateTrialMode(false);
                run.Tap(Keys.Down, Keys.Space);
                Assert.Equal("???", Line(run, 3));
                Assert.Equal("Arcade Game Menu", run.State);
                Assert.Equal(noes + 2, Plays(no));
                // Up from row 3 to row 2 starts world 2 as a normal stage, not a challenge.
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
                // Down and Space open Challenges from row 2 of the main menu, and the last Down
                // moves to the second challenge.
                run.Tap(Keys.Down, Keys.Space, Keys.Down);
                Assert.Equal("Challenges", run.State);
                // Space is held instead of tapped, and StepUntil allows up to 20 steps for the
                // game to start.
                run.Hold(Keys.Space);
                Assert.True(run.StepUntil(() => run.State == "In Game Mode", 20));
                run.Release(Keys.Space);
                Assert.True(run.Manager.IsChallengeMode);
                // Challenge 2 plays in world 2 with EnemyTimer already at 40574 rather than at the
                // start of the world's script.
                Assert.Equal(2, run.Manager.World);
                Assert.Equal(40574, run.Manager.EnemyTimer);
                // Challenge 2's frozen layer is on, fades in as it is drawn and goes when the lost run is left.
                Background frozen = GameRun.Get<Background>(GameRun.Get<object>(run.Manager, "backgroundManager"), "FrozenBackground");
                Assert.True(frozen.IsActive);
                run.Step(10, draw: true);
                Assert.True(frozen.Alphapercent > 0);
                run.Manager.player[1].Score = 8000000;
                run.Manager.player[1].IsDead = true;
                Assert.True(run.StepUntil(() => run.State == "Game Over", 10));
                // Both of the challenge's loss checks see the lost ship; the score still goes in once.
                Assert.Single(run.Saves.WorldScores.BestScores, 8000000);
                // 130 steps outlast the Game Over screen's wait before it takes Escape, which for
                // a challenge returns to the Challenges list rather than the stage select.
                run.Step(130);
                run.Tap(Keys.Escape);
                Assert.Equal("Challenges", run.State);
                Assert.False(frozen.IsActive);
                Assert.Equal(0, frozen.Alphapercent);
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
                // From row 1, Down Down reaches SoundTracks (row 3) and Space is refused, then
                // three Downs reach Awards (row 6) and Space is refused again; the menu stays open
                // and NoSound plays twice.
                run.Tap(Keys.Down, Keys.Down, Keys.Space, Keys.Down, Keys.Down, Keys.Down, Keys.Space);
                Assert.Equal(6, run.Menu.Choice);
                Assert.Equal("Main Menu", run.State);
                Assert.Equal(noes + 2, Plays(no));

                Guide.SimulateTrialMode(false);
                // Paid now, three Ups from row 6 go back to SoundTracks, which opens.
                run.Tap(Keys.Up, Keys.Up, Keys.Up, Keys.Space);
                Assert.Equal("SoundTracks Menu", run.State);
                // Right moves to another track and Space plays it through MediaPlayer; the queue's
                // active song must be the sound manager's own TheSpaceStation instance.
                run.Tap(Keys.Right, Keys.Space);
                Assert.Same(Sounds(run).TheSpaceStation, MediaPlayer.Queue.ActiveSong);
                Assert.Equal(MediaState.Playing, MediaPlayer.State);
            }
        }

        [Fact]
        public void LocalHighscoresShowsTheScoreOfAGameJustLost()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                // Space twice starts a stage from the main menu, which this test loses at once to
                // put a score in the table.
                run.Tap(Keys.Space, Keys.Space);
                run.Manager.player[1].Score = 8000000;
                run.Manager.player[1].IsDead = true;
                Assert.True(run.StepUntil(() => run.State == "Game Over", 10));
                run.Step(130);  // Game Over takes Esc after 2 s: to the stage select, then the Main Menu
                run.Tap(Keys.Escape, Keys.Escape);
                Assert.Equal("Main Menu", run.State);
                // Three Downs from row 1 reach row 4, Local Highscores.
                run.Tap(Keys.Down, Keys.Down, Keys.Down, Keys.Space);
                Assert.Equal("Local Highscores", run.State);
                run.Step(3, draw: true);
                // The rows the screen draws: BestScores and BestPlayers from index 1.
                Assert.Equal(new[] { 8000000, 7000000 }, run.Saves.WorldScores.BestScores.Skip(1).Take(2));
                Assert.Equal(new[] { "Player 1", "Tom" }, run.Saves.WorldScores.BestPlayers.Skip(1).Take(2));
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
                // Three Ups open Options; two Downs reach row 3, where Space switches music off
                // and sets the player volume to 0.
                run.Tap(Keys.Up, Keys.Up, Keys.Up, Keys.Space, Keys.Down, Keys.Down, Keys.Space);
                Assert.False(run.Manager.EnableMusic);
                Assert.Equal(0f, MediaPlayer.Volume);
                // Up to row 2 turns interlace on; a few drawn steps render with it before row 1
                // resets both settings and restores MaxVolume.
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
        public void OptionsControllersListsPlayerOneAsTheKeyboardAndFullScreenFlipsTheWindowMode()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                // In Options three Ups from row 1 go 6, 5, 4, the Controllers row.
                run.Tap(Keys.Up, Keys.Up, Keys.Up, Keys.Space, Keys.Up, Keys.Up, Keys.Up, Keys.Space);
                Assert.Equal("Controller Screen", run.State);
                // With no pad connected, only player 1 is listed with a device.
                Assert.Equal(new[] { "Player 1 : Keyboard", "Player 2 : Not Connected", "Player 3 : Not Connected", "Player 4 : Not Connected" },
                    Enumerable.Range(1, 4).Select(i => Line(run, i)));
                run.Step(2, draw: true);
                run.Tap(Keys.Escape);
                Assert.Equal("Options", run.State);

                GameState screen = GameRun.Get<GameState>(run.Game, "gameState");
                // The flag starts true on a windowed screen, so the first press only sets it false.
                run.Tap(Keys.Up, Keys.Up, Keys.Space);
                Assert.False(screen.IsFullScreen);
                Assert.False(run.Game.graphics.IsFullScreen);
                Assert.Equal("Full Screen : OFF", Line(run, 5));
                // Each later Space flips the graphics device manager's IsFullScreen and the row
                // text together.
                run.Tap(Keys.Space);
                Assert.True(run.Game.graphics.IsFullScreen);
                Assert.Equal("Full Screen : ON", Line(run, 5));
                run.Tap(Keys.Space);
                Assert.False(run.Game.graphics.IsFullScreen);
            }
        }

        [Fact]
        public void OptionsChangeResolutionSizesTheBackBufferAndDefaultGoesBackToTheDesktopSize()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                // One Up from row 1 of Options wraps to row 6, Screen Resolutions.
                run.Tap(Keys.Up, Keys.Up, Keys.Up, Keys.Space, Keys.Up, Keys.Space);
                Assert.Equal("Screen Resolutions", run.State);
                GraphicsDevice device = run.Game.GraphicsDevice;
                run.Tap(Keys.Up, Keys.Up, Keys.Space);
                Assert.Equal("[1024*768] - 4/3", Line(run, run.Menu.Choice));
                // Picking the 1024 by 768 entry resizes the device's back buffer to match at once.
                Assert.Equal((1024, 768), (device.PresentationParameters.BackBufferWidth, device.PresentationParameters.BackBufferHeight));
                run.Step(2, draw: true);
                // Four more Ups reach the default entry, which sizes the back buffer to the
                // adapter's current desktop mode.
                run.Tap(Keys.Up, Keys.Up, Keys.Up, Keys.Up, Keys.Space);
                DisplayMode desktop = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode;
                Assert.Equal((desktop.Width, desktop.Height), (device.PresentationParameters.BackBufferWidth, device.PresentationParameters.BackBufferHeight));
                run.Tap(Keys.Escape);
                Assert.Equal("Options", run.State);
            }
        }

        [Fact]
        public void AwardsWhenPaidOpenFromTheMainMenuTheArrowsMoveOverTheTwentyAndBackReturns()
        {
            using (GameRun run = new GameRun())
            {
                Guide.SimulateTrialMode(false);
                run.ToMainMenu();
                // In the paid game Up Up from row 1 goes 7, 6 and opens Awards.
                run.Tap(Keys.Up, Keys.Up, Keys.Space);
                Assert.Equal("Achievements", run.State);
                // Left from the first award wraps to the last, 20.
                run.Tap(Keys.Left);
                Assert.Equal(20, run.Menu.Choice);
                run.Step(2, draw: true);
                Assert.Equal("Overdriven", GameRun.Get<string>(run.Menu, "AchievementTitle"));
                Assert.Equal("Complete All Challenges!", GameRun.Get<string>(run.Menu, "sAchievmentsDescription"));
                // Right, Right and Down from 20 end on award 3, whose description names the second
                // challenge; Up returns to 2.
                run.Tap(Keys.Right, Keys.Right, Keys.Down);
                Assert.Equal(3, run.Menu.Choice);
                Assert.Equal("2nd Challenge", GameRun.Get<string>(run.Menu, "sAchievmentsDescription"));
                run.Tap(Keys.Up);
                Assert.Equal(2, run.Menu.Choice);
                run.Tap(Keys.Escape);
                Assert.Equal("Main Menu", run.State);
            }
        }

        [Fact]
        public void BuyWithNobodySignedInShowsUnloggedWhichSpaceOrBackLeavesForTheScreenItCameFrom()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                SoundEffect no = Sounds(run).NoSound;
                int noes = Plays(no);
                // One pass leaves with Space and one with Escape; both must land on the Main Menu,
                // and between them they add two NoSound plays.
                foreach (Keys back in new[] { Keys.Space, Keys.Escape })
                {
                    // What pad 1's X does on the trial's Main Menu (no pad here): BuyTheGame, then LastState is that menu.
                    run.Saves.BuyTheGame(PlayerIndex.One, Sounds(run), GameRun.Get<GameState>(run.Game, "gameState"));
                    // LastState is set by hand to the screen Unlogged was opened from, which is
                    // where leaving it goes.
                    GameRun.Set(run.Menu, "LastState", "Main Menu");
                    Assert.Equal("Unlogged", run.State);
                    run.Step(2, draw: true);
                    run.Tap(back);
                    Assert.Equal("Main Menu", run.State);
                }
                Assert.Equal(noes + 2, Plays(no));
            }
        }

        [Fact]
        public void ExitLeavesTheGame()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                // Up from row 1 wraps to row 7, Exit, which sets the game's private _shouldExit
                // flag that the test reads instead of a closed window.
                run.Tap(Keys.Up, Keys.Space);
                Assert.True(GameRun.Get<bool>(run.Game, "_shouldExit"));
            }
        }
    }
}

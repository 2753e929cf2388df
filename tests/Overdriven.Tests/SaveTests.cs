/*
 * Checks what reaches the save file at run.SaveFile and what is read back from it. A lost game and
 * leaving Options both write the file; a confirm on the Main Menu reads it only outside the trial,
 * and LoadedOnce turns true only when the whole file was read. Fields read before a short or bad
 * line stay applied, later ones keep their earlier values, and the next confirm reads the file
 * again.
 */
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Overdriven.Tests
{
    public class SaveTests
    {
        [Fact]
        public void AGameLostWithANewHighScoreLeavesItInTheSaveFile()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                run.Tap(Keys.Space, Keys.Space);
                Assert.Equal("In Game Mode", run.State);
                Player ship = run.Manager.player[1];
                ship.Score = 8000000;
                // One life, so this death ends the game.
                ship.Lives = 1;
                ship.Life = -50;    // the keyboard ship gets a point back each step before the death check
                Assert.True(run.StepUntil(() => run.State == "Game Over", 10));

                string[] lines = File.ReadAllLines(run.SaveFile);
                Assert.Equal(98, lines.Length);
                // The new score comes first, ahead of the two that were at the top before.
                Assert.Equal(new[] { "8000000", "7000000", "6000000" }, lines.Skip(47).Take(3));
                Assert.Equal(new[] { "Player 1", "Tom", "Mai" }, lines.Skip(55).Take(3));
            }
        }

        [Fact]
        public void OptionsBackSavesAndTheFirstPaidMainMenuConfirmLoadsItBack()
        {
            string[] saved;
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                run.Manager.DifficultyLevel = 4;
                run.Saves.StageIsUnlocked[3] = true;
                run.Saves.WorldScores.BestScores[2] = 6500000;
                run.Tap(Keys.Up, Keys.Up, Keys.Up, Keys.Space);
                Assert.Equal("Options", run.State);
                // Row 2 of Options is interlace; Escape then leaves Options and writes the file.
                run.Tap(Keys.Down, Keys.Space);
                Assert.True(run.Manager.EnableInterlace);
                run.Tap(Keys.Escape);
                Assert.Equal("Main Menu", run.State);
                saved = File.ReadAllLines(run.SaveFile);
                Assert.Equal(new[] { "4", "True" }, saved.Skip(3).Take(2));
            }
            using (GameRun run = new GameRun())
            {
                // The second run gets the first run's file before its menus can read it.
                Directory.CreateDirectory(Path.GetDirectoryName(run.SaveFile));
                File.WriteAllLines(run.SaveFile, saved);
                run.ToMainMenu();
                run.Tap(Keys.Space);
                // Still in the trial, the confirm reads nothing and the difficulty keeps its
                // default of 1.
                Assert.False(run.Saves.LoadedOnce);
                Assert.Equal(1, run.Manager.DifficultyLevel);

                Guide.SimulateTrialMode(false);
                // Escape back to the Main Menu and Space on Story is the first paid confirm, which
                // loads every saved field.
                run.Tap(Keys.Escape, Keys.Space);
                Assert.Equal("Arcade Game Menu", run.State);
                Assert.True(run.Saves.LoadedOnce);
                Assert.Equal(4, run.Manager.DifficultyLevel);
                Assert.True(run.Manager.EnableInterlace);
                Assert.True(run.Saves.StageIsUnlocked[3]);
                Assert.False(run.Saves.StageIsUnlocked[4]);
                Assert.Equal(6500000, run.Saves.WorldScores.BestScores[2]);
            }
        }

        [Fact]
        public void AShortOrCorruptSaveKeepsWhatWasReadAndIsTriedAgainAtTheNextConfirm()
        {
            using (GameRun run = new GameRun())
            {
                Guide.SimulateTrialMode(false);
                Directory.CreateDirectory(Path.GetDirectoryName(run.SaveFile));
                // Difficulty 2 and interlace on are applied even though the file ends there, and
                // LoadedOnce stays false.
                File.WriteAllLines(run.SaveFile, new[] { "0", "False", "0", "2", "True" });   // cut after interlace
                run.ToMainMenu();
                run.Tap(Keys.Space);
                Assert.Equal("Arcade Game Menu", run.State);
                Assert.False(run.Saves.LoadedOnce);
                Assert.Equal(2, run.Manager.DifficultyLevel);
                Assert.True(run.Manager.EnableInterlace);
                Assert.True(run.Manager.EnableMusic);

                // A whole file whose first score line is not a number.
                string[] corrupt = Enumerable.Repeat("False", 98).ToArray();
                corrupt[0] = corrupt[2] = corrupt[3] = "1";
                corrupt[47] = "lots";
                File.WriteAllLines(run.SaveFile, corrupt);
                run.Tap(Keys.Escape, Keys.Space);
                Assert.Equal("Arcade Game Menu", run.State);
                Assert.False(run.Saves.LoadedOnce);
                Assert.Equal(1, run.Manager.DifficultyLevel);
                Assert.False(run.Manager.EnableMusic);
                Assert.Equal(7000000, run.Saves.WorldScores.BestScores[1]);
            }
        }
    }
}

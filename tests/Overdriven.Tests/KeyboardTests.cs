/*
 * Drives the game with only the keyboard through GameRun, stepping frames and pressing keys, then
 * checks the state name, the player slots and pixels read back from the title's render target.
 * Each test owns its GameRun in a using block, so every run is disposed when the test ends. The
 * player list is read from index 1, so Skip(1) leaves the four ships in slot order.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Overdriven.Tests
{
    public class KeyboardTests
    {
        /// <summary>
        /// Both the Controls label and the IsKeyboard flag are compared for slots 1 to 4, so a slot
        /// that carries one mark without the other fails.
        /// </summary>
        static void AssertPlayerOneIsTheKeyboard(GameManager m)
        {
            Assert.Equal(new[] { "Keyboard", "X360 Controller", "X360 Controller", "X360 Controller" }, m.player.Skip(1).Select(p => p.Controls));
            Assert.Equal(new[] { true, false, false, false }, m.player.Skip(1).Select(p => p.IsKeyboard));
        }

        [Fact]
        public void WithNoPadPlayerOneIsTheKeyboardPlayerAndTheTitleAsksForSpace()
        {
            using (GameRun run = new GameRun())
            {
                GameManager m = run.Manager;
                AssertPlayerOneIsTheKeyboard(m);
                // A keyboard mark left on another slot goes back to the pad.
                m.player[2].Controls = "Keyboard";
                m.player[2].IsKeyboard = true;
                m.RefreshControllers();
                // The same check after the refresh shows slot 2 lost its mark while slot 1 kept
                // the keyboard.
                AssertPlayerOneIsTheKeyboard(m);
                Assert.True(run.StepUntil(() => run.State == "Main Title", 3000));
                // The steps are drawn so the render target holds a title frame before its pixels
                // are read.
                run.Step(5, draw: true);
                // For the keyboard player the title draws the Space key (96x32 outline centred at 604,504): its top edge is lit.
                Color[] keyTop = new Color[88];
                // The outline's left edge is at 604 - 48 = 556 and its top at 504 - 16 = 488; 88
                // pixels from x 560 end at 647, short of the right edge at 652, so only the
                // straight top line is sampled.
                GameRun.Get<RenderTarget2D>(run.Game, "RenderTarget01").GetData(0, new Rectangle(560, 488, 88, 1), keyTop, 0, 88);
                Assert.All(keyTop, c => Assert.True(c.R > 150, "no Space key drawn on the title"));
                run.Press(Keys.Space, 10);
                Assert.Equal("Main Menu", run.State);
            }
        }

        [Fact]
        public void SpaceOnTheStageSelectStartsPlayerOneWhoFliesFiresAndPauses()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                run.Press(Keys.Space, 10);
                Assert.Equal("Arcade Game Menu", run.State);
                run.Press(Keys.Space, 10);
                Assert.Equal("In Game Mode", run.State);
                GameManager m = run.Manager;
                Assert.Equal(new[] { true, false, false, false }, m.player.Skip(1).Select(p => p.IsActive));
                run.Step(40, draw: true);
                Assert.Equal("In Game Mode", run.State);

                // The position is taken before the keys go down; Up shows as a smaller Y because
                // screen rows count down from the top.
                int x = m.player[1].X, y = m.player[1].Y;
                run.Hold(Keys.Right);
                run.Hold(Keys.Up);
                run.Step(10);
                run.Release(Keys.Right);
                run.Release(Keys.Up);
                Assert.True(m.player[1].X > x, "Right did not move the ship");
                Assert.True(m.player[1].Y < y, "Up did not move the ship");

                // No bullet is live before Q, so the later Contains proves this press fired.
                Assert.DoesNotContain(m.player[1].Bullets, b => b.IsActive);
                run.Hold(Keys.Q);
                run.Step(2);
                run.Release(Keys.Q);
                Assert.Contains(m.player[1].Bullets, b => b.IsActive);

                run.Hold(Keys.Escape);
                run.Step(2);
                run.Release(Keys.Escape);
                Assert.Equal("Pause", run.State);
            }
        }

        [Fact]
        public void DisconnectPlayerOnThePauseMenuDropsTheKeyboardPlayerAndWithNoShipLeftReturnsToTheStageSelect()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                run.Tap(Keys.Space, Keys.Space);
                Assert.Equal("In Game Mode", run.State);
                run.Step(40);
                run.Hold(Keys.Escape);
                run.Step(2);
                run.Release(Keys.Escape);
                Assert.Equal("Pause", run.State);
                run.Step(20);
                // Two Downs from the first pause row reach Disconnect Player, checked by its label
                // in the menu's private Lines array at Choice.
                run.Tap(Keys.Down, Keys.Down);
                Assert.Equal("Disconnect Player", GameRun.Get<MenuLines[]>(run.Menu, "Lines")[run.Menu.Choice].Str);
                run.Tap(Keys.Space);
                // Slot 1 was the only active ship, so dropping it leaves none and the game goes
                // back to the stage select.
                Assert.False(run.Manager.player[1].IsActive);
                Assert.Equal("Arcade Game Menu", run.State);
            }
        }

        [Fact]
        public void OptionsDownReachesRowSixThenWraps()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                // The main menu has rows 1 to 7 and wraps, so three Ups from row 1 go 7, 6, 5,
                // which is Options.
                for (int i = 0; i < 3; i++)
                    run.Press(Keys.Up, 10);
                run.Press(Keys.Space, 10);
                Assert.Equal("Options", run.State);
                for (int i = 0; i < 5; i++)
                    run.Press(Keys.Down, 10);
                Assert.Equal(6, run.Menu.Choice);
                run.Step(5, draw: true);
                // Five Downs from row 1 stopped on 6, the last Options row; the drawn steps leave
                // Choice alone, and this Down wraps to 1.
                run.Press(Keys.Down, 10);
                Assert.Equal(1, run.Menu.Choice);
            }
        }
    }
}

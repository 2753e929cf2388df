/*
 * Boots the game through GameRun, walks it to the main menu and steps five drawn frames, then
 * checks the menu's MaxChoice field and that the game's effect render target holds at least one
 * pixel that is not pure black.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Overdriven.Tests
{
    public class StartTests
    {
        [Fact]
        public void LoadsFromTheShippedContentAndReachesTheMainMenuOverItsSmoke()
        {
            using (GameRun run = new GameRun())
            {
                run.ToMainMenu();
                run.Step(5, draw: true);
                Assert.Equal(7, GameRun.Get<int>(run.Menu, "MaxChoice"));
                // The menus' smoke pass has painted the effect target.
                RenderTarget2D fx = GameRun.Get<RenderTarget2D>(run.Game, "RenderTargetFX");
                Color[] pixels = new Color[fx.Width * fx.Height];
                fx.GetData(pixels);
                // Passes when any one pixel has a nonzero red, green or blue channel.
                Assert.Contains(pixels, c => c.R + c.G + c.B > 0);
            }
        }
    }
}

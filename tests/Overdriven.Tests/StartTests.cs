using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Overdriven.Tests
{
    public class StartTests
    {
        [Fact]
        public void LoadsFromTheShippedContentAndReachesTheMainMenu()
        {
            using (GameRun run = new GameRun())
            {
                Assert.Equal(8, GameRun.Get<int>(run.Game, "LoadingState"));
                Assert.Equal("Intro", run.State);
                run.ToMainMenu();
                run.Step(5, draw: true);
                Assert.Equal(7, GameRun.Get<int>(run.Menu, "MaxChoice"));
            }
        }

        [Fact]
        public void AMissingAssetFailsWithAContentLoadExceptionNamingIt()
        {
            using (GameRun run = new GameRun())
            {
                EasyPak.PakContentManager pak = new EasyPak.PakContentManager(run.Game.Services, "Content/Content.pak");
                ContentLoadException e = Assert.Throws<ContentLoadException>(() => pak.Load<Texture2D>("Textures\\UI\\NoSuchThing"));
                Assert.Contains("NoSuchThing", e.Message);
                Assert.NotNull(pak.Load<Texture2D>("Textures\\UI\\WhitePixel"));
            }
        }
    }
}

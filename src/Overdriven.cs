#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.IO.IsolatedStorage;
using EasyPak;
#endregion

namespace Overdriven
{
    public class Overdriven : Microsoft.Xna.Framework.Game
    {

        public GraphicsDeviceManager graphics;

        SpriteBatch spriteBatch;

        SpriteFont LoadingSF;
        SavesAndAchievements savesAndAchievements;
        SoundManager soundManager;
        FlashEffect FlashBackgroundFX;
        ThunderEffect Thunder;
        GameManager gameManager;
        GameState gameState;
        IntroAnimation introAnimation;
        MenuManager menuManager;

        RenderTarget2D RenderTarget01;
        RenderTarget2D RenderTargetFX;

        //Separate content manager for the songs
        public ContentManager SongContent;

        bool IsLoaded = false;
        public bool DemoMode;

        int LoadingState = 0; //For async loading to load Resources
        string strdots = "";

        public Overdriven()
        {
            graphics = new GraphicsDeviceManager(this);
            Components.Add(new GamerServicesComponent(this));
            
            Window.AllowUserResizing = true;

            Window.Title = "Overdriven";

            // Multisampling hides the pixel border that shows when a render target is rotated.
            graphics.PreferMultiSampling = true; //Fixes pixel border on render target roation

            graphics.PreferredBackBufferFormat = SurfaceFormat.Color;
            graphics.PreferredDepthStencilFormat = DepthFormat.Depth16;
            gameState = new GameState();
            savesAndAchievements = new SavesAndAchievements();
            // The back buffer is sized to the desktop display mode. Game drawing goes to a fixed
            // 1280x720 render target instead.
            graphics.PreferredBackBufferWidth = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width;
            graphics.PreferredBackBufferHeight = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height;
            graphics.ApplyChanges();
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            // Game content is read from a single pak file. Songs use the plain folder because the
            // pak file is released once loading ends.
            Content = new PakContentManager(base.Services, "Content/Content.pak");
            SongContent = new ContentManager(base.Services, "Content");

            spriteBatch = new SpriteBatch(graphics.GraphicsDevice);

            RenderTarget01 = new RenderTarget2D(graphics.GraphicsDevice, 1280, 720);
            RenderTargetFX = new RenderTarget2D(graphics.GraphicsDevice, 512, 512);

            // The loading font has to load here, because Draw shows it before any LoadGame step
            // has run.
            LoadingSF = Content.Load<SpriteFont>("Fonts\\Medium");

            base.Initialize();
        }
        /// <summary>
        /// LoadGame() loads the game step by step, one step per Update loop,
        /// so the loading screen keeps being drawn in between.
        /// </summary>
        protected void LoadGame()
        {
            // Step 0 loads nothing, so the loading screen gets drawn at least once before the
            // first heavy step.
            if (LoadingState == 0)
            {
                strdots = "";
            }
            else if (LoadingState == 1)
            {
                soundManager = new SoundManager(this, SongContent);
                strdots = "";
            }
            else if (LoadingState == 2)
            {
                FlashBackgroundFX = new FlashEffect(this);
            }
            else if (LoadingState == 3)
            {
                Thunder = new ThunderEffect(this);
            }
            else if (LoadingState == 4)
            {
                // The order matters: each later step receives the managers built by the earlier
                // steps.
                introAnimation = new IntroAnimation(this, gameState, soundManager, FlashBackgroundFX, Thunder);
            }
            else if (LoadingState == 5)
            {
                menuManager = new MenuManager(this, Thunder);
            }
            else if (LoadingState == 6)
            {
                gameManager = new GameManager(this, gameState, soundManager, savesAndAchievements, menuManager, FlashBackgroundFX, Thunder);
            }
            else if (LoadingState == 7)
            {
                gameManager.RefreshControllers();
                strdots = ".Ready.";
                IsLoaded = true;
                ((PakContentManager)Content).ReleasePakFile();
            }

            //Update state with +1
            LoadingState++;
        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            //Async loading, one step per update until the game is loaded
            if (IsLoaded == false)
            {
                LoadGame();
            }
            else if (IsLoaded == true)
            {
                introAnimation.Update(this, gameTime, savesAndAchievements);

                soundManager.MusicUpdate(gameState, menuManager, gameManager);

                // The game is not updated while the Guide overlay is showing, which in effect
                // pauses play. Menus keep updating.
                if (Microsoft.Xna.Framework.GamerServices.Guide.IsVisible == false)
                {
                    gameManager.Update(gameTime);
                }

                menuManager.Update(this, gameTime, soundManager, savesAndAchievements, gameState, gameManager, FlashBackgroundFX, graphics);

                FlashBackgroundFX.Update();
                Thunder.Update();

                // One-shot sound flags are cleared after every system has read them during this
                // update.
                soundManager.ResetAllBool();

                // Trial status is checked again on every update, so buying the game mid-session
                // takes effect straight away.
                if (Guide.IsTrialMode)
                {
                    menuManager.DemoMode = true;
                    gameManager.DemoMode = true;
                }
                else
                {
                    menuManager.DemoMode = false;
                    gameManager.DemoMode = false;
                }
            }

            base.Update(gameTime);
        }
        /// <summary>
        /// Allows the game to render itself: the loading screen while loading,
        /// then the intro, the game and the menus.
        /// </summary>
        /// <param name="gameTime"></param>
        protected override void Draw(GameTime gameTime)
        {
            //We set the render target to the main buffer, so all gets refreshed.
            graphics.GraphicsDevice.SetRenderTarget(null);

            graphics.GraphicsDevice.Clear(Color.Black);

            if (IsLoaded == false)
            {
                spriteBatch.Begin();
                spriteBatch.DrawString(LoadingSF, "Loading", new Vector2(graphics.PreferredBackBufferWidth / 2, graphics.PreferredBackBufferHeight / 2), Color.White, 0, new Vector2((LoadingSF.MeasureString("Loading").X / 2), (LoadingSF.MeasureString("Loading").Y / 2)), 1f, SpriteEffects.None, 0f);
                // strdots stays empty until the final step; an empty string measures as zero,
                // which centres it at the point.
                spriteBatch.DrawString(LoadingSF, strdots, new Vector2(graphics.PreferredBackBufferWidth / 2, graphics.PreferredBackBufferHeight / 2 + 20), Color.White, 0, new Vector2((LoadingSF.MeasureString(strdots).X / 2), (LoadingSF.MeasureString(strdots).Y / 2)), .5f, SpriteEffects.None, 0f);
                spriteBatch.End();
            }
            else if (IsLoaded == true)
            {
                // Intro, game and menus are drawn in that order, so menus appear on top.
                introAnimation.Draw(spriteBatch, this, RenderTarget01, gameManager.t2dWhitePixel, gameManager.t2dThunder);

                gameManager.Draw(this, spriteBatch, gameTime, RenderTarget01, RenderTargetFX);

                menuManager.DrawMenus(this, spriteBatch, gameTime, gameState, savesAndAchievements, gameManager, RenderTarget01, RenderTargetFX);
            }
            base.Draw(gameTime);
        }
    }
}

/*
 * Runs the opening sequence as a small state machine on the shared gameState.State string: a timed
 * hold in "LogoStudioBidon", then "Intro", which ends by switching to "Main Title". Update
 * advances counters and the ship and title positions, starts and stops sounds through the
 * SoundManager, and triggers the flash and thunder effects. Draw renders the four ships and the
 * logo into a 1280×720 render target, then scales that target onto the screen. The effect and
 * sound objects are passed in, so their state is shared with every other holder of the same
 * instances.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Overdriven
{
    public class IntroAnimation
    {
        #region Declarations

        /// <summary>
        /// Upward offset of the logo from the scene center. It counts down from 200 to 0 during the
        /// intro, and its reaching 1 and then 0 drives the flash and the change to the main title.
        /// </summary>
        int TitleYplace = 200;

        int IntroShip1X = -80;
        int IntroShip2X = 1360;
        /// <summary>
        /// Shared Y of all four ships. It starts below the 720-pixel-high scene and rises 24 pixels
        /// for each title step.
        /// </summary>
        int IntroShipY = 900;

        protected int IntroCounter;

        /// <summary>
        /// Logical scene size: Draw renders at this size and scales the result to the viewport
        /// width.
        /// </summary>
        static int GameWidth = 1280;
        static int GameHeight = 720;

        Texture2D t2dShipUncoloredPart;
        Texture2D t2dShipColoredPart;

        Texture2D t2dLogo;

        SpriteFont spriteFontBig;

        FlashEffect FlashBackgroundFX;

        GameState gameState;
        SoundManager soundManager;
        ThunderEffect Thunder;

        /// <summary>
        /// Counts updates during the first hold state.
        /// </summary>
        int LogoBidonFrameCounter = 0;

        #endregion

        public IntroAnimation(Game game, GameState Gs1, SoundManager Sm1, FlashEffect Fl1, ThunderEffect T1)
        {
            
            // All textures and the font are loaded once here, so the content must exist under
            // these paths when the intro is built.
            ContentManager Content = game.Content;

            t2dLogo = Content.Load<Texture2D>(@"Textures\UI\OverdrivenLogo");
            t2dShipUncoloredPart = Content.Load<Texture2D>(@"Textures\Ships\ShipBackUncolored");
            t2dShipColoredPart = Content.Load<Texture2D>(@"Textures\Ships\ShipColoredPart");

            spriteFontBig = Content.Load<SpriteFont>(@"Fonts\Big");

            gameState = Gs1;
            soundManager = Sm1;
            FlashBackgroundFX = Fl1;
            Thunder = T1;

        }

        public void Update(Game game, GameTime gameTime, SavesAndAchievements savesAndAchievements)
        {

            if (this.gameState.State == "LogoStudioBidon")
            {
                // Temporisation
                if (LogoBidonFrameCounter <= 159)
                {
                    LogoBidonFrameCounter++;

                }
                else if (LogoBidonFrameCounter == 160)
                {
                    this.gameState.State = "Intro";
                    return;
                }
            }
            else if (this.gameState.State == "Intro")
            {

                // Play Intro Animation
                IntroCounter++;

                // Mobiles ships
                IntroShip1X+=8;
                IntroShip2X-=8;

                // Effects
                FlashBackgroundFX.Update();

                // Lightnings for Title
                if (IntroCounter == 2)
                {

                    // Title Animating Sound
                    soundManager.playSoundEffectInstance(soundManager.BlackHole);

                    soundManager.DroneSpatial.Play();

                    soundManager.playSoundEffectInstance(soundManager.Ship);

                }
                else if (IntroCounter >= 20)
                {
                    // Play Intro Animation
                    if (TitleYplace > 0)
                    {
                        TitleYplace--;
                        
                        IntroShipY -= 24;
                    }
                    else
                    {
                        TitleYplace = 0;
                    }
                }
                // The flash and the overkill sound fire on the single update where TitleYplace is
                // 1, which is IntroCounter 218.
                if (TitleYplace == 1)
                {
                    // Flashing Effect
                    FlashBackgroundFX.Activate();

                    // Overkill Sound
                    soundManager.PlaySound(soundManager.OverkillEffectSound);
                }
                else if ((TitleYplace == 0) && (!FlashBackgroundFX.IsActive))
                {
                    soundManager.BlackHole.Stop();
                    soundManager.DroneSpatial.Stop();
                    soundManager.Ship.Stop();
                    
                    // Storm and voice
                    soundManager.PlaySound(soundManager.StormSound);
                    soundManager.PlaySound(soundManager.Overdriven2MaleSound);

                    // Activate Thunder
                    Thunder.Activate();

                    gameState.State = "Main Title";
                }

            }

        }

        public void Draw(SpriteBatch spriteBatch, Game game, RenderTarget2D rt, Texture2D t2dWhitePixel, Texture2D t2dThunder)
        {

            // Draws only in "Intro"; other states, including "LogoStudioBidon", draw nothing here.
            if (gameState.State == "Intro")
            {

                // Rendering
                game.GraphicsDevice.SetRenderTarget(rt);
                game.GraphicsDevice.Clear(Color.Black);

                // Almost Opaque
                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);

                // Les vaisseaux
                // 1
                spriteBatch.Draw(
                    t2dShipUncoloredPart,
                    new Vector2(GameWidth / 5, IntroShipY),
                    new Rectangle(
                        0,
                        0,
                        t2dShipUncoloredPart.Width / 3,
                        t2dShipUncoloredPart.Height),
                    new Color(0x00, 0x00, 0xFF, 0xFF),
                    MathHelper.ToRadians(0),
                    new Vector2(t2dShipUncoloredPart.Width / 6, t2dShipUncoloredPart.Height / 2),
                    1.0f, SpriteEffects.None, 0);

                spriteBatch.Draw(
                    t2dShipColoredPart,
                    new Vector2(GameWidth / 5, IntroShipY),
                    new Rectangle(
                        0,
                        0,
                        t2dShipUncoloredPart.Width / 3,
                        t2dShipUncoloredPart.Height),
                    new Color(0xFF, 0xFF, 0xFF, 0xFF),
                    MathHelper.ToRadians(0),
                    new Vector2(t2dShipUncoloredPart.Width / 6, t2dShipUncoloredPart.Height / 2),
                    1.0f, SpriteEffects.None, 0);


                // 2
                spriteBatch.Draw(
                    t2dShipUncoloredPart,
                    new Vector2(GameWidth * 2 / 5, IntroShipY),
                    new Rectangle(
                        0,
                        0,
                        t2dShipUncoloredPart.Width / 3,
                        t2dShipUncoloredPart.Height),
                    new Color(0xFF, 0x00, 0x00, 0xFF),
                    MathHelper.ToRadians(0),
                    new Vector2(t2dShipUncoloredPart.Width / 6, t2dShipUncoloredPart.Height / 2),
                    1.0f, SpriteEffects.None, 0);

                spriteBatch.Draw(
                    t2dShipColoredPart,
                    new Vector2(GameWidth * 2 / 5, IntroShipY),
                    new Rectangle(
                        0,
                        0,
                        t2dShipUncoloredPart.Width / 3,
                        t2dShipUncoloredPart.Height),
                    new Color(0xFF, 0xFF, 0xFF, 0xFF),
                    MathHelper.ToRadians(0),
                    new Vector2(t2dShipUncoloredPart.Width / 6, t2dShipUncoloredPart.Height / 2),
                    1.0f, SpriteEffects.None, 0);

                // 3
                spriteBatch.Draw(
                    t2dShipUncoloredPart,
                    new Vector2(GameWidth * 3 / 5, IntroShipY),
                    new Rectangle(
                        0,
                        0,
                        t2dShipUncoloredPart.Width / 3,
                        t2dShipUncoloredPart.Height),
                    new Color(0x00, 0x80, 0x00, 0xFF),
                    MathHelper.ToRadians(0),
                    new Vector2(t2dShipUncoloredPart.Width / 6, t2dShipUncoloredPart.Height / 2),
                    1.0f, SpriteEffects.None, 0);

                spriteBatch.Draw(
                    t2dShipColoredPart,
                    new Vector2(GameWidth * 3 / 5, IntroShipY),
                    new Rectangle(
                        0,
                        0,
                        t2dShipUncoloredPart.Width / 3,
                        t2dShipUncoloredPart.Height),
                    new Color(0xFF, 0xFF, 0xFF, 0xFF),
                    MathHelper.ToRadians(0),
                    new Vector2(t2dShipUncoloredPart.Width / 6, t2dShipUncoloredPart.Height / 2),
                    1.0f, SpriteEffects.None, 0);

                // 4
                spriteBatch.Draw(
                    t2dShipUncoloredPart,
                    new Vector2(GameWidth * 4 / 5, IntroShipY),
                    new Rectangle(
                        0,
                        0,
                        t2dShipUncoloredPart.Width / 3,
                        t2dShipUncoloredPart.Height),
                    new Color(0xFF, 0xFF, 0x00, 0xFF),
                    MathHelper.ToRadians(0),
                    new Vector2(t2dShipUncoloredPart.Width / 6, t2dShipUncoloredPart.Height / 2),
                    1.0f, SpriteEffects.None, 0);

                spriteBatch.Draw(
                    t2dShipColoredPart,
                    new Vector2(GameWidth * 4 / 5, IntroShipY),
                    new Rectangle(
                        0,
                        0,
                        t2dShipUncoloredPart.Width / 3,
                        t2dShipUncoloredPart.Height),
                    new Color(0xFF, 0xFF, 0xFF, 0xFF),
                    MathHelper.ToRadians(0),
                    new Vector2(t2dShipUncoloredPart.Width / 6, t2dShipUncoloredPart.Height / 2),
                    1.0f, SpriteEffects.None, 0);

                spriteBatch.End();

                // OVERDRIVEN
                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);

                // Titre flashant Y,X
                spriteBatch.Draw(
                    t2dLogo,
                    new Vector2(GameWidth / 2, (GameHeight / 2)-TitleYplace),
                    new Rectangle(
                        0,
                        0,
                        t2dLogo.Width,
                        t2dLogo.Height),
                    Color.White,
                    MathHelper.ToRadians(0),
                    new Vector2(t2dLogo.Width / 2, t2dLogo.Height / 2),
                    1.0f, SpriteEffects.None, 0);

                // Paint Effects
                FlashBackgroundFX.Draw(spriteBatch, t2dWhitePixel);
                Thunder.Draw(spriteBatch, t2dThunder);


                spriteBatch.End();

                // fin du rendu render target
                game.GraphicsDevice.SetRenderTarget(null);
                game.GraphicsDevice.Clear(Color.Black);

                spriteBatch.Begin();

                // rendu du render target
                spriteBatch.Draw(
                    rt,
                    new Rectangle(0,
                        (game.GraphicsDevice.Viewport.Height - (int)GameHeight * game.GraphicsDevice.Viewport.Width / (int)GameWidth) / 2,
                        game.GraphicsDevice.Viewport.Width,
                        (int)GameHeight * game.GraphicsDevice.Viewport.Width / (int)GameWidth),
                    Color.White);

                spriteBatch.End();

            }

        }

    }

}

using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven
{
    /// <summary>
    /// The menus' smoke: a cloud layer drifting down that fades in to an alpha of 120, drawn
    /// into the effect target and then blended over the screen through the refraction shader.
    /// </summary>
    public class SmokeBackground
    {
        Effect refractionEffect;
        Texture2D t2dBackground;
        Texture2D waterfallTexture;
        int GameWidth = 1280;
        int SideLength = 2048;
        int iBackgroundPosition;
        int iAlphapercent;
        bool bActive;

        public bool IsActive
        {
            get
            {
                return bActive;
            }
            set
            {
                bActive = value;
            }
        }
        public void Activate()
        {
            bActive = true;
        }
        public SmokeBackground(Game game)
        {
            ContentManager content = game.Content;
            refractionEffect = content.Load<Effect>("Effects\\refraction");
            waterfallTexture = content.Load<Texture2D>("Effects\\waterfall");
            t2dBackground = content.Load<Texture2D>("Textures\\Backgrounds\\CloudA");
        }

        /// <summary>
        /// Fades in by 2 per update up to 120 and scrolls one pixel per update, wrapping by one
        /// texture height so the two stacked copies in Draw join seamlessly.
        /// </summary>
        public void Update()
        {
            if (bActive)
            {
                if (iAlphapercent < 120)
                {
                    iAlphapercent += 2;
                }
                iBackgroundPosition--;
                if (iBackgroundPosition <= 0)
                {
                    iBackgroundPosition += SideLength;
                }
            }
        }

        /// <summary>
        /// Pass 1 draws the layer into rt, cleared to black so the additive blend of pass 2 adds
        /// nothing where there is no smoke. Pass 2 stretches rt over 1280x720 through the
        /// refraction shader, with the displacement map on sampler slot 1.
        /// </summary>
        public void Draw(Game game, SpriteBatch spriteBatch, GameTime gameTime, int Pass, RenderTarget2D rt)
        {
            if (Pass == 1)
            {
                game.GraphicsDevice.SetRenderTarget(rt);
                game.GraphicsDevice.Clear(Color.Black);
                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);
                spriteBatch.Draw(t2dBackground, new Rectangle((GameWidth - SideLength) / 2, -1 * iBackgroundPosition + SideLength, SideLength, SideLength), Color.White);
                spriteBatch.Draw(t2dBackground, new Rectangle((GameWidth - SideLength) / 2, -1 * iBackgroundPosition, SideLength, SideLength), Color.White);
                spriteBatch.End();
                game.GraphicsDevice.SetRenderTarget(null);
            }
            else if (Pass == 2)
            {
                // The distortion drifts round the unit circle, one turn in about 1257 seconds.
                double time = gameTime.TotalGameTime.TotalSeconds * 0.005f;
                game.GraphicsDevice.Textures[1] = waterfallTexture;
                refractionEffect.Parameters["DisplacementScroll"].SetValue(new Vector2((float)Math.Cos(time), (float)Math.Sin(time)));
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, null, null, refractionEffect);
                spriteBatch.Draw(rt, new Rectangle(0, 0, GameWidth, 720), new Rectangle(32, 32, rt.Width - 64, rt.Height - 64), new Color(90, 90, 110, iAlphapercent));
                spriteBatch.End();
                game.GraphicsDevice.Textures[1] = null;
            }
        }
    }
}

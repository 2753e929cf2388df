/*
 * Owns the five background effects, keeps them in step, and composites them onto the screen
 * through a refraction shader. Update forwards the SideScroll flag and lets each effect run its
 * own fade. UpdateScrolling and the MoveBackgrounds methods shift the effects' positions, and
 * ResetAll switches them all off at once. Drawing takes two calls with the same render target:
 * DrawTarget paints every active effect into it, then DrawRendered draws that target to the screen
 * through the shader, with a displacement texture in sampler slot 1 and settings taken from one
 * active effect.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven
{
    class ParallaxEffects
    {
        Effect refractionEffect;
        Texture2D TextureEffect;
        Texture2D waterfallTexture;
        Texture2D waterfallTexture2;
        Texture2D Alveoles;
        public LiquidBackgroundEffect LiquidEffect;
        public WaterBackgroundEffect WaterEffect;
        public CloudsBackgroundEffect CloudsEffect;
        public AlveolesBackgroundEffect AlveolesEffect;
        public TrueCloudsBackgroundEffects TrueCloudsEffect;
        public bool SideScroll;
        int CroppedWidth;
        int CroppedHeight;
        int alphapercent;
        float FXSpeed;
        Color EffectColor;
        /// <summary>
        /// Loads the refraction shader and the displacement textures, and builds the five effects
        /// from the game.
        /// </summary>
        public ParallaxEffects(Game game)
        {
            ContentManager content = game.Content;
            ////////SHADERS
            refractionEffect = content.Load<Effect>("Effects\\refraction");

            //EFFECTS
            waterfallTexture = content.Load<Texture2D>("Effects\\waterfall");
            Alveoles = content.Load<Texture2D>("Effects\\AlveolesNormal");
            waterfallTexture2 = content.Load<Texture2D>("Effects\\WallNormalMap");
            TextureEffect = waterfallTexture;
            LiquidEffect = new LiquidBackgroundEffect(game);
            WaterEffect = new WaterBackgroundEffect(game);
            CloudsEffect = new CloudsBackgroundEffect(game);
            AlveolesEffect = new AlveolesBackgroundEffect(game);
            TrueCloudsEffect = new TrueCloudsBackgroundEffects(game);
        }

        /// <summary>
        /// Returns a point on the unit circle whose angle is total game seconds times speed; at the
        /// 0.005 used here, one full turn takes about 1257 seconds.
        /// </summary>
        static Vector2 MoveInCircle(GameTime gameTime, float speed)
        {
            double time = gameTime.TotalGameTime.TotalSeconds * speed;

            float x = (float)Math.Cos(time);
            float y = (float)Math.Sin(time);

            return new Vector2(x, y);
        }

        /// <summary>
        /// Hides every effect at once and sets its alpha to 0, instead of letting it fade out over
        /// several updates.
        /// </summary>
        public void ResetAll()
        {
            WaterEffect.IsActive = false;
            WaterEffect.Alphapercent = 0;
            LiquidEffect.IsActive = false;
            LiquidEffect.Alphapercent = 0;
            CloudsEffect.IsActive = false;
            CloudsEffect.Alphapercent = 0;
            AlveolesEffect.IsActive = false;
            AlveolesEffect.Alphapercent = 0;
            TrueCloudsEffect.IsActive = false;
            TrueCloudsEffect.Alphapercent = 0;
        }

        /// <summary>
        /// Scroll positions count down; the TrueClouds setter wraps a value at or below 0 back up
        /// by 2048. With EnemyTimerUnit 1, the two cloud layers move 4 and 8 units and the others
        /// move 2.
        /// </summary>
        public void UpdateScrolling(int EnemyTimerUnit)
        {
            CloudsEffect.BackgroundPosition -= EnemyTimerUnit * 4;
            CloudsEffect.BackgroundPosition2 -= EnemyTimerUnit * 8;
            WaterEffect.BackgroundPosition -= EnemyTimerUnit * 2;
            LiquidEffect.BackgroundPosition -= EnemyTimerUnit * 2;
            AlveolesEffect.BackgroundPosition -= EnemyTimerUnit * 2;
            TrueCloudsEffect.BackgroundPosition -= EnemyTimerUnit * 2;
        }

        /// <summary>
        /// The flag is copied to every effect before its Update, so each effect sees the current
        /// mode while it updates.
        /// </summary>
        public void Update()
        {
            if (SideScroll == true)
            {
                LiquidEffect.SideScroll = true;
                WaterEffect.SideScroll = true;
                CloudsEffect.SideScroll = true;
                AlveolesEffect.SideScroll = true;
                TrueCloudsEffect.SideScroll = true;
            }
            else
            {
                LiquidEffect.SideScroll = false;
                WaterEffect.SideScroll = false;
                CloudsEffect.SideScroll = false;
                AlveolesEffect.SideScroll = false;
                TrueCloudsEffect.SideScroll = false;
            }
            LiquidEffect.Update();
            WaterEffect.Update();
            CloudsEffect.Update();
            AlveolesEffect.Update();
            TrueCloudsEffect.Update();
        }

        /// <summary>
        /// Shifts every effect by the same amount; each effect's setter may refuse or limit the
        /// change, and TrueClouds keeps its offset near ±96.
        /// </summary>
        public void MoveBackgroundsX(int X)
        {
            LiquidEffect.X += X;
            WaterEffect.X += X;
            CloudsEffect.X += X;
            AlveolesEffect.X += X;
            TrueCloudsEffect.X += X;
        }
        public void MoveBackgroundsY(int Y)
        {
            LiquidEffect.Y += Y;
            WaterEffect.Y += Y;
            CloudsEffect.Y += Y;
            AlveolesEffect.Y += Y;
            TrueCloudsEffect.Y += Y;
        }
        public void DrawTarget(Game game, SpriteBatch spriteBatch, GameTime gameTime, RenderTarget2D rt)
        {
            // this draws all distortion effects into a render target for later blending.
            game.GraphicsDevice.SetRenderTarget(rt);
            // Each active effect is drawn in turn over black; TrueClouds opens and closes its own
            // sprite batch, so spriteBatch must not already be begun here.
            game.GraphicsDevice.Clear(Color.Black);
            if (LiquidEffect.IsActive)
            {
                LiquidEffect.Draw(game, spriteBatch, gameTime);
            }
            if (WaterEffect.IsActive)
            {
                WaterEffect.Draw(game, spriteBatch, gameTime);
            }
            if (CloudsEffect.IsActive)
            {
                CloudsEffect.Draw(game, spriteBatch, gameTime);
            }
            if (AlveolesEffect.IsActive)
            {
                AlveolesEffect.Draw(game, spriteBatch, gameTime);
            }
            if (TrueCloudsEffect.IsActive)
            {
                TrueCloudsEffect.Draw(game, spriteBatch, gameTime);
            }
            // Setting null returns drawing to the back buffer, so the target can be sampled in
            // DrawRendered.
            game.GraphicsDevice.SetRenderTarget(null);
        }

        /// <summary>
        /// The first active effect, in the order Liquid, Water, Clouds, Alveoles, TrueClouds, sets
        /// the crop, texture, speed and tint; if none is active, the values from the last call stay
        /// in the fields.
        /// </summary>
        public void DrawRendered(Game game, SpriteBatch spriteBatch, GameTime gameTime, RenderTarget2D rt)
        {
            // adjust shader to current effect
            if (LiquidEffect.IsActive)
            {
                CroppedWidth = 64;
                CroppedHeight = 64;
                this.TextureEffect = waterfallTexture;
                this.FXSpeed = 0.005f;
                alphapercent = LiquidEffect.Alphapercent;
                // The effect's Alphapercent becomes the tint alpha, so the composite fades in and
                // out with it.
                EffectColor = new Color(150, 150, 150, alphapercent);
            }
            else if (WaterEffect.IsActive)
            {
                CroppedWidth = 64;
                CroppedHeight = 64;
                this.TextureEffect = waterfallTexture;
                this.FXSpeed = 0.005f;
                alphapercent = WaterEffect.Alphapercent;
                EffectColor = new Color(255, 255, 255, alphapercent);
            }
            else if (CloudsEffect.IsActive)
            {
                CroppedWidth = 256;
                CroppedHeight = 256;
                this.TextureEffect = waterfallTexture;
                this.FXSpeed = 0.005f;
                alphapercent = CloudsEffect.Alphapercent;
                EffectColor = new Color(50, 90, 30, alphapercent);
            }
            else if (AlveolesEffect.IsActive)
            {
                CroppedWidth = 8;
                CroppedHeight = 8;
                this.TextureEffect = Alveoles;
                this.FXSpeed = 0.005f;
                alphapercent = AlveolesEffect.Alphapercent;
                EffectColor = new Color(100, 150, 80, alphapercent);
            }
            else if (TrueCloudsEffect.IsActive)
            {
                CroppedWidth = 256;
                CroppedHeight = 256;
                this.TextureEffect = waterfallTexture;
                this.FXSpeed = 0.005f;
                alphapercent = TrueCloudsEffect.Alphapercent;
                EffectColor = new Color(70, 10, 20, alphapercent);
            }
            // Trims half the crop from each edge before the target is stretched over 1280x720;
            // with a 1280x720 target and crop 64, the source is (32, 32, 1216, 656).
            Rectangle SourceRectangle = new Rectangle(CroppedWidth / 2, CroppedHeight / 2, rt.Width - CroppedWidth, rt.Height - CroppedHeight);

            // Sampler slot 1 carries the displacement texture for the shader, and the circling
            // offset moves it over time.
            game.GraphicsDevice.Textures[1] = TextureEffect;
            refractionEffect.Parameters["DisplacementScroll"].SetValue(MoveInCircle(gameTime, FXSpeed));
            // Water and Liquid are blended by alpha; the other effects are added on top of the
            // scene.
            if (!WaterEffect.IsActive && !LiquidEffect.IsActive)
            {
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, null, null, refractionEffect);
                spriteBatch.Draw(rt, new Rectangle(0, 0, 1280, 720), SourceRectangle, EffectColor);
                spriteBatch.End();
            }
            else
            {
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, null, null, refractionEffect);
                spriteBatch.Draw(rt, new Rectangle(0, 0, 1280, 720), SourceRectangle, EffectColor);
                spriteBatch.End();
            }

            // Unbinding slot 1 keeps the displacement texture from staying attached to later
            // draws.
            game.GraphicsDevice.Textures[1] = null;
        }
    }
}

/*
 * Fading overlay drawn as two vertically scrolling layers of one texture. Activate starts a
 * fade-in and Deactivate a fade-out; Update steps iAlphapercent by one per call between 0 and 50
 * and clears IsActive when it reaches 0. Draw opens and closes its own sprite batch and tiles the
 * texture in two layers half a tile apart, offset by BackgroundPosition and by the X and Y pan.
 * The caller scrolls the overlay by setting BackgroundPosition, which wraps at zero.
 */
namespace Overdriven
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;

    internal class LiquidBackgroundEffect
    {
        private bool bActive = false;
        private bool bDeactivation = false;
        private bool drawParallax = true;
        public bool SideScroll = false;
        public int iAlphapercent = 0;
        /// <summary>
        /// Tile height; together with iViewportLargeur it gives the 2048 by 2048 rectangle the
        /// texture is stretched to.
        /// </summary>
        private int iBackgroundHauteur = 0x800;
        private int iBackgroundPosition;
        private int iBackgroundPosition2;
        /// <summary>
        /// The tiles are centred on this width: (1280 - 2048)/2 = -384, plus iX.
        /// </summary>
        private int iGameWidth = 0x500;
        private int iViewportLargeur = 0x800;
        private int iX;
        private int iY;
        private Texture2D t2dBackground;

        public LiquidBackgroundEffect(Microsoft.Xna.Framework.Game game)
        {
            ContentManager content = game.Content;
            this.t2dBackground = content.Load<Texture2D>("Effects\\Water04");
        }

        /// <summary>
        /// Also cancels a fade-out in progress, so the fade reverses from the current alpha.
        /// </summary>
        public void Activate()
        {
            this.bActive = true;
            this.bDeactivation = false;
        }

        public void Deactivate()
        {
            this.bDeactivation = true;
        }

        /// <summary>
        /// Draws regardless of IsActive; at alpha 0 every tint is transparent black. It calls Begin
        /// and End itself, so it must be called outside any other open batch.
        /// </summary>
        public void Draw(Microsoft.Xna.Framework.Game game, SpriteBatch spriteBatch, GameTime gameTime)
        {
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);
            // The second layer trails the first by 1024, half a tile.
            this.iBackgroundPosition2 = this.iBackgroundPosition + 0x400;
            // Example: at position 500, layer one's tiles sit at y 1548 and -500, plus iY.
            spriteBatch.Draw(this.t2dBackground, new Rectangle((((this.iGameWidth - this.iViewportLargeur) / 2) + this.iX), ((-1 * this.iBackgroundPosition) + this.iBackgroundHauteur) + this.iY, this.iViewportLargeur, this.iBackgroundHauteur), new Color((this.iAlphapercent * 2), this.iAlphapercent / 2, this.iAlphapercent, (this.iAlphapercent * 2) / 3));
            // The upper tile is drawn only while the position is below 2048; at or beyond that,
            // the position is clamped to 2048 and the lower tile alone starts at y 0.
            if (this.iBackgroundPosition < this.iBackgroundHauteur)
            {
                spriteBatch.Draw(this.t2dBackground, new Rectangle((((this.iGameWidth - this.iViewportLargeur) / 2) + this.iX), ((-1 * this.iBackgroundPosition) + this.iY), this.iViewportLargeur, this.iBackgroundHauteur), new Color((this.iAlphapercent * 2), this.iAlphapercent / 2, this.iAlphapercent, (this.iAlphapercent * 2) / 3));
            }
            else
            {
                this.iBackgroundPosition = this.iBackgroundHauteur;
            }
            // Dimmer layer: at alpha 50 its tint is (50,50,50,16), against layer one's
            // (100,25,50,33).
            spriteBatch.Draw(this.t2dBackground, new Rectangle((((this.iGameWidth - this.iViewportLargeur) / 2) + this.iX), ((-1 * this.iBackgroundPosition2) + this.iBackgroundHauteur) + this.iY, this.iViewportLargeur, this.iBackgroundHauteur), new Color(this.iAlphapercent, this.iAlphapercent, this.iAlphapercent, this.iAlphapercent / 3));
            // pos2 runs from 1024 to 3072, so at position 1500 it is 2524 and only the tile at y
            // -476 is drawn; its clamp is recomputed at the next Draw.
            if (this.iBackgroundPosition2 < this.iBackgroundHauteur)
            {
                spriteBatch.Draw(this.t2dBackground, new Rectangle((((this.iGameWidth - this.iViewportLargeur) / 2) + this.iX), ((-1 * this.iBackgroundPosition2) + this.iY), this.iViewportLargeur, this.iBackgroundHauteur), new Color(this.iAlphapercent, this.iAlphapercent, this.iAlphapercent, this.iAlphapercent / 3));
            }
            else
            {
                this.iBackgroundPosition2 = this.iBackgroundHauteur;
            }
            spriteBatch.End();
            // Empties texture slot 1 after the batch ends.
            game.GraphicsDevice.Textures[1] = null;
        }

        /// <summary>
        /// One step per call: up by one to 50 while active, down by one to 0 while deactivating,
        /// then IsActive becomes false.
        /// </summary>
        public void Update()
        {
            if (this.bActive && !this.bDeactivation)
            {
                if (this.iAlphapercent < 50)
                {
                    this.iAlphapercent++;
                }
            }
            else if (this.bActive && this.bDeactivation)
            {
                if (this.iAlphapercent > 0)
                {
                    this.iAlphapercent--;
                }
                if (this.iAlphapercent == 0)
                {
                    this.bActive = false;
                }
            }
        }

        public int Alphapercent
        {
            get
            {
                return this.iAlphapercent;
            }
            set
            {
                this.iAlphapercent = value;
            }
        }

        public int BackgroundPosition
        {
            get
            {
                return this.iBackgroundPosition;
            }
            set
            {
                this.iBackgroundPosition = value;
                // Wraps only once: 0 becomes 2048 and -5 becomes 2043, while values at or below
                // -2048 stay non-positive.
                if (this.iBackgroundPosition <= 0)
                {
                    this.iBackgroundPosition += this.iBackgroundHauteur;
                }
            }
        }

        public bool DrawParallax
        {
            get
            {
                return this.drawParallax;
            }
            set
            {
                this.drawParallax = value;
            }
        }

        public int GameWidth
        {
            get
            {
                return this.iGameWidth;
            }
            set
            {
                this.iGameWidth = value;
            }
        }

        public bool IsActive
        {
            get
            {
                return this.bActive;
            }
            set
            {
                this.bActive = value;
            }
        }

        public int X
        {
            get
            {
                return this.iX;
            }
            set
            {
                // The gate tests the current iX, not the incoming value. Inside (-96, 96) any
                // value is stored; at exactly 96 or -96 the value is ignored and iX steps one
                // toward zero. From 95, setting 100 stores 100, after which every further set is
                // ignored.
                if ((this.iX < 0x60) && (this.iX > -96))
                {
                    this.iX = value;
                }
                else
                {
                    if (this.iX == 0x60)
                    {
                        this.iX--;
                        return;
                    }
                    if (this.iX == -96)
                    {
                        this.iX++;
                    }
                }
            }
        }

        public int Y
        {
            get
            {
                return this.iY;
            }
            set
            {
                // Inclusive gate on the current iY with no step back: from 96, setting 120 stores
                // 120, and later sets are ignored.
                if ((this.iY <= 0x60) && (this.iY >= -96))
                {
                    this.iY = value;
                }
            }
        }
    }
}

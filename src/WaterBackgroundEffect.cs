/*
 * Draws an animated-looking water effect from one 2048×2048 texture as two scrolling layers. An
 * under layer follows BackgroundPosition, and an over layer runs 200 pixels ahead of it and is
 * drawn with stronger blue. Each layer stacks two copies vertically so the scroll can wrap. The
 * layers are centred on GameWidth and shifted by X/Y offsets within about ±96. The colour of both
 * layers comes from an alpha percentage that Update fades between 0 and 50 after Activate or
 * Deactivate.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace Overdriven
{
    class WaterBackgroundEffect
    {
        Texture2D t2dBackground;
        Texture2D t2dBackground2;
        public bool SideScroll;

        private int iX;
        private int iY;
        private int iBackgroundPosition;
        /// <summary>
        /// Scroll offset of the over layer. Draw recomputes it from BackgroundPosition each call,
        /// so values assigned elsewhere do not carry over.
        /// </summary>
        private int iBackgroundPosition2;
        public int iAlphapercent;
        private int iGameWidth = 1280;
        private int iViewportLargeur = 2048;
        private int iBackgroundHauteur = 2048;
        private bool bActive;
        private bool bDeactivation = false;
        private bool drawParallax = true;

        public int BackgroundPosition
        {
            get
            {
                return iBackgroundPosition;
            }

            set
            {
                iBackgroundPosition = value;

                if (iBackgroundPosition <= 0)
                {
                    // Wraps 0 or below once by adding 2048. For example, −10 becomes 2038.
                    iBackgroundPosition += iBackgroundHauteur;
                }
            }
        }

        public int Alphapercent
        {
            get
            {
                return iAlphapercent;
            }

            set
            {
                iAlphapercent = value;
            }
        }

        public int GameWidth
        {
            get
            {
                return iGameWidth;
            }

            set
            {
                iGameWidth = value;
            }
        }

        public int X
        {
            get
            {
                return iX;
            }

            set
            {
                // Checks the current value, not the new one. Inside ±96 any value is accepted, at
                // exactly ±96 it steps one toward zero, and otherwise the assignment is ignored.
                if (iX < 96 && iX > -96)
                {
                    iX = value;
                }
                else if (iX == 96)
                {
                    iX--;
                }
                else if (iX == -96)
                {
                    iX++;
                }
            }
        }

        public int Y
        {
            get
            {
                return iY;
            }

            set
            {
                // Once the offset lies beyond ±96, later assignments are ignored.
                if (iY <= 96 && iY >= -96)
                {
                    iY = value;
                }
            }
        }

        public bool DrawParallax
        {
            get
            {
                return drawParallax;
            }

            set
            {
                drawParallax = value;
            }
        }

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
            bDeactivation = false;
        }

        public void Deactivate()
        {
            bDeactivation = true;
        }

        /// <summary>
        /// Steps alpha by one per call, up to 50 while active or down to 0 after Deactivate, and
        /// then clears bActive. A full fade-out from 50 takes 50 calls.
        /// </summary>
        public void Update()
        {
            if (bActive && !bDeactivation)
            {
                if (iAlphapercent < 50)
                {
                    iAlphapercent++;
                }
            }
            else if (bActive && bDeactivation)
            {
                if (iAlphapercent > 0)
                {
                    iAlphapercent--;
                }

                if (iAlphapercent == 0)
                {
                    bActive = false;
                }
            }
        }

        public WaterBackgroundEffect(Game game)
        {
            ContentManager Content = game.Content;
            // Texture 2D (background)
            t2dBackground = Content.Load<Texture2D>("Effects\\Water");
            t2dBackground2 = Content.Load<Texture2D>("Effects\\Water");
        }

        /// <summary>
        /// Uses its own Begin/End pair, so the SpriteBatch must not be already begun when this is
        /// called.
        /// </summary>
        public void Draw(Game game, SpriteBatch spriteBatch, GameTime gameTime)
        {
            // Draw Sprite
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);
            // Example: a position of 1900 gives 2100 for the over layer. Its lower copy is placed
            // at 2048 − 2100 = −52 plus Y, its upper copy is skipped, and the value is clamped to
            // 2048 until the next Draw.
            iBackgroundPosition2 = iBackgroundPosition + 200;

            // Under layer
            // This is used for the Background Layer (The ocean)
            spriteBatch.Draw(t2dBackground, new Rectangle((iGameWidth - iViewportLargeur) / 2 + iX, (-1 * iBackgroundPosition) + iBackgroundHauteur + iY, iViewportLargeur, iBackgroundHauteur), new Color(iAlphapercent / 2, iAlphapercent / 2, iAlphapercent, (iAlphapercent * 2) / 3));
            // The upper copy covers the area above the lower one. At a position of 2048 or more it
            // is skipped and the position is held at 2048.
            if (iBackgroundPosition < iBackgroundHauteur)
            {
                spriteBatch.Draw(t2dBackground, new Rectangle((iGameWidth - iViewportLargeur) / 2 + iX, (-1 * iBackgroundPosition) + iY, iViewportLargeur, iBackgroundHauteur), new Color(iAlphapercent / 2, iAlphapercent / 2, iAlphapercent, (iAlphapercent * 2) / 3));
            }
            else
            {
                iBackgroundPosition = iBackgroundHauteur;
            }

            // Over Layer.
            spriteBatch.Draw(t2dBackground, new Rectangle((iGameWidth - iViewportLargeur) / 2 + iX, (-1 * iBackgroundPosition2) + iBackgroundHauteur + iY, iViewportLargeur, iBackgroundHauteur), new Color(iAlphapercent / 2, iAlphapercent / 2, iAlphapercent * 2, (iAlphapercent * 2) / 3));
            if (iBackgroundPosition2 < iBackgroundHauteur)
            {
                spriteBatch.Draw(t2dBackground, new Rectangle((iGameWidth - iViewportLargeur) / 2 + iX, (-1 * iBackgroundPosition2) + iY, iViewportLargeur, iBackgroundHauteur), new Color(iAlphapercent / 2, iAlphapercent / 2, iAlphapercent * 2, (iAlphapercent * 2) / 3));
            }
            else
            {
                iBackgroundPosition2 = iBackgroundHauteur;
            }

            spriteBatch.End();
        }
    }
}

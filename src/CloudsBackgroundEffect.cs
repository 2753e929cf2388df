/*
 * Draws a scrolling cloud layer from one 2048-pixel-square texture. Two copies are stacked
 * vertically and placed by a scroll position that wraps within one texture length. The layer is
 * centred horizontally on a 1280-wide screen and shifted by small X/Y parallax offsets. Activate,
 * Deactivate and Update together step an alpha percentage up to 80 and back down to 0, and the
 * effect turns itself off once the fade-out reaches 0.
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
    class CloudsBackgroundEffect
    {
        Texture2D t2dBackground;

        private int iX;
        private int iY;
        /// <summary>
        /// Scroll offset within one texture height. The setters wrap values of 0 or below by adding
        /// 2048.
        /// </summary>
        private int iBackgroundPosition;
        private int iBackgroundPosition2;
        public int iAlphapercent;
        private int GameWidth = 1280;
        private int SideLength = 2048;
        private bool bActive;
        private bool bDeactivation = false;
        public bool SideScroll;
        private bool drawParallax = true;

        public int BackgroundPosition
        {
            get
            {
                return iBackgroundPosition;
            }

            set
            {
                // The wrap is applied once, so a value between −2048 and 0 lands in 0 to 2048. For
                // example, −5 becomes 2043.
                iBackgroundPosition = value;

                if (iBackgroundPosition <= 0)
                {
                    if (SideScroll)
                    {
                        iBackgroundPosition += SideLength;
                    }
                    else
                    {
                        iBackgroundPosition += SideLength;
                    }
                }
            }
        }

        public int BackgroundPosition2
        {
            get
            {
                return iBackgroundPosition2;
            }

            set
            {
                iBackgroundPosition2 = value;

                if (iBackgroundPosition2 <= 0)
                {
                    if (SideScroll)
                    {
                        iBackgroundPosition2 += SideLength;
                    }
                    else
                    {
                        iBackgroundPosition2 += SideLength;
                    }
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

        public int X
        {
            get
            {
                return iX;
            }

            set
            {
                // The bound is checked against the current value, not the new one. Inside ±96 any
                // value is accepted. At exactly ±96 the offset steps one toward zero instead.
                // Anywhere else the assignment is ignored.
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
                // Same idea as X without the step back. Once the offset lies beyond ±96, later
                // assignments are ignored.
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
            // Clears a pending fade-out but keeps the current alpha, so re-activating mid-fade
            // resumes from where it was.
            bDeactivation = false;
        }

        public void Deactivate()
        {
            bDeactivation = true;
        }

        /// <summary>
        /// Changes alpha by one per call: up toward 80 while active, down toward 0 after
        /// Deactivate, clearing bActive on reaching 0. From 80 the fade-out takes 80 calls. An
        /// inactive effect is left alone.
        /// </summary>
        public void Update()
        {
            if (bActive && !bDeactivation)
            {
                if (iAlphapercent < 80)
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

        public CloudsBackgroundEffect(Game game)
        {
            ContentManager Content = game.Content;
            // Texture 2D (background)
            t2dBackground = Content.Load<Texture2D>("Textures\\Backgrounds\\CloudA");
        }

        /// <summary>
        /// Opens and closes its own SpriteBatch Begin/End pair, so it must be called while that
        /// batch is not already begun.
        /// </summary>
        public void Draw(Game game, SpriteBatch spriteBatch, GameTime gameTime)
        {
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);
            // Horizontal placement is (1280 − 2048) / 2 = −384 plus X, which centres the texture.
            // The lower copy's top sits at 2048 − position + Y. For example, at position 1000 it
            // is at y 1048, and the upper copy below at −1000.
            spriteBatch.Draw(t2dBackground, new Rectangle((GameWidth - SideLength) / 2 + iX, -1 * iBackgroundPosition + SideLength + iY, SideLength, SideLength), Color.Cyan);

            // The upper copy fills the area above the lower one. At a position of 2048 or more it
            // is skipped and the position is held at 2048.
            if (iBackgroundPosition < SideLength)
            {
                spriteBatch.Draw(t2dBackground, new Rectangle((GameWidth - SideLength) / 2 + iX, -1 * iBackgroundPosition + iY, SideLength, SideLength), Color.Cyan);
            }
            else
            {
                iBackgroundPosition = SideLength;
            }
            spriteBatch.End();
        }

    }
}

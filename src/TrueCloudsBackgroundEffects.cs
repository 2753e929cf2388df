/*
 * Draws a tiled 2048x2048 cloud texture that scrolls and fades in and out, as one of the layers
 * ParallaxEffects composites. BackgroundPosition scrolls the tiling and wraps when it drops to
 * zero. X and Y shift the texture by a limited offset, and Alphapercent tracks a fade that Update
 * steps by 10 per call after Activate or Deactivate. Draw paints two stacked copies so the texture
 * appears continuous.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Overdriven
{
    public class TrueCloudsBackgroundEffects
    {
        Texture2D t2dBackground;
        int GameWidth = 1280;
        int ViewportLargeur = 2048;
        int ViewportHauteur = 2048;
        int BackgroundHauteur = 2048;
        int BackgroundLargeur = 2048;
        int iX;
        int iY;
        int iBackgroundPosition;
        int iBackgroundPosition2;
        public int iAlphapercent;
        bool bActive;
        bool bDeactivation;
        public bool SideScroll;

        /// <summary>
        /// Wraps a value at or below 0 by adding the texture width, or the height when SideScroll
        /// is set; both are 2048, so 0 becomes 2048 and -4 becomes 2044.
        /// </summary>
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
                    if (SideScroll == false)
                    {
                        iBackgroundPosition += BackgroundLargeur;
                    }
                    else
                    {
                        iBackgroundPosition += BackgroundHauteur;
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
                    if (SideScroll == false)
                    {
                        iBackgroundPosition2 += BackgroundLargeur;
                    }
                    else
                    {
                        iBackgroundPosition2 += BackgroundHauteur;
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
                return;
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
                // While iX is strictly between -96 and 96 the value is taken as given; at exactly
                // 96 or -96 it is ignored and iX steps one unit back toward zero instead.
                if (iX >= 96 || iX <= -96)
                {
                    if (iX == 96)
                    {
                        iX--;
                    }
                    if (iX == -96)
                    {
                        iX++;
                    }
                }
                else
                {
                    iX = value;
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
                // Assignments are ignored once iY is already beyond ±96.
                if (iY > 96 || iY < -96)
                {
                    return;
                }
                else iY = value;
            }
        }
        public bool DrawParallax
        {
            get
            {
                return this.drawParallax;
            }
            set { this.drawParallax = value; }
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
                return;
            }
        }
        public void Activate()
        {
            bActive = true;
            bDeactivation = false;
        }
        /// <summary>
        /// Only marks the fade-out; Update lowers the alpha and clears IsActive when it reaches 0.
        /// </summary>
        public void Deactivate()
        {
            bDeactivation = true;
        }
        public TrueCloudsBackgroundEffects(Game game)
        {
            ContentManager content = game.Content;
            t2dBackground = content.Load<Texture2D>("Textures\\Backgrounds\\CloudA");
        }
        bool drawParallax = true;
        public void Update()
        {
            // Fading in adds 10 per call until the alpha is at least 120, so starting from 0 it
            // takes 12 calls.
            if (bActive == true && bDeactivation == false)
            {
                if (iAlphapercent < 120)
                {
                    iAlphapercent += 10;
                    return;
                }
                else
                {
                    return;
                }
            }
            else if (bActive == true && bDeactivation == true)
            {
                // Fading out subtracts 10 per call and switches the effect off when the alpha hits
                // exactly 0; from 120 that takes 12 calls.
                if (iAlphapercent > 0)
                {
                    iAlphapercent -= 10;
                }
                if (iAlphapercent == 0)
                {
                    bActive = false;
                }
                else
                {
                    return;
                }
            }
        }
        public void Draw(Game game, SpriteBatch spriteBatch, GameTime gameTime)
        {
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);
            // The first copy sits one texture height below the scroll point: x = (1280 - 2048) / 2
            // + iX centres the 2048-wide texture, and y = 2048 - BackgroundPosition + iY.
            spriteBatch.Draw(
                             t2dBackground,
                             new Rectangle((GameWidth - ViewportLargeur) / 2 + iX, (-1 * iBackgroundPosition) + BackgroundHauteur + iY, ViewportHauteur, BackgroundHauteur),
                             Color.White);
            // A second copy directly above fills the gap while the position is below 2048; with
            // position 1000, the copies start at y 1048 and -1000, plus iY. A position of 2048 or
            // more is clamped back to 2048.
            if (iBackgroundPosition < BackgroundHauteur)
            {
                spriteBatch.Draw(
                                 t2dBackground,
                                 new Rectangle((GameWidth - ViewportLargeur) / 2 + iX, (-1 * iBackgroundPosition) + iY, ViewportHauteur, BackgroundHauteur),
                                 Color.White);
            }
            else
            {
                iBackgroundPosition = BackgroundHauteur;
            }
            spriteBatch.End();
        }
    }
}

/*
 * Drives a full-screen white flash. Activate starts alpha at 200, and each Update raises it by 5
 * until 255, then lowers it by 5 until 0, when the flash turns itself off. Draw covers 1280 by 720
 * with white at that alpha while the flash is active. Deactivate jumps straight to the fading half
 * from the current alpha.
 */
namespace Overdriven
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;

    /// <summary>
    /// Class that contain all the methods to generate a flash effect
    /// </summary>
    public class FlashEffect
    {
        #region Fields

        private int iAlphapercent;

        private bool bActive;

        /// <summary>
        /// Becomes true once fading begins, either through Deactivate or when the rise reaches 255.
        /// </summary>
        private bool bDeactivation;

        #endregion Fields

        #region Properties

        public int Alphapercent
        {
            get { return iAlphapercent; }
            set { iAlphapercent = value; }
        }

        public bool IsActive
        {
            get { return bActive; }
            set { bActive = value; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Restarts from alpha 200 even if a flash is already running. From there the rise takes 11
        /// Updates and the fade 51 more.
        /// </summary>
        public void Activate()
        {
            bActive = true;
            bDeactivation = false;
            iAlphapercent = 200;
        }

        /// <summary>
        /// Has no effect on an inactive flash, and the next Activate clears it again.
        /// </summary>
        public void Deactivate()
        {
            bDeactivation = true;
        }

        public void Update()
        {
            if (bActive)
            {
                if (!bDeactivation)
                {
                    if (iAlphapercent < 255)
                    {
                        iAlphapercent = iAlphapercent + 5;
                    }

                    if (iAlphapercent >= 255)
                    {
                        bDeactivation = true;
                    }
                }
                else if (bActive && bDeactivation)
                {
                    if (iAlphapercent > 0)
                    {
                        iAlphapercent = iAlphapercent - 5;
                    }

                    if (iAlphapercent <= 0)
                    {
                        bActive = false;
                    }
                }
            }
        }

        /// <summary>
        /// The game argument is not used.
        /// </summary>
        public FlashEffect(Game game)
        {
        }

        public void Draw(SpriteBatch spriteBatch, Texture2D t2dWhitePixel)
        {
            if (bActive)
            {
                spriteBatch.Draw(t2dWhitePixel, new Rectangle(0, 0, 1280, 720), (new Color(255, 255, 255, iAlphapercent)));
            }
        }

        #endregion Methods
    }
}

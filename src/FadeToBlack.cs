/*
 * Runs a full-screen black overlay that fades in from alpha 200 to 255, then fades back out to 0
 * and switches itself off. Activate starts it, and Update steps alpha by 5 per call. Deactivate
 * jumps straight to the fade-out from the current alpha.
 */
#region Using Statements

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace Overdriven
{
    public class FadeToBlack
    {
        private int iAlphapercent = 0;
        private bool bActive = false;
        /// <summary>
        /// When true, Update counts alpha down instead of up.
        /// </summary>
        private bool bDeactivation = false;

        public int Alphapercent
        {
            get { return this.iAlphapercent; }
            set { iAlphapercent = value; }
        }

        public bool IsActive
        {
            get { return bActive; }
            set { bActive = value; }
        }

        public void Activate()
        {
            bActive = true;
            bDeactivation = false;
            iAlphapercent = 200;
        }

        public void Deactivate()
        {
            bDeactivation = true;
        }

        public void Update()
        {
            if (bActive == true && bDeactivation == false)
            {
                if (iAlphapercent < 255)
                {
                    iAlphapercent += 5;
                }

                // From 200 the fade-in takes 11 calls; the fade-out then takes 51 calls from 255
                // to 0.
                if (iAlphapercent >= 255)
                {
                   bDeactivation = true;
                }
            }
            else if (bActive == true && bDeactivation == true)
            {
                if (iAlphapercent > 0)
                {
                    iAlphapercent -= 5;
                }

                if (iAlphapercent <= 0)
                {
                    bActive = false;
                }
            }
        }

        public FadeToBlack(Game game)
        {
            
        }
        public void Draw(SpriteBatch spriteBatch, Texture2D t2dWhitePixel)
        {
            if (bActive == true)
            {
                // Stretches the white pixel over the 1280x720 screen, tinted black at the current
                // alpha; spriteBatch must already be begun by the caller.
                spriteBatch.Draw(t2dWhitePixel, new Rectangle(0, 0, 1280, 720), new Color(0, 0, 0, iAlphapercent));
            }

        }

    }
}

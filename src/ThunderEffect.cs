/*
 * Flashes a full-screen overlay: Activate starts it at alpha 200, Update raises the alpha by 5 per
 * call to 255 and then lowers it by 5 until it reaches 0 and the effect switches off. Draw shakes
 * the image by a random offset on each call.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Overdriven
{
    public class ThunderEffect
    {
        private int iAlphapercent;
        private bool bActive;
        private bool bDeactivation;

        static Random rndGen = new Random();
        private int Move;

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

        public void Activate()
        {
            bActive = true;
            bDeactivation = false;
            iAlphapercent = 200;
        }

        public void Deactivate()
        {
            // Skips the rest of the rise and starts fading from the current alpha; it does not
            // clear IsActive by itself.
            bDeactivation = true;
            Move = 0;
        }

        public void Update()
        {
            if ((bActive == true) && (bDeactivation == false))
            {
                // From 200 the rise takes 11 calls to reach 255, and the fade then takes 51 more
                // to reach 0.
                if (iAlphapercent < 255)
                {
                    iAlphapercent += 5;
                }
                if(iAlphapercent >= 255){
                    bDeactivation = true;
                }
            }
            else if ((bActive == true) && (bDeactivation == true))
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

        public ThunderEffect(Game game)
        {
        }

        public void Draw(SpriteBatch spriteBatch, Texture2D t2dThunder)
        {
            // Random.Next(-2, 2) returns -2 to 1, and the same offset shifts both X and Y, so the
            // shake is diagonal; it is rolled even while inactive.
            Move = rndGen.Next(-2, 2);
            if (bActive == true)
            {
                spriteBatch.Draw(t2dThunder, new Rectangle(Move, Move, 1280, 720),
                    new Color(255, 255, 255, this.iAlphapercent));
            }
        }
    }
}

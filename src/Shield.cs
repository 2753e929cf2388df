/*
 * Draws a three-layer rotating shield centered on an enemy. Update turns the layers by 2, 4 and -6
 * degrees per call and advances two counters on 0.1 and 0.05 second timers. Draw renders the
 * layers with the enemy's tint at the stored center. Activate places the shield and restarts the
 * counters, and Deactivate hides it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven
{
    
    //This class is used by the enemies of Reassembly to create a shield on some of them.
    public class Shield
    {
        private int iX;
        private int iY;
        /// <summary>
        /// Each counter cycles through 0, 1 and 2 on its own timer.
        /// </summary>
        private int iCoeff;
        private int iCoeff2;

        public bool SideScroll;

        public int X
        {
            get
            {
                return iX;
            }
            set
            {
                iX = value;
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
                iY = value;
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


        Texture2D Shield1;
        Texture2D Shield2;
        Texture2D Shield3;

        Vector2 v2motion = new Vector2(0, 0);

        /// <summary>
        /// Seconds per step of iCoeff; iCoeff2 uses half of this, 0.05 s.
        /// </summary>
        float fFrameRate = 0.1f;
        float fElapsed;
        float fElapsed2;

        float fRotation1 = 1;
        float fRotation2 = 1;
        float fRotation3 = 1;

        /// <summary>
        /// True from construction, so a new shield updates and draws at (0, 0) until Activate moves
        /// it.
        /// </summary>
        private Boolean bActive = true;


        public Shield(Texture2D texture1, Texture2D texture2, Texture2D texture3)
        {
            Shield1 = texture1;
            Shield2 = texture2;
            Shield3 = texture3;
        }
        public void Activate(int x, int y)
        {
            iX = x;
            iY = y;
            iCoeff = 0;
            iCoeff2 = 0;
            bActive = true;


        }
        public void Deactivate()
        {
            iCoeff = 0;
            iCoeff2 = 0;

            bActive = false;

        }
        public void Update(GameTime gametime)
        {
            if (bActive)
            {
                // Angles are in degrees and change per call rather than per second, so the spin
                // speed follows the frame rate; Draw converts them to radians.
                fRotation1 = fRotation1 + 2;
                fRotation2 = fRotation2 + 4;
                fRotation3 = fRotation3 - 6;

                if (fRotation1 == 360)
                {
                    fRotation1 = 0;
                }
                if (fRotation2 == 360)
                {
                    fRotation2 = 0;
                }
                if (fRotation3 == 360)
                {
                    fRotation3 = 0;
                }

                fElapsed += (float)gametime.ElapsedGameTime.TotalSeconds;
                fElapsed2 += (float)gametime.ElapsedGameTime.TotalSeconds;
                if (fElapsed > fFrameRate)
                {
                    // Trace: 0 goes to 1 and 1 goes to 2, each after 0.1 s with the timer cleared;
                    // at 2 it drops to 0 without clearing the timer, so the next call moves it on
                    // to 1 at once.
                    if (iCoeff <= 1)
                    {
                        iCoeff = iCoeff + 1;
                        fElapsed = 0;

                    }
                    else
                    {
                        iCoeff = 0;
                    }

                }
                if (fElapsed2 > fFrameRate * 0.5f)
                {
                    // Same cycle as iCoeff on the 0.05 s timer.
                    if (iCoeff2 <= 1)
                    {
                        iCoeff2 = iCoeff2 + 1;
                        fElapsed2 = 0;

                    }
                    else
                    {
                        iCoeff2 = 0;
                    }

                }
            }
        }
        public void Draw(SpriteBatch sb,Color EnemyColor)
        {
            
            if (bActive)
            {
                // Origin (40, 40) is the center of the 80 by 80 source, so iX, iY is the shield's
                // center and each layer turns around it; this first layer is drawn at scale 1 (80
                // pixels), the other two at scale 2 (160 pixels).
                sb.Draw(Shield1,new Vector2(iX,iY), new Rectangle(0, 0, 80, 80), EnemyColor,MathHelper.ToRadians(fRotation1), new Vector2(40,40), 1, 0, 0);
                sb.Draw(Shield2, new Vector2(iX, iY), new Rectangle(0, 0, 80, 80), EnemyColor, MathHelper.ToRadians(fRotation2), new Vector2(40, 40), 2, 0, 0);
                sb.Draw(Shield3, new Vector2(iX, iY), new Rectangle(0, 0, 80, 80), EnemyColor, MathHelper.ToRadians(fRotation3), new Vector2(40, 40), 2, 0, 0);
                
            }
        }


    }
}

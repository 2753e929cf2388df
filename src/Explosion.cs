/*
 * Animates one explosion from a sprite sheet of 64-pixel cells, drawing up to four rotated, scaled
 * copies taken from three frame-counter pairs that advance on separate timers. One of the three
 * Activate methods sets the start point and style. Update moves the explosion with the scroll and
 * steps the frames. When the slowest counter reaches cell (3,3), Update calls Reset, after which
 * Draw renders nothing. Each activation zeroes the timers and frames, so one object can be reused
 * many times.
 */
#region Using Statements
using System;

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
    public class Explosion
    {
        private Texture2D Texture1;
        /// <summary>
        /// Static, so all explosions share one generator for their rotations and scales.
        /// </summary>
        private static Random rndGen = new Random();
        private int iX;
        /// <summary>
        /// Offset across the scroll direction: it is added to X when scrolling vertically and to Y
        /// when SideScroll is true, giving MovingX/MovingY.
        /// </summary>
        private int iZ;
        private int iY = -100;
        private int Xplace, Yplace;
        /// <summary>
        /// Three (column, row) pairs, one per layer: 1/2 for the small layer, 3/4 for the middle
        /// one and 5/6 for the large one, which also decides when the explosion ends.
        /// </summary>
        private int iCurrentFrame1, iCurrentFrame2, iCurrentFrame3, iCurrentFrame4, iCurrentFrame5, iCurrentFrame6;
        private bool bActive = true;
        public Color cColor;

        public int AlphaMove = 255;

        private float fRotation;
        private float fScale = 1.0f;

        private float fTimer1;
        private float fTimer2;
        private float fTimer3;

        public bool Colored; //Colored explosion (Bonus)
        public bool IsLittle;

        public bool SideScroll;

        public int X
        {
            get { return iX; }
            set { iX = value; }
        }
        public int Y
        {
            get { return iY; }
            set { iY = value; }
        }
        public int MovingX
        {
            get { return Xplace; }
            set { Xplace = value; }
        }
        public int Z
        {
            get { return iZ; }
            set { iZ = value; }
        }
        public int MovingY
        {
            get { return Yplace; }
            set { Yplace = value; }
        }
        public bool IsActive
        {
            get { return bActive; }
            set { bActive = value; }
        }
        
        public Explosion(Texture2D texture)
        {
            Texture1 = texture;
        }
        /// <summary>
        /// Column and row counters select one 64x64 cell; for example, column 2 and row 1 give the
        /// rectangle at (128, 64).
        /// </summary>
        public Rectangle GetSourceRect1()
        {
            return new Rectangle(64 * iCurrentFrame1, 64 * iCurrentFrame2, 64, 64);
        }
        public Rectangle GetSourceRect2()
        {
            return new Rectangle(64 * iCurrentFrame3, 64 * iCurrentFrame4, 64, 64);
        }
        public Rectangle GetSourceRect3()
        {
            return new Rectangle(64 * iCurrentFrame5, 64 * iCurrentFrame6, 64, 64);
        }
        public void Activate(int x, int y)
        {
            this.iX = x;
            this.iY = y;

            this.bActive = true;

            AlphaMove = 255; 
            
            fTimer1 = 0; 
            fTimer2 = 0; 
            fTimer3 = 0;

            iCurrentFrame1 = 0;
            iCurrentFrame2 = 0;
            iCurrentFrame3 = 0;
            iCurrentFrame4 = 0;
            iCurrentFrame5 = 0;
            iCurrentFrame6 = 0;

            Colored = false;

            cColor = Color.White;

            // Random rotation of 1 to 359 degrees, and scale 4/3 or 4/4 because Next(3,5) yields 3
            // or 4.
            fRotation = rndGen.Next(1, 360);
            fScale = 4f/(rndGen.Next(3,5));

            IsLittle = false;

            if (SideScroll == false)
            {
                Yplace = iY;
                Xplace = iX + iZ;
            }
            else
            {
                Yplace = iY + iZ;
                Xplace = iX;
            }
        }
        /// <summary>
        /// Colored, little variant: Draw uses a single tinted large-layer copy at a fixed 1.2
        /// scale, so fScale is not reset here and fRotation stays as the last Activate left it.
        /// </summary>
        public void ShieldActivate(int x, int y, Color color)
        {
            this.iX = x;
            this.iY = y;

            this.bActive = true;

            AlphaMove = 255;

            fTimer1 = 0;
            fTimer2 = 0;
            fTimer3 = 0;

            iCurrentFrame1 = 0;
            iCurrentFrame2 = 0;
            iCurrentFrame3 = 0;
            iCurrentFrame4 = 0;
            iCurrentFrame5 = 0;
            iCurrentFrame6 = 0;

            Colored = true;

            cColor = color;
            
            IsLittle = true;

            if (SideScroll == false)
            {
                Yplace = iY;
                Xplace = iX + iZ;
            }
            else
            {
                Yplace = iY + iZ;
                Xplace = iX;
            }
        }

        /// <summary>
        /// Like Activate, but with a caller-chosen scale and no new random rotation; Colored is
        /// false, so Draw uses the gray plain layers.
        /// </summary>
        public void PlayerDeathActivate(int x, int y, float EnteredScale)
        {
            this.iX = x;
            this.iY = y;

            this.bActive = true;

            AlphaMove = 255;

            fTimer1 = 0;
            fTimer2 = 0;
            fTimer3 = 0;

            iCurrentFrame1 = 0;
            iCurrentFrame2 = 0;
            iCurrentFrame3 = 0;
            iCurrentFrame4 = 0;
            iCurrentFrame5 = 0;
            iCurrentFrame6 = 0;

            Colored = false;

            IsLittle = false;

            fScale = EnteredScale;

            if (SideScroll == false)
            {
                Yplace = iY;
                Xplace = iX + iZ;
            }
            else
            {
                Yplace = iY + iZ;
                Xplace = iX;
            }
        }

        /// <summary>
        /// Ends the explosion: it is parked at (0,0) and inactive, with frames and timers zeroed so
        /// the next activation starts at the first cell.
        /// </summary>
        public void Reset()
        {
            this.iX = 0;
            this.iY = 0;
            this.bActive = false;

            AlphaMove = 255; 

            fTimer1 = 0;
            fTimer2 = 0;
            fTimer3 = 0;

            iCurrentFrame1 = 0;
            iCurrentFrame2 = 0;
            iCurrentFrame3 = 0;
            iCurrentFrame4 = 0;
            iCurrentFrame5 = 0;
            iCurrentFrame6 = 0;
            iCurrentFrame2 = 0;

            Colored = false;

            IsLittle = false;

            if (SideScroll == false)
            {
                Yplace = iY;
                Xplace = iX + iZ;
            }
            else
            {
                Yplace = iY + iZ;
                Xplace = iX;
            }
        }

        public void Update(GameTime gametime, int EnemyTimerUnit)
        {
            float elapsed = (float)gametime.ElapsedGameTime.TotalSeconds;

            // Timers accumulate on every call; each activation zeroes them before the animation
            // starts.
            fTimer1 += elapsed;
            fTimer2 += elapsed;
            fTimer3 += elapsed;

            if (bActive == true)
            {
                // MovingX/MovingY are taken before the move, so they trail the drawn position by
                // one update. Vertically the explosion drifts down by EnemyTimerUnit; sideways it
                // drifts left by 1 pixel.
                if (SideScroll == false)
                {
                    Xplace = iX + iZ;
                    Yplace = iY;
                    iY += EnemyTimerUnit;
                }
                else
                {
                    Xplace = iX;
                    Yplace = iY + iZ;
                    iX -= 1;
                }

                // Each layer steps one cell once its timer passes its interval (0.01, 0.015 or
                // 0.02 s), then restarts the timer from 0. At 60 updates per second (about 0.0167
                // s each), layers 1 and 2 step every update and layer 3 every second update.
                if (fTimer1 >= (0.0100f))
                {
                    iCurrentFrame1++;

                    if (iCurrentFrame1 == 4)
                    {
                        iCurrentFrame2++;
                        iCurrentFrame1 = 0;
                    }
                    fTimer1 = 0;
                }
                if (fTimer2 >= (0.0150f))
                {
                    iCurrentFrame3++;

                    if (iCurrentFrame3 == 4)
                    {
                        iCurrentFrame4++;
                        iCurrentFrame3 = 0;
                    }
                    fTimer2 = 0;
                }
                if (fTimer3 >= (0.0200f))
                {
                    iCurrentFrame5++;

                    // The column wraps after 4 cells to the next row, so cells run left to right,
                    // then top to bottom.
                    if (iCurrentFrame5 == 4)
                    {
                        iCurrentFrame6++;
                        iCurrentFrame5 = 0;
                    }

                    // Cell (3,3) is the large layer's 16th cell, reached after 15 steps, about 30
                    // updates at 60 per second; the faster layers are farther along by then.
                    if (iCurrentFrame5 == 3 && iCurrentFrame6 == 3)
                    {
                        Reset();
                    }

                    fTimer3 = 0;
                }
            }
        }

        public void Draw(SpriteBatch sb)
        {
            if (bActive == true)
            {
                if (Colored == false)
                {
                    // Plain explosion: four copies are centered on the cell's (32,32) origin,
                    // largest (2.5x) and dimmest first. The last two come from the small layer,
                    // turned -20 and -80 degrees, and the second of them is flipped vertically.
                    sb.Draw(Texture1, new Vector2(iX, iY), GetSourceRect3(), new Color(180, 180, 180, AlphaMove), MathHelper.ToRadians(fRotation + 0), new Vector2(32, 32), (2.5f)*fScale, SpriteEffects.None, 0);
                    sb.Draw(Texture1, new Vector2(iX, iY), GetSourceRect2(), new Color(200, 200, 200, AlphaMove), MathHelper.ToRadians(fRotation + 20), new Vector2(32, 32), (1.7f)*fScale, SpriteEffects.None, 0);
                    sb.Draw(Texture1, new Vector2(iX, iY), GetSourceRect1(), new Color(255, 255, 255, AlphaMove), MathHelper.ToRadians(fRotation - 20), new Vector2(32, 32), fScale, SpriteEffects.None, 0);
                    sb.Draw(Texture1, new Vector2(iX, iY), GetSourceRect1(), new Color(255, 255, 255, AlphaMove), MathHelper.ToRadians(fRotation - 80), new Vector2(32, 32), fScale, SpriteEffects.FlipVertically, 0);
                }
                else if(Colored == true)
                {
                    // Colored copies use the tint as given. The little one is a single large-layer
                    // sprite; the other follows the plain layout at the smaller scales 1.3 and
                    // 1.1.
                    if (IsLittle == true)
                    {
                        sb.Draw(Texture1, new Vector2(iX, iY), GetSourceRect3(), cColor, MathHelper.ToRadians(fRotation + 0), new Vector2(32, 32), (1.2f), SpriteEffects.None, 0);
                    }
                    else if(IsLittle == false)
                    {
                        sb.Draw(Texture1, new Vector2(iX, iY), GetSourceRect3(), cColor, MathHelper.ToRadians(fRotation + 0), new Vector2(32, 32), (1.3f) * fScale, SpriteEffects.None, 0);
                        sb.Draw(Texture1, new Vector2(iX, iY), GetSourceRect2(), cColor, MathHelper.ToRadians(fRotation + 20), new Vector2(32, 32), (1.1f) * fScale, SpriteEffects.None, 0);
                        sb.Draw(Texture1, new Vector2(iX, iY), GetSourceRect1(), cColor, MathHelper.ToRadians(fRotation - 20), new Vector2(32, 32), fScale, SpriteEffects.None, 0);
                        sb.Draw(Texture1, new Vector2(iX, iY), GetSourceRect1(), cColor, MathHelper.ToRadians(fRotation - 80), new Vector2(32, 32), fScale, SpriteEffects.FlipVertically, 0);
                    }
                }
                
            }
        }
    }
}

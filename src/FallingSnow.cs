using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven
{
    /// <summary>
    /// A snowflake that falls with the scroll plus its own speed while swaying sideways, then turns
    /// itself off through Reset once it is below the screen.
    /// </summary>
    public class FallingSnow
    {
        private static Random rndGen = new Random();

        private Texture2D Texture1;
        private int iX;
        private int iY;
        // Starts inactive, so Snow() finds every slot free instead of a burst of flakes at (0, 0).
        private bool bActive = false;
        public bool IsActive { get { return bActive; } set { bActive = value; } }

        int Xplace;
        int iFallSpeed;
        float fSway;
        float fScale;

        public int AlphaMove = 255;

        public FallingSnow(Texture2D texture)
        {
            Texture1 = texture;
        }

        /// <summary>
        /// Each flake gets its own fall speed, size, transparency and sway phase.
        /// </summary>
        public void Activate(int x, int y)
        {
            iX = x;
            iY = y;
            Xplace = iX;
            bActive = true;
            iFallSpeed = rndGen.Next(1, 4);
            fScale = rndGen.Next(4, 11) / 10f;
            AlphaMove = rndGen.Next(100, 256);
            fSway = rndGen.Next(0, 628) / 100f;
        }

        public void Reset()
        {
            iX = 0;
            iY = 0;
            Xplace = iX;
            bActive = false;
            AlphaMove = 255;
        }

        public void Update(GameTime gametime, int EnemyTimerUnit, int zX)
        {
            if (bActive == true)
            {
                iY += EnemyTimerUnit + iFallSpeed;
                // Sways up to 16 pixels either side of its column, one period in about 126 updates.
                fSway += 0.05f;
                Xplace = iX + zX + (int)(Math.Sin(fSway) * 16);
                if (iY > 720 + 64)
                {
                    Reset();
                }
            }
        }

        public void Draw(SpriteBatch sb)
        {
            if (bActive == true)
            {
                // The whole texture is one flake, centred on the position.
                sb.Draw(Texture1, new Vector2(Xplace, iY), null, new Color(255, 255, 255, AlphaMove), 0f,
                new Vector2(Texture1.Width / 2, Texture1.Height / 2), fScale, SpriteEffects.None, 0);
            }
        }
    }
}

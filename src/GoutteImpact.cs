/*
 * Plays an eight-frame animation of 32-pixel cells at a point: Activate starts it, Update drifts
 * it down by EnemyTimerUnit, applies the horizontal offset zX and advances one frame every 0.05
 * seconds, and Reset hides it after the last frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven
{
    public class GoutteImpact
    {
        private int iX;
        private int iY;
        /// <summary>
        /// Starts true, so a new instance counts as active at the origin until Reset or Activate is
        /// called.
        /// </summary>
        private bool bActive = true;
        private int Xplace;
        private float fTimer = 0f;

        private int iCurrentFrame;
        private static System.Random rndGen = new System.Random();
        public int AlphaMove = 255;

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
        public bool IsActive
        {
            get { return bActive; }
            set { bActive = value; }
        }

        public GoutteImpact()
        {
        }

        public Rectangle GetSourceRect()
        {
            // Frames sit side by side in one row; frame 3 covers x 96..128.
            return new Rectangle(32 * iCurrentFrame, 0, 32, 32);
        }

        public void Activate(int x, int y)
        {
            this.iX = x;
            this.iY = y;
            Xplace = iX;
            bActive = true;
            AlphaMove = 255;
            this.fTimer = 0f;
            iCurrentFrame = 0;
        }

        public void Reset()
        {
            iX = 0;
            iY = 0;
            Xplace = iX;
            bActive = false;
            AlphaMove = 255;
            this.fTimer = 0f;
            iCurrentFrame = 0;
        }

        public void Update(GameTime gametime, int EnemyTimerUnit, int zX)
        {
            float fElapsed = (float)gametime.ElapsedGameTime.TotalSeconds;
            // The timer runs even while inactive; Activate zeroes it so a new impact shows its
            // first frame for the full interval.
            fTimer += fElapsed;
            if (bActive == true)
            {
                iY += EnemyTimerUnit;
                Xplace = iX + zX;

                if (fTimer >= 0.05f)
                {
                    iCurrentFrame++;
                    fTimer = 0f;
                    // Frames 0 to 7 are shown and the step to 8 resets, so the animation lasts
                    // about 0.4 seconds.
                    if (iCurrentFrame > 7)
                    {
                        Reset();
                    }
                }
            }
        }

        public void Draw(SpriteBatch sb, Texture2D Texture1)
        {
            if (bActive == true)
            {
                // Drawn 32 pixels below iY around the cell centre (16, 16).
                sb.Draw(Texture1, new Vector2(Xplace, iY + 32), GetSourceRect(),
                    new Color(255, 255, 255, AlphaMove), MathHelper.ToRadians(0), new Vector2(16, 16),
                    1f, SpriteEffects.None, 0f);
            }
        }
    }
}

/*
 * Shows a small animated star sprite that drifts down the screen and then deactivates itself.
 * Activate places the star and restarts its animation. Update moves it and advances through eight
 * 16-pixel frames. Draw renders the current frame centred on the star's position.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven
{
    public class ShiningStar
    {
        private static Random rndGen = new Random();

        private Texture2D Texture1;
        private int iX;
        private int iY;
        public bool IsActive { get { return bActive; } set { bActive = value; } }
        private bool bActive = true;

        int Xplace;

        public int X { get { return iX; } set { iX = value; } }
        public int Y { get { return iY; } set { iY = value; } }

        int iCurrentFrame;
        float fTimer;

        public int AlphaMove = 255;

        // Constructeur
        public ShiningStar(Texture2D texture)
        {
            Texture1 = texture;
        }

        public Rectangle GetSourceRect()
        {
            // Frames sit side by side in one row of the texture, so frame 3 reads the 16x16 block
            // starting at x = 48.
            return new Rectangle(16 * iCurrentFrame, 0, 16, 16);
        }

        public void Activate(int x, int y)
        {
            iX = x;
            iY = y;
            // Xplace is the x coordinate actually drawn. iX stays the base position, and Update
            // re-derives Xplace from iX plus an offset on each call.
            Xplace = iX;
            bActive = true;
            AlphaMove = 255;
            fTimer = 0;
            iCurrentFrame = 0;
        }

        public void Reset()
        {
            iX = 0;
            iY = 0;
            Xplace = iX;
            bActive = false;
            AlphaMove = 255;
            fTimer = 0;
            iCurrentFrame = 0;
        }

        public void Update(GameTime gametime, int EnemyTimerUnit, int zX)
        {
            float fElapsed = (float)gametime.ElapsedGameTime.TotalSeconds;
            fTimer += fElapsed;
            // fTimer keeps accumulating while inactive, which is why Activate clears it before
            // reuse.
            if (bActive == true)
            {
                // The drop is applied per call, not scaled by elapsed time, so fall speed depends
                // on how often Update runs.
                iY += EnemyTimerUnit;
                // zX is added fresh each time rather than accumulated, so the drawn x follows the
                // caller's current offset.
                Xplace = iX + zX;
                // A frame lasts 0.25 s, so frames 0 to 7 give a visible life of about two seconds.
                // Reaching frame 8 calls Reset, which deactivates the star.
                if (fTimer >= 0.25f)
                {
                    iCurrentFrame += 1;
                    fTimer = 0;
                    if (iCurrentFrame > 7)
                    {
                        Reset();
                    }
                }
            }
        }

        public void Draw(SpriteBatch sb)
        {
            // Reset puts the star at (0, 0), so a star with either coordinate at zero is not drawn
            // even if still active.
            if(bActive == true && iX != 0 && iY != 0)
            {
                // The origin (8, 8) is the centre of a 16x16 frame, so (Xplace, iY) marks the
                // star's middle. AlphaMove supplies the tint's alpha.
                sb.Draw(Texture1, new Vector2(Xplace, iY), GetSourceRect(), new Color(255, 255, 255, AlphaMove), MathHelper.ToRadians(0), new Vector2(8, 8), 1f, SpriteEffects.None, 0);
            }
        }
    }
}

/*
 * Animates a short falling drop. Its 8 frames come from one row of 32x64 cells in a single
 * texture. Activate places the drop and rewinds it. Each Update moves it down by EnemyTimerUnit
 * pixels, shifts its drawn x by zX, and steps the frame. Reset switches it off after the last
 * frame. Draw renders the current cell centred on the drop's position, with alpha AlphaMove.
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
    public class GoutteTombante
    {
        Texture2D Texture1;
        int iX;
        int iY;
        /// <summary>
        /// The horizontal draw position is iX plus the zX offset from the latest Update, while iX
        /// itself stays fixed.
        /// </summary>
        int Xplace;

        //for drawing
        public int iCurrentFrame;

        float fTimer = 0;

        bool bActive = true;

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

        public GoutteTombante(Texture2D texture)
        {
            Texture1 = texture;
        }

        public Rectangle GetSourceRect()
        {
            // Frames sit side by side, 32 pixels apart. For example, frame 3 is read from x = 96.
            return new Rectangle(32 * iCurrentFrame, 0, 32, 64);
        }

        public void Activate(int x, int y)
        {
            iX = x;
            iY = y;
            // Set here so that a Draw before the first Update uses x with no offset.
            Xplace = iX;

            //game related vars
            bActive = true;
            AlphaMove = 255;
            fTimer = 0;

            //frame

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
            //frame

            iCurrentFrame = 0;
        }

        static Random rndGen = new Random();
        public void Update(GameTime gametime, int EnemyTimerUnit, int zX)
        {
            float fElapsed = (float)gametime.ElapsedGameTime.TotalSeconds;
            // The timer keeps running even while the drop is inactive, which is why Activate sets
            // it back to zero.
            fTimer += fElapsed;

            if (bActive)
            {
                iY += EnemyTimerUnit;

                Xplace = iX + zX;

                // At 60 updates per second each step is about 0.0167 s, which is above 0.005. So a
                // frame advances on every update and the drop lasts 8 updates.
                if (fTimer >= 0.005f)
                {
                    iCurrentFrame++;
                    fTimer = 0f;

                    if (iCurrentFrame > 7)
                    {
                        Reset();
                    }
                }
            }
        }

        public void Draw(SpriteBatch sb)
        {
            if (bActive)
            {
                // The origin (16, 32) is the centre of a 32x64 cell, so (Xplace, iY) marks the
                // drop's centre rather than its top-left corner.
                sb.Draw(Texture1, new Vector2(Xplace, iY), GetSourceRect(), new Color(255, 255, 255, AlphaMove),
                MathHelper.ToRadians(0f), new Vector2(16, 32), 1f, SpriteEffects.None, 0);

            }
        }
    }
}

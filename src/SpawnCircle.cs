/*
 * A circle effect is drawn as three concentric rings that either grow or shrink. Explode starts
 * the scale at 0 and raises it by 0.05 per Update until it passes 4. Spawn starts it at 4 and
 * lowers it by 0.1 until it reaches 0. Either way the effect then deactivates. On every Update the
 * centre snaps to the coordinates passed in, so it follows a moving target.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven
{
    public class SpawnCircle
    {
        private int iX;
        private int iY;
        /// <summary>
        /// Starts active, but with neither mode flag set, so Update only moves it and Draw uses
        /// scale 0 until Explode or Spawn is called.
        /// </summary>
        private bool bActive = true;
        private float iCoeff;
        private Vector2 v2motion = new Vector2(0, 0);
        bool IsExplosion;
        bool IsSpawn;
        Texture2D t2dExplosionBigCircle;

        public SpawnCircle(Texture2D texture)//constructor
        {
            t2dExplosionBigCircle = texture;
        }
        float fElapsed;

        public int X
        {
            get { return iX; }
            set
            {
                iX = value;
            }
        }

        public int Y
        {
            get { return iY; }
            set
            {
                iY = value;
            }
        }

        public bool IsActive
        {
            get { return bActive; }
            set
            {
                bActive = value;
            }
        }

        public void Explode(int x, int y)
        {
            iX = x;
            iY = y;
            iCoeff = 0;
            bActive = true;
            IsExplosion = true;
            IsSpawn = false;

        }

        public void Spawn(int x, int y)
        {
            iX = x;
            iY = y;
            iCoeff = 4f;
            bActive = true;
            IsExplosion = false;
            IsSpawn = true;

        }
        public void Update(GameTime gametime, int zX, int zY)
        {
            if (bActive == true)
            {
                // This overwrites the position given to Explode or Spawn, which holds only until
                // the first Update.
                iX = zX;
                iY = zY;
                fElapsed += (float)gametime.ElapsedGameTime.TotalSeconds;

                if (IsExplosion == true)
                {
                    // Growth is per call rather than per second: from 0, about 81 updates pass
                    // before the scale exceeds 4.
                    if (iCoeff <= 4)
                    {
                        iCoeff += 0.05f;
                        fElapsed = 0;
                    }
                    else
                        bActive = false;
                }
                else if (IsSpawn == true)
                {
                    // From 4, it takes about 40 updates to reach zero.
                    if (iCoeff > 0)
                    {
                        iCoeff -= 0.1f;
                        fElapsed = 0;
                    }
                    else
                        bActive = false;


                }



            }

        }

        public void Draw(SpriteBatch sb, Color EnemyColor)
        {
            if (bActive == true)
            {
                // Each ring scales the 512-pixel region around its centre (256, 256). The inner
                // and outer rings take the enemy colour at 1× and 2×, and a white ring sits
                // between them at 1.5×.
                sb.Draw(t2dExplosionBigCircle, new Vector2(iX, iY), new Rectangle(0, 0, 512, 512), EnemyColor, MathHelper.ToRadians(0), new Vector2(256, 256), iCoeff, SpriteEffects.None, 0);
                sb.Draw(t2dExplosionBigCircle, new Vector2(iX, iY), new Rectangle(0, 0, 512, 512), Color.White, MathHelper.ToRadians(0), new Vector2(256, 256), iCoeff * 1.5f, SpriteEffects.None, 0);
                sb.Draw(t2dExplosionBigCircle, new Vector2(iX, iY), new Rectangle(0, 0, 512, 512), EnemyColor, MathHelper.ToRadians(0), new Vector2(256, 256), iCoeff * 2, SpriteEffects.None, 0);
            }
        }

    }
}

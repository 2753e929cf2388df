/*
 * Expanding-circle effect. Activate places it and restarts its growth counter iCoeff; Update grows
 * iCoeff on a timer and drifts the effect with the scroll; Draw renders circles scaled by iCoeff.
 * Once iCoeff passes 20, the next timer tick switches the effect off. SideScroll decides whether Z
 * offsets x or y, and whether the drift is downward by EnemyTimerUnit or leftward by one pixel.
 * Draw uses iX and iY directly, while MovingX and MovingY expose the Z-shifted position.
 */
namespace Overdriven
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    public class ExplosionBigCircle
    {
        private bool bActive = true;
        /// <summary>
        /// Growth counter from 0 to 21; it drives every scale in Draw and ends the effect.
        /// </summary>
        private int iCoeff;
        private int iX;
        private int iY = -100;
        private int iZ;
        private int Xplace;
        private int Yplace;
        public bool SideScroll = false;
        private Texture2D t2dExplosionBigCircle;
        private float fElapsed;
        private Vector2 v2motion = new Vector2(0f, 0f);
        /// <summary>
        /// Seconds per growth step.
        /// </summary>
        private float fFrameRate = 0.01f;

        public ExplosionBigCircle(Texture2D texture)
        {
            this.t2dExplosionBigCircle = texture;
        }

        /// <summary>
        /// Call this for each reuse, since a finished run leaves iCoeff at 21 and bActive false.
        /// </summary>
        public void Activate(int x, int y)
        {
            this.iX = x;
            this.iY = y;
            this.iCoeff = 0;
            this.bActive = true;
            if (!this.SideScroll)
            {
                this.Yplace = this.iY;
                this.Xplace = this.iX + this.iZ;
            }
            else
            {
                this.Yplace = this.iY + this.iZ;
                this.Xplace = this.iX;
            }
        }

        /// <summary>
        /// Two circles at (iX, iY) are scaled by iCoeff and by twice iCoeff; the 32 by 32 source
        /// with origin 16,16 grows around its middle.
        /// </summary>
        public void Draw(SpriteBatch sb, Color EnemyColor)
        {
            if (this.bActive)
            {
                // Four satellite circles sit 16 pixels off on each diagonal, shown only for iCoeff
                // 2 through 20. iCoeff/2 is integer division, so iCoeff 4 and 5 both give scale 2.
                if ((this.iCoeff >= 2) && (this.iCoeff <= 20))
                {
                    sb.Draw(this.t2dExplosionBigCircle, new Vector2((float) (this.iX + 0x10), (float) (this.iY + 0x10)), new Rectangle?(new Rectangle(0, 0, 0x20, 0x20)), EnemyColor, MathHelper.ToRadians(0f), new Vector2(16f, 16f), (float) (this.iCoeff / 2), SpriteEffects.None, 0f);
                    sb.Draw(this.t2dExplosionBigCircle, new Vector2((float) (this.iX + 0x10), (float) (this.iY - 16)), new Rectangle?(new Rectangle(0, 0, 0x20, 0x20)), EnemyColor, MathHelper.ToRadians(0f), new Vector2(16f, 16f), (float) (this.iCoeff / 2), SpriteEffects.None, 0f);
                    sb.Draw(this.t2dExplosionBigCircle, new Vector2((float) (this.iX - 16), (float) (this.iY + 0x10)), new Rectangle?(new Rectangle(0, 0, 0x20, 0x20)), EnemyColor, MathHelper.ToRadians(0f), new Vector2(16f, 16f), (float) (this.iCoeff / 2), SpriteEffects.None, 0f);
                    sb.Draw(this.t2dExplosionBigCircle, new Vector2((float) (this.iX - 16), (float) (this.iY - 16)), new Rectangle?(new Rectangle(0, 0, 0x20, 0x20)), EnemyColor, MathHelper.ToRadians(0f), new Vector2(16f, 16f), (float) (this.iCoeff / 2), SpriteEffects.None, 0f);
                }
                sb.Draw(this.t2dExplosionBigCircle, new Vector2((float) this.iX, (float) this.iY), new Rectangle?(new Rectangle(0, 0, 0x20, 0x20)), EnemyColor, 0f, new Vector2(16f, 16f), (float) this.iCoeff, SpriteEffects.None, 0f);
                sb.Draw(this.t2dExplosionBigCircle, new Vector2((float) this.iX, (float) this.iY), new Rectangle?(new Rectangle(0, 0, 0x20, 0x20)), EnemyColor, 0f, new Vector2(16f, 16f), (float) (this.iCoeff * 2), SpriteEffects.None, 0f);
            }
        }

        public void Update(GameTime gametime, int EnemyTimerUnit)
        {
            if (this.bActive)
            {
                // Xplace and Yplace are taken before the move, so they trail iX and iY by one
                // step.
                if (!this.SideScroll)
                {
                    this.Xplace = this.iX + this.iZ;
                    this.Yplace = this.iY;
                    this.iY += EnemyTimerUnit;
                }
                else
                {
                    this.Xplace = this.iX;
                    this.Yplace = this.iY + this.iZ;
                    this.iX--;
                }
                this.fElapsed += (float) gametime.ElapsedGameTime.TotalSeconds;
                // iCoeff reaches 21 after 21 ticks, and the 22nd tick finds it above 20 and
                // deactivates the effect.
                if (this.fElapsed > this.fFrameRate)
                {
                    if (this.iCoeff <= 20)
                    {
                        this.iCoeff++;
                        this.fElapsed = 0f;
                    }
                    else
                    {
                        this.bActive = false;
                    }
                }
            }
        }

        public int X
        {
            get
            {
                return this.iX;
            }
            set
            {
                this.iX = value;
            }
        }

        public int Y
        {
            get
            {
                return this.iY;
            }
            set
            {
                this.iY = value;
            }
        }

        public int Z
        {
            get
            {
                return this.iZ;
            }
            set
            {
                this.iZ = value;
            }
        }

        public int MovingX
        {
            get
            {
                return this.Xplace;
            }
            set
            {
                this.Xplace = value;
            }
        }

        public int MovingY
        {
            get
            {
                return this.Yplace;
            }
            set
            {
                this.Yplace = value;
            }
        }

        public bool IsActive
        {
            get
            {
                return this.bActive;
            }
            set
            {
                this.bActive = value;
            }
        }
    }
}

/*
 * Reusable enemy bullet. Fire or FireFuschia places it, sets its heading and speed, and picks its
 * colour scheme. Update then pulses MenuBarAlpha, spins fRotation and, on a fixed time step, moves
 * iX and iY along fAngle, optionally bending the heading by AngleSens. Draw uses the same pulse
 * and spin to size and turn three stacked sprites, and Update switches the bullet off once it
 * leaves the playfield. Z shifts the drawn and tested x position through Xplace without changing
 * iX.
 */
namespace Overdriven
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using System;

    public class EnemyBulletPink
    {
        /// <summary>
        /// Radians added to fAngle at each movement step while ChangingAngle is set; 0.01 per step
        /// turns the heading by one radian every 100 steps.
        /// </summary>
        public float AngleSens = 0.01f;
        public bool ChangingAngle;
        /// <summary>
        /// Selects the palette in Draw; Fire clears it and FireFuschia sets it.
        /// </summary>
        public bool IsFuschia;
        private bool bActive;
        private bool bRotate;
        private float fAngle;
        private float fElapsed;
        private float fRotation;
        /// <summary>
        /// Seconds that fElapsed must exceed before Update moves the bullet; at most one movement
        /// step happens per Update call.
        /// </summary>
        private float fUpdateInterval = 0.012f;
        private static Random rndGen = new Random();
        /// <summary>
        /// Playfield limits of 720 by 1280 that Update uses to deactivate the bullet.
        /// </summary>
        private int GameHeight = 0x2d0;
        private int GameWidth = 0x500;
        /// <summary>
        /// Step added to MenuBarAlpha on each Update; Update switches it between +10 and -10 at the
        /// ends of the pulse.
        /// </summary>
        private int iMenuBarSens = 1;
        private int iX;
        private int iY;
        /// <summary>
        /// Horizontal offset added to iX to form Xplace, the x used for drawing and for the
        /// bounding box.
        /// </summary>
        private int iZ;
        public int iSpeed = 1;
        /// <summary>
        /// Pulse value that drives tint and scale in Draw; it runs from 20 up to 260 and back.
        /// </summary>
        private int MenuBarAlpha = 20;
        public bool SideScroll = false;
        private int Xplace;

        /// <summary>
        /// Starts inactive at the origin, so nothing is drawn or moved until Fire or FireFuschia is
        /// called.
        /// </summary>
        public EnemyBulletPink()
        {
            this.iX = 0;
            this.iY = 0;
            this.Xplace = this.iX + this.iZ;
            this.bActive = false;
            this.ChangingAngle = false;
        }

        /// <summary>
        /// Draws three sprites at (Xplace, iY), each centred on the texture midpoint: two tinted
        /// halos turned in opposite directions by fRotation degrees and sized by the pulse, plus a
        /// GhostWhite core. With MenuBarAlpha at 260, the outer halo scales to 1.5 + 260/1500,
        /// about 1.67.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Texture2D t2dTexture)
        {
            if (this.bActive)
            {
                // The outer layer's alpha is MenuBarAlpha/3, at most 86, so this halo stays
                // translucent, and its core is slightly smaller at 0.9.
                if (this.IsFuschia)
                {
                    spriteBatch.Draw(t2dTexture, new Vector2((float) this.MovingX, (float) this.Y), new Rectangle?(new Rectangle(0, 0, t2dTexture.Width, t2dTexture.Height)), new Color((int) (this.MenuBarAlpha / 2), 50, 0x7f, (int) (this.MenuBarAlpha / 3)), MathHelper.ToRadians(this.fRotation), new Vector2((float) (t2dTexture.Width / 2), (float) (t2dTexture.Height / 2)), 1.5f + (this.MenuBarAlpha / 1500f), SpriteEffects.None, 0f);
                    spriteBatch.Draw(t2dTexture, new Vector2((float) this.MovingX, (float) this.Y), new Rectangle?(new Rectangle(0, 0, t2dTexture.Width, t2dTexture.Height)), new Color(120 + (this.MenuBarAlpha / 2), (int) (this.MenuBarAlpha / 3), (int) (this.MenuBarAlpha / 2), 0xff), MathHelper.ToRadians(-this.fRotation), new Vector2((float) (t2dTexture.Width / 2), (float) (t2dTexture.Height / 2)), 1.4f + (this.MenuBarAlpha / 1000f), SpriteEffects.None, 0f);
                    spriteBatch.Draw(t2dTexture, new Vector2((float) this.MovingX, (float) this.Y), new Rectangle?(new Rectangle(0, 0, t2dTexture.Width, t2dTexture.Height)), Color.GhostWhite, MathHelper.ToRadians(this.fRotation), new Vector2((float) (t2dTexture.Width / 2), (float) (t2dTexture.Height / 2)), 0.9f, SpriteEffects.None, 0f);
                }
                else
                {
                    // Opaque red-based halo, a larger second halo on a 1.6 base, and a full-size
                    // core.
                    spriteBatch.Draw(t2dTexture, new Vector2((float) this.MovingX, (float) this.Y), new Rectangle?(new Rectangle(0, 0, t2dTexture.Width, t2dTexture.Height)), new Color(0xff, 50, (int) (this.MenuBarAlpha / 2), 0xff), MathHelper.ToRadians(this.fRotation), new Vector2((float) (t2dTexture.Width / 2), (float) (t2dTexture.Height / 2)), 1.5f + (this.MenuBarAlpha / 1500f), SpriteEffects.None, 0f);
                    spriteBatch.Draw(t2dTexture, new Vector2((float) this.MovingX, (float) this.Y), new Rectangle?(new Rectangle(0, 0, t2dTexture.Width, t2dTexture.Height)), new Color(120 + (this.MenuBarAlpha / 2), (int) (this.MenuBarAlpha / 3), (int) (this.MenuBarAlpha / 2), 0xff), MathHelper.ToRadians(-this.fRotation), new Vector2((float) (t2dTexture.Width / 2), (float) (t2dTexture.Height / 2)), 1.6f + (this.MenuBarAlpha / 1000f), SpriteEffects.None, 0f);
                    spriteBatch.Draw(t2dTexture, new Vector2((float) this.MovingX, (float) this.Y), new Rectangle?(new Rectangle(0, 0, t2dTexture.Width, t2dTexture.Height)), Color.GhostWhite, MathHelper.ToRadians(this.fRotation), new Vector2((float) (t2dTexture.Width / 2), (float) (t2dTexture.Height / 2)), 1f, SpriteEffects.None, 0f);
                }
            }
        }

        /// <summary>
        /// Restarts this instance at (X, Y). IsBoss marks Angle as degrees, converted here;
        /// otherwise Angle is already in radians. Pulse and curve state are reset so a reused
        /// instance behaves like a new one.
        /// </summary>
        public void Fire(int X, int Y, float Angle, bool ChangeAngle, bool IsBoss, GameManager gameManager)
        {
            this.iX = X;
            this.iY = Y;
            // Provisional; the boss check at the end sets the final speed.
            this.iSpeed = 6;
            this.Xplace = this.iX + this.iZ;
            if (IsBoss)
            {
                this.fAngle = MathHelper.ToRadians(Angle);
            }
            else
            {
                this.fAngle = Angle;
            }
            this.bActive = true;
            this.ChangingAngle = ChangeAngle;
            this.AngleSens = 0.01f;
            this.MenuBarAlpha = 20;
            this.iMenuBarSens = 1;
            this.IsFuschia = false;
            // Speed is 4 while WorldBoss or miniboss is active, else 6; Update also drifts any
            // bullet slower than 6 by EnemyTimerUnit.
            if (gameManager.WorldBoss.IsActive || gameManager.miniboss.IsActive)
            {
                this.iSpeed = 4;
            }
            else
            {
                this.iSpeed = 6;
            }
        }

        /// <summary>
        /// Same setup as Fire, except that IsFuschia is set so Draw uses the translucent palette.
        /// </summary>
        public void FireFuschia(int X, int Y, float Angle, bool ChangeAngle, bool IsBoss, GameManager gameManager)
        {
            this.iX = X;
            this.iY = Y;
            this.iSpeed = 6;
            this.Xplace = this.iX + this.iZ;
            if (IsBoss)
            {
                this.fAngle = MathHelper.ToRadians(Angle);
            }
            else
            {
                this.fAngle = Angle;
            }
            this.bActive = true;
            this.ChangingAngle = ChangeAngle;
            this.AngleSens = 0.01f;
            this.MenuBarAlpha = 20;
            this.iMenuBarSens = 1;
            this.IsFuschia = true;
            if (gameManager.WorldBoss.IsActive || gameManager.miniboss.IsActive)
            {
                this.iSpeed = 4;
            }
            else
            {
                this.iSpeed = 6;
            }
        }

        /// <summary>
        /// Increments fAngle and, below 2880, overwrites iX and iY (rather than adding to them)
        /// with the point at radius iSpeed and angle fAngle/8 radians; at 2880 it only resets
        /// fAngle to 0. Example: with speed 6, fAngle 0 becomes 1, giving iX = (int)(cos 0.125 × 6)
        /// = 5 and iY = (int)(sin 0.125 × 6) = 0.
        /// </summary>
        protected void Rotate()
        {
            this.fAngle++;
            if (this.fAngle < 2880f)
            {
                this.iX = (int) (Math.Cos((double) (this.fAngle / 8f)) * this.iSpeed);
                this.iY = (int) (Math.Sin((double) (this.fAngle / 8f)) * this.iSpeed);
            }
            else
            {
                this.fAngle = 0f;
            }
        }

        public void Update(GameTime gameTime, int EnemyTimerUnit)
        {
            // Taken before this call's move, so Xplace and the horizontal bounds test trail iX by
            // one step.
            this.Xplace = this.iX + this.iZ;
            if (this.bActive)
            {
                // From 20 the pulse climbs by 10; at 250 it is still under 255, so it reaches 260,
                // where the test reverses it back down to 20.
                if (this.MenuBarAlpha <= 20)
                {
                    this.iMenuBarSens = 10;
                }
                else if (this.MenuBarAlpha >= 0xff)
                {
                    this.iMenuBarSens = -10;
                }
                this.MenuBarAlpha += this.iMenuBarSens;
                this.fElapsed += (float) gameTime.ElapsedGameTime.TotalSeconds;
                // Spin in degrees, 30 per call, wrapped to 0 below once it reaches 360.
                this.fRotation += 30f;
                // Resetting fElapsed to 0 drops any time beyond the interval instead of carrying
                // it into the next step.
                if (this.fElapsed > this.fUpdateInterval)
                {
                    this.fElapsed = 0f;
                    // The cast truncates toward zero: speed 6 at 45 degrees adds (int)4.24 = 4 on
                    // each axis.
                    this.iX += (int) (Math.Cos((double) this.fAngle) * this.iSpeed);
                    // Slower bullets, the boss case set by Fire, also move down by EnemyTimerUnit
                    // on each step.
                    if (this.iSpeed < 6)
                    {
                        this.iY += EnemyTimerUnit + ((int) (Math.Sin((double) this.fAngle) * this.iSpeed));
                    }
                    else
                    {
                        this.iY += (int) (Math.Sin((double) this.fAngle) * this.iSpeed);
                    }
                    // A constant turn per step bends the straight path into an arc or spiral.
                    if (this.ChangingAngle)
                    {
                        this.fAngle += this.AngleSens;
                    }
                }
                if (this.fRotation >= 360f)
                {
                    this.fRotation = 0f;
                }
                // The bullet leaves play when iY is outside 0..720 or Xplace is outside 0..1280;
                // the edges themselves still count as in play.
                if (this.iY > this.GameHeight)
                {
                    this.bActive = false;
                }
                else if (this.iY < 0)
                {
                    this.bActive = false;
                }
                else if (this.Xplace < 0)
                {
                    this.bActive = false;
                }
                else if (this.Xplace > this.GameWidth)
                {
                    this.bActive = false;
                }
            }
        }

        /// <summary>
        /// 8 by 8 box centred on (Xplace, iY).
        /// </summary>
        public Rectangle BoundingBox
        {
            get
            {
                return new Rectangle(this.Xplace - 4, this.iY - 4, 8, 8);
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

        /// <summary>
        /// A value set here is replaced at the next Update, which rebuilds Xplace from iX and Z.
        /// </summary>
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

        public bool IsRotating
        {
            get
            {
                return this.bRotate;
            }
            set
            {
                this.bRotate = value;
            }
        }

        public int Speed
        {
            get
            {
                return this.iSpeed;
            }
            set
            {
                this.iSpeed = value;
            }
        }
    }
}

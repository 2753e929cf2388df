/*
 * Models one reusable enemy projectile. A Fire or FireViolet call places it, sets its motion mode
 * and colour, and restarts its glow pulse. Update then moves it once per elapsed interval and
 * switches it off when it leaves the 1280 by 720 area, and Draw renders it while it is active.
 * Modes 1 to 4 move straight down, up, left or right on screen, and mode 5 moves along
 * spotlightAngle, the aim toward the target worked out at firing. Width and Height are static and
 * are written by every Draw, so every bullet's BoundingBox uses the size of the last drawn
 * texture, and that size is zero before any Draw.
 */
namespace Overdriven
{
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;

    public class EnemyBulletGreen
    {
        private const float SpotlightTurnSpeed = 1f;
        private int iX;

        private int iY;

        /// <summary>
        /// Horizontal offset added to iX to form Xplace. It starts at 0 and changes only through
        /// the Z property.
        /// </summary>
        private int iZ;

        private int iDestX;

        private int iDestY;

        public static int Width;

        public static int Height;

        private bool bActive;

        private bool bRotate;

        private float fRotation;

        private float fElapsed;

        private static Random rndGen = new Random();

        /// <summary>
        /// Screen X used for drawing, the bounds tests and BoundingBox. It holds iX + iZ as of the
        /// constructor, the last Fire or the start of Update, so setting X or Z alone does not move
        /// the bullet until one of those runs.
        /// </summary>
        private int Xplace;

        /// <summary>
        /// Glow pulse value that Update steps by iMenuBarSens. From 250 it still adds 10 to reach
        /// 260, then turns to -10, and at 20 it turns back to +10, so it swings between 20 and 260.
        /// </summary>
        private int MenuBarAlpha = 20;

        public bool SideScroll;

        public bool Focusing;

        public bool IsViolet;

        private int iMenuBarSens = 1;
        /// <summary>
        /// Aim direction in radians, where 0 points along +X and the angle grows toward +Y. The
        /// Fire methods replace it with the direction to the target, and mode 5 moves along it.
        /// </summary>
        public float spotlightAngle = 90f;

        /// <summary>
        /// Returns currentAngle moved toward the direction from position to faceThis by at most
        /// turnSpeed radians, wrapped into -pi..pi. The gap is wrapped first so the turn takes the
        /// short way: from 3 rad toward -3 rad the raw gap is -6, which wraps to about 0.28.
        /// </summary>
        private static float TurnToFace(Vector2 position, Vector2 faceThis,
        float currentAngle, float turnSpeed)
        {
            float x = faceThis.X - position.X;
            float y = faceThis.Y - position.Y;

            float requiredAngle = (float)Math.Atan2(y, x);

            float angleTheta = WrapAngle(requiredAngle - currentAngle);

            angleTheta = MathHelper.Clamp(angleTheta, -turnSpeed, turnSpeed);

            return WrapAngle(currentAngle + angleTheta);
        }

        /// <summary>
        /// Brings an angle into -pi..pi by adding or subtracting full turns, so 4 rad becomes about
        /// -2.28. Angles already in range come back unchanged.
        /// </summary>
        private static float WrapAngle(float radians)
        {
            while (radians < -MathHelper.Pi)
            {
                radians += MathHelper.TwoPi;
            }

            while (radians > MathHelper.Pi)
            {
                radians -= MathHelper.TwoPi;
            }

            return radians;
        }

        /// <summary>
        /// Motion mode read by Update and BoundingBox: 1 down, 2 up, 3 left, 4 right, 5 along
        /// spotlightAngle. Any other value leaves the position unchanged, but the bounds checks
        /// still run.
        /// </summary>
        private int BulletTrajectoire = 1;

        private int GameWidth = 1280;
        private int GameHeight = 720;

        /// <summary>
        /// Minimum seconds between movement steps. One frame at 60 updates per second lasts about
        /// 0.0167 s, so at that rate the bullet steps on every Update.
        /// </summary>
        private float fUpdateInterval = 0.001f;

        /// <summary>
        /// Straight modes move iSpeed * 3 / 4 pixels per step in integer math, which is 13 at the
        /// default 18. Mode 5 moves Speed / 3 along the aim, which is 6 at 18.
        /// </summary>
        public int iSpeed = 18;

        public float iScale = 1f;

        public Color Tint = Color.Green;

        #region Properties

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

        public int Z
        {
            get { return iZ; }
            set { iZ = value; }
        }

        public int MovingX
        {
            get { return Xplace; }
            set { Xplace = value; }
        }

        public bool IsActive
        {
            get { return bActive; }
            set { bActive = value; }
        }

        public bool IsRotating
        {
            get { return bRotate; }
            set { bRotate = value; }
        }

        public int Speed
        {
            get { return iSpeed; }
            set { iSpeed = value; }
        }

        /// <summary>
        /// Hit box two thirds the sprite size, centred on (MovingX, Y). With a 12 by 40 texture at
        /// scale 1, mode 1 gives (X-4, Y-13, 8, 26). Modes 3 and 4 swap width and height, and any
        /// other mode uses a square based on the width. iScale is truncated to int before it
        /// multiplies, so 1.5 acts as 1 and 0.5 as 0.
        /// </summary>
        public Rectangle BoundingBox
        {
            get
            {
                if (BulletTrajectoire == 1)
                {
                    return new Rectangle(MovingX - (Width / 3) * (int)iScale, Y - (Height / 3) * (int)iScale, (Width * 2 / 3) * (int)iScale, (Height * 2 / 3) * (int)iScale);
                }
                else if (BulletTrajectoire == 2)
                {
                    return new Rectangle(MovingX - (Width / 3) * (int)iScale, Y - (Height / 3) * (int)iScale, (Width * 2 / 3) * (int)iScale, (Height * 2 / 3) * (int)iScale);
                }
                else if (BulletTrajectoire == 3)
                {
                    return new Rectangle(MovingX - (Height / 3) * (int)iScale, Y - (Width / 3) * (int)iScale, (Height * 2 / 3) * (int)iScale, (Width * 2 / 3) * (int)iScale);
                }
                else if (BulletTrajectoire == 4)
                {
                    return new Rectangle(MovingX - (Height / 3) * (int)iScale, Y - (Width / 3) * (int)iScale, (Height * 2 / 3) * (int)iScale, (Width * 2 / 3) * (int)iScale);
                }
                else
                {
                    return new Rectangle(MovingX - (Width / 3) * (int)iScale, Y - (Width / 3) * (int)iScale, (Width * 2 / 3) * (int)iScale, (Width * 2 / 3) * (int)iScale);
                }
            }
        }

        #endregion Properties

        #region Constructors and Destructors

        /// <summary>
        /// Starts inactive at the origin. iZ is still 0 here, so Xplace also starts at 0.
        /// </summary>
        public EnemyBulletGreen()
        {
            this.iX = 0;
            this.iY = 0;
            Xplace = iX + iZ;
            this.bActive = false;

            Focusing = false;
        }

        #endregion Constructors and Destructors

        #region Methods

        /// <summary>
        /// Fires in straight-down mode 1 with the green tint and a restarted pulse. The destination
        /// is stored but spotlightAngle is not changed, and Update sets fRotation to 0 on its first
        /// step.
        /// </summary>
        public void Fire(int X, int Y, int DestX, int DestY, int Scale)
        {
            this.iX = X;
            this.iY = Y;
            Xplace = iX + iZ;
            this.iDestX = DestX;
            this.iDestY = DestY;
            this.bActive = true;
            this.iScale = Scale;
            BulletTrajectoire = 1;
            Focusing = false;
            IsViolet = false;
            MenuBarAlpha = 20;
            iMenuBarSens = 1;
            Tint = Color.Green;
        }

        /// <summary>
        /// Fires in the given mode, optionally focused. fRotation is the sprite angle in degrees
        /// for modes 1 to 4; any other mode keeps the previous value.
        /// </summary>
        public void Fire(int X, int Y, int DestX, int DestY, int Scale, int Trajectoire, bool Focus)
        {
            this.iX = X;
            this.iY = Y;
            Xplace = iX + iZ;
            this.iDestX = DestX;
            this.iDestY = DestY;
            this.bActive = true;
            Focusing = Focus;
            IsViolet = false;
            iScale = Scale;
            BulletTrajectoire = Trajectoire;

            if (BulletTrajectoire == 1)
            {
                fRotation = 0;
            }
            else if (BulletTrajectoire == 2)
            {
                fRotation = 180;
            }
            else if (BulletTrajectoire == 3)
            {
                fRotation = -90;
            }
            else if (BulletTrajectoire == 4)
            {
                fRotation = 90;
            }

            // A turn of up to pi radians from the previous spotlightAngle, so the aim always
            // reaches the target.
            spotlightAngle = TurnToFace(new Vector2(X, Y), new Vector2(DestX, DestY), spotlightAngle, MathHelper.Pi);
            // For the straight modes the aim is then offset by the same quarter or half turn as
            // the sprite. For example, mode 4 with the target straight below gives pi/2 plus 90
            // degrees, which is pi and stays pi after wrapping.
            if (BulletTrajectoire >= 1 && BulletTrajectoire <= 4)
            {
                spotlightAngle = WrapAngle(spotlightAngle + MathHelper.ToRadians(fRotation));
            }

            // Restarts the glow pulse from its low point with an upward step.
            MenuBarAlpha = 20;
            iMenuBarSens = 1;
            Tint = Color.Green;
        }

        /// <summary>
        /// Same setup as the seven-argument Fire, but purple, with IsViolet set and spotlightAngle
        /// left as the plain aim at the target. fRotation is not touched here; Update sets it on
        /// the next step in modes 1 to 4.
        /// </summary>
        public void FireViolet(int X, int Y, int DestX, int DestY, int Scale, int Trajectoire, bool Focus)
        {
            this.iX = X;
            this.iY = Y;
            Xplace = iX + iZ;
            this.iDestX = DestX;
            this.iDestY = DestY;
            this.bActive = true;
            Focusing = Focus;
            IsViolet = true;

            iScale = Scale;

            spotlightAngle = TurnToFace(new Vector2(X, Y), new Vector2(DestX, DestY), spotlightAngle, MathHelper.Pi);

            BulletTrajectoire = Trajectoire;
            MenuBarAlpha = 20;
            iMenuBarSens = 1;
            Tint = Color.Purple;
        }

        public void Update(GameTime gameTime)
        {
            // Xplace is rebuilt before the move, so the horizontal bounds test below uses the
            // position from the start of this call, while the vertical test uses the moved iY.
            this.Xplace = iX + iZ;

            if (this.bActive == true)
            {
                if (MenuBarAlpha <= 20)
                {
                    iMenuBarSens = 10;
                }
                else if (MenuBarAlpha >= 255)
                {
                    iMenuBarSens = -10;
                }

                MenuBarAlpha = MenuBarAlpha + iMenuBarSens;

                // Time only builds up while the bullet is active, and it is reset to 0 after each
                // step, dropping any remainder.
                fElapsed += (float)gameTime.ElapsedGameTime.TotalSeconds;

                if (this.fElapsed > fUpdateInterval)
                {
                    this.fElapsed = 0;

                    if (BulletTrajectoire == 1)
                    {
                        // Screen Y grows downward, so mode 1 moves down. With iSpeed 18 the step
                        // is 54 / 4 = 13 pixels.
                        this.iY = this.iY + (iSpeed * 3 / 4);
                        fRotation = 0;
                    }
                    else if (BulletTrajectoire == 2)
                    {
                        this.iY = this.iY - (iSpeed * 3 / 4);
                        fRotation = 180;
                    }
                    else if (BulletTrajectoire == 3)
                    {
                        this.iX = this.iX - (iSpeed * 3 / 4);
                        fRotation = -90;
                    }
                    else if (BulletTrajectoire == 4)
                    {
                        this.iX = this.iX + (iSpeed * 3 / 4);
                        fRotation = 90;
                    }
                    else if (BulletTrajectoire == 5)
                    {
                        // Mode 5 steps through the X and Y properties. The product is computed in
                        // double and then truncated, so at angle 0 with Speed 18 X gains 6 and Y
                        // gains 0, and at pi/4 both gain 4.
                        X = X + (int)(Math.Cos(spotlightAngle) * Speed / 3);
                        Y = Y + (int)(Math.Sin(spotlightAngle) * Speed / 3);
                    }
                }

                // Leaving 0..720 vertically or 0..1280 horizontally ends the shot. A position
                // exactly on an edge stays active.
                if (iY > GameHeight)
                {
                    bActive = false;
                }
                else if (iY < 0)
                {
                    bActive = false;
                }
                else if (Xplace < 0)
                {
                    bActive = false;
                }
                else if (Xplace > GameWidth)
                {
                    bActive = false;
                }
            }
        }

        /// <summary>
        /// Writes the texture size into the shared Width and Height on every call, even when
        /// inactive. The bullet is drawn from the texture's 12 by 40 top-left region, rotated about
        /// its centre (6, 20).
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Texture2D t2dTexture)
        {
            Width = t2dTexture.Width;
            Height = t2dTexture.Height;

            if (this.bActive == true)
            {
                // Focused shots draw three layers along the aim: a yellow glow whose colour and
                // alpha follow MenuBarAlpha, the tinted body at double scale, and a white core.
                // Subtracting 90 degrees lays the tall sprite along spotlightAngle, and the glow
                // scale grows by up to 260/400 = 0.65 at the peak of the pulse.
                if (Focusing)
                {
                    spriteBatch.Draw(t2dTexture, new Vector2(Xplace, iY), new Rectangle(0, 0, 12, 40), new Color(MenuBarAlpha, MenuBarAlpha, 0, MenuBarAlpha), this.spotlightAngle - MathHelper.ToRadians(90)
                        , new Vector2(6, 20), iScale * 1.5f + MenuBarAlpha / 400f, SpriteEffects.None, 0f);

                    spriteBatch.Draw(t2dTexture, new Vector2(Xplace, iY), new Rectangle(0, 0, 12, 40), Tint, this.spotlightAngle - MathHelper.ToRadians(90)
                        , new Vector2(6, 20), iScale * 2f + MenuBarAlpha / 400f, SpriteEffects.None, 0f);

                    spriteBatch.Draw(t2dTexture, new Vector2(Xplace, iY), new Rectangle(0, 0, 12, 40), Color.GhostWhite, this.spotlightAngle - MathHelper.ToRadians(90)
                        , new Vector2(6, 20), iScale + MenuBarAlpha / 800f, SpriteEffects.None, 0f);
                }
                else
                {
                    // Unfocused shots use fRotation in degrees, with a tinted halo at double scale
                    // that grows by up to 260/500 = 0.52, and a white core at base scale.
                    spriteBatch.Draw(t2dTexture, new Vector2(Xplace, iY), new Rectangle(0, 0, 12, 40), Tint, MathHelper.ToRadians(fRotation)
                        , new Vector2(6, 20), iScale * 2f + MenuBarAlpha / 500f, SpriteEffects.None, 0f);

                    spriteBatch.Draw(t2dTexture, new Vector2(Xplace, iY), new Rectangle(0, 0, 12, 40), Color.GhostWhite, MathHelper.ToRadians(fRotation)
                        , new Vector2(6, 20), iScale, SpriteEffects.None, 0f);
                }
            }
        }

        #endregion Methods
    }
}

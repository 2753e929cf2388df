/*
 * Models an enemy bullet that Fire aims at a target point or FireMulti sends along a fixed
 * velocity; Update then advances and deactivates it, and Draw renders it as two counter-rotating
 * sprites. The horizontal position is kept in X, while MovingX, recomputed as X + Z, is the
 * on-screen value used for bounds, hit box and drawing. The Focusing flag chosen at fire time
 * decides which movement rule Update applies. Update also cycles a pulse value and a spin angle
 * that Draw turns into colour, transparency and scale.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Overdriven
{
    public class EnemyBulletBlue
    {
        /// <summary>
        /// X and Y are the logical position; Z is a horizontal offset added to X to give MovingX,
        /// and it is only read here, so the caller sets it.
        /// </summary>
        public int X, Y, Z, MovingX;
        public bool IsActive;
        public bool IsRotating = false;
        public bool SideScroll;
        private float angle;
        static Random rndGen = new Random();
        private int AlphaMove = 255;
        public bool Focusing;
        private int xSpeed = 0;
        /// <summary>
        /// MenuBarAlpha bounces between 20 and 260 in steps of 15, driving the green channel and
        /// the pulsing scale in Draw; iMenuBarSens is the current step.
        /// </summary>
        private int MenuBarAlpha = 20; private int iMenuBarSens =1;
        public int Speed = 4;
        private float fElapsed;
        private const float SpotlightTurnSpeed = 1;
        /// <summary>
        /// Minimum seconds between steps on the fixed-velocity path; fElapsed is zeroed on each
        /// step, so at most one step happens per Update.
        /// </summary>
        private float fUpdateInterval = 0.005f;
        private float fRotation;
        private int RedPercent = 0;
        /// <summary>
        /// Heading in radians used by the aimed path; Fire overwrites it with the angle toward the
        /// target before Update reads it.
        /// </summary>
        public float spotlightAngle = 90;

        /// <summary>
        /// Overwrites X and Y with a point on a circle of radius Speed, using angle / 8 as radians;
        /// with Speed 4 and angle 1, X = (int)(4 * cos 0.125) = 3 and Y = (int)(4 * sin 0.125) = 0.
        /// At 2880 the angle wraps to 0 and that call leaves X and Y unchanged.
        /// </summary>
        public void Rotate()
        {
            this.angle += 1.0f;
            if (this.angle < 360 * 8)
            {
                this.X = (int)(Math.Cos(this.angle / 8) * this.Speed);
                this.Y = (int)(Math.Sin(this.angle / 8) * this.Speed);
            }
            else
            {
                this.angle = 0;
            }
        }

        public void Reset()
        {
            // Restores the default speed and clears the aimed flag so a reused bullet starts from
            // defaults; spotlightAngle is kept, but Fire recomputes it.
            Speed = 4; xSpeed = 0;
            IsActive = false;
            this.Focusing = false;
        }

        public Rectangle BoundingBox
        {
            // 16 by 16 box centred on the drawn position MovingX, Y.
            get { return new Rectangle(MovingX - 8, Y - 8, 16, 16); }
        }

        public EnemyBulletBlue()
        {
            X = 0;
            Y = 0;
            MovingX = X + Z;
            IsActive = false;
        }

        /// <summary>
        /// Turns currentAngle toward the direction from position to faceThis by at most turnSpeed
        /// radians, the shorter way round; from 0 toward a target straight below (dx 0, dy 10),
        /// theta is pi/2, and a turnSpeed of 0.1 returns 0.1.
        /// </summary>
        static float TurnToFace(Vector2 position, Vector2 faceThis,
    float currentAngle, float turnSpeed)
        {
            // first, figure out the offsets to the target
            float dx = faceThis.X - position.X;
            float dy = faceThis.Y - position.Y;
            // next, get theta
            float theta = (float)Math.Atan2(dy, dx);
            // next, get the shortest distance from where we are (currentAngle)
            // to where we want to be (theta)
            float difference = WrapAngle(theta - currentAngle);

            // the most we can move this frame is by adding or subtracting
            // turnSpeed, so make that the limit for the turn.
            difference = MathHelper.Clamp(difference, -turnSpeed, turnSpeed);
            return WrapAngle(currentAngle + difference);
        }

        /// <summary>
        /// Moves an angle into -pi..pi by whole turns; 4 becomes 4 - 2pi, about -2.28.
        /// </summary>
        static float WrapAngle(float radians)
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

        public void Fire(int x, int y, int InputDestX, int InputDestY)
        {
            this.X = x;
            this.Y = y;
            this.Speed = 4; xSpeed = 0;
            // MovingX is refreshed before aiming so the angle is measured from the drawn position
            // with the current Z.
            MovingX = X + Z;
            this.IsActive = true;
            Focusing = true;
            // One turn step of up to pi radians is applied, starting from the previous
            // spotlightAngle, so a single Fire points straight at the target.
            spotlightAngle = TurnToFace(new Vector2(MovingX,Y), new Vector2(InputDestX,InputDestY), this.spotlightAngle,MathHelper.Pi);
            // The pulse restarts at its lowest value for each new shot.
            MenuBarAlpha = 20; iMenuBarSens = 1;
        }

        public void FireMulti(int x, int y, int XSpeed,int ySpeed)
        {
            this.X = x;
            this.Y = y;
            MovingX = X + Z;
            // ySpeed becomes the vertical step and XSpeed the horizontal one; Focusing false
            // selects the fixed-velocity path in Update.
            this.Speed = ySpeed; xSpeed = XSpeed;
            this.IsActive = true;
            Focusing = false;
            MenuBarAlpha = 20; iMenuBarSens = 1;
        }

        public void Update(GameTime gameTime, int EnemyTimerUnit)
        {
            // Computed before this frame's move, so the bounds test below and BoundingBox use the
            // pre-move X until the next Update.
            MovingX = X+Z;
            if (IsActive == true)
            {
                if (MenuBarAlpha <= 20)
                {
                    iMenuBarSens = 15;
                }
                else
                {
                    if (MenuBarAlpha >= 255)
                    {
                        iMenuBarSens = -15;
                    }
                }
                MenuBarAlpha += iMenuBarSens;

                fElapsed += (float)gameTime.ElapsedGameTime.TotalSeconds;

                // Aimed bullets follow spotlightAngle every frame, ignoring the interval and
                // EnemyTimerUnit; the others take timed steps.
                if (!Focusing)
                {
                    if (fElapsed > fUpdateInterval)
                    {
                        fElapsed = 0;
                        // EnemyTimerUnit is added to each step, but when Speed equals
                        // -EnemyTimerUnit the sum would be zero, so the bullet moves by the unit
                        // alone: Speed -3 with unit 3 steps 3 rather than 0.
                        if (Speed != -EnemyTimerUnit)
                        {
                            Y += Speed + EnemyTimerUnit;
                        }
                        else
                        {
                            Y += EnemyTimerUnit;
                        }
                        // Half the unit uses integer division, so a unit of 3 adds 1.
                        this.X += xSpeed + EnemyTimerUnit / 2;
                    }
                }
                else {
                    //Glissement sur le Lasing
                    X += (int)(Math.Cos(this.spotlightAngle) * this.Speed);
                    // Each component is truncated separately; with Speed 4 and heading 0.2
                    // radians, X moves 3 and Y moves 0, since 4 * sin 0.2 is about 0.79.
                    Y += (int)(Math.Sin(this.spotlightAngle) * this.Speed);
                }

                // Y outside -512..1024 or MovingX outside -512..1792 ends the bullet.
                if (Y > 1024)
                {
                    this.IsActive = false;
                }
                else if (Y < - 512)
                {
                    this.IsActive = false;
                }
                else if (MovingX < -512)
                {
                    IsActive = false;
                }
                else if (MovingX > 1792)
                {
                    this.IsActive = false;
                }

                // The spin angle in degrees climbs 60 per Update up to 420 and then drops to 0;
                // transparency falls and RedPercent rises with it, so at 300 AlphaMove is 195.
                if (fRotation <= 360)
                {
                    fRotation += 60;
                }
                else
                {
                    fRotation = 0;
                }
                AlphaMove = 255 - (int)fRotation / 5;
                RedPercent = (int)fRotation / 5;
            }
        }

        /// <summary>
        /// Two sprites centred on MovingX, Y spin in opposite directions: a blue one tinted by the
        /// pulse and AlphaMove at scale 1.6 to about 1.93, and a GhostWhite one at scale 1 to about
        /// 1.24.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Texture2D t2dTexture)
        {
            if (IsActive == true)
            {
                
                    spriteBatch.Draw(t2dTexture, new Vector2(MovingX, Y), new Rectangle(0, 0, t2dTexture.Width, t2dTexture.Height),
                       new Color(0,MenuBarAlpha, 255, AlphaMove), MathHelper.ToRadians(-fRotation), new Vector2(t2dTexture.Width / 2, t2dTexture.Height / 2),
                       1.6f+(MenuBarAlpha/800f), SpriteEffects.None, 0f);

                    spriteBatch.Draw(t2dTexture, new Vector2(MovingX, Y), new Rectangle(0, 0, t2dTexture.Width, t2dTexture.Height),
                       Color.GhostWhite, MathHelper.ToRadians(fRotation), new Vector2(t2dTexture.Width / 2, t2dTexture.Height / 2),
                       1f+(MenuBarAlpha/1100f), SpriteEffects.None, 0f);
                
            }
        }
    }
}

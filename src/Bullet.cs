/*
 * Models one player projectile that moves itself each update in one of four ways, chosen from its
 * flags and the player's overdrive state: a diagonal wave shot, an overdriven shot, a normal
 * upward shot, or a homing "headhunter" shot that steps toward a chosen point. The Fire,
 * FireCapsuleBullet and FireWavesBullet methods place the bullet, pick its texture and scale, and
 * set the mode flags that Update branches on. Update also copies the current texture's size into
 * Width and Height, which BoundingBox, GetSourceRect and Draw read, so Update must run before
 * these give a non-empty size. Leaving the 1280×720 area, reaching the target, or running out of
 * headhunter lifetime deactivates the bullet.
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
    public class Bullet
    {
        private static Random rndGen = new Random();

        #region Private Variables
        private int iX;
        private int iY;
        private int Height;
        private int Width;
        /// <summary>
        /// Headhunter update budget. It drops by one per Update and triggers Reset at zero, so a
        /// headhunter lasts at most 30 updates.
        /// </summary>
        private int HeadHunterLifeTime = 30;

        private float fScale;
        private int GameWidth = 1280;
        private int GameHeight = 720;

        public bool HeadHunter;

        public int InputDestX;
        public int InputDestY;

        public bool Waves;
        public int Side = 1;

        private bool bActive;

        /// <summary>
        /// Heading kept by TurnToFace. It is passed back in each update, so the turn builds up
        /// gradually.
        /// </summary>
        private float spotlightAngle = 90;
        /// <summary>
        /// Largest turn per update, in radians, since it is compared with an Atan2 result. 1.0 is
        /// about 57 degrees.
        /// </summary>
        private const float SpotlightTurnSpeed = 1.00f;

        private int iFacing;
        private int iCapsule;
        private float fRotation;

        public int iSpeed;

        private int iDirection = 1;

        private int iCurrentFrame;
        private int iFrameCount = 1;

        public bool SideScroll;
        private bool bAnimating;
        private bool bRotating;

        private bool bChangeDirection;
        private bool bCenterFire;
        public bool CapsuleBullets;

        private Color cTinting = Color.White;

        private Texture2D texture1;
        private Texture2D t2dMissile;
        private Texture2D t2dWaves;
        private Texture2D t2dFireBullet;

        #endregion

        #region Public Properties

        public int X
        {
            get
            {
                return iX;
            }

            set
            {
                iX = value;
            }
        }

        public int Y
        {
            get
            {
                return iY;
            }

            set
            {
                iY = value;
            }
        }

        public bool IsActive
        {
            get
            {
                return bActive;
            }

            set
            {
                bActive = value;
            }
        }

        public int Facing
        {
            get
            {
                return iFacing;
            }

            set
            {
                iFacing = value;
            }
        }

        public int Speed
        {
            get
            {
                return iSpeed;
            }

            set
            {
                iSpeed = value;
            }
        }

        public bool ChangeDirection
        {
            get
            {
                return bChangeDirection;
            }

            set
            {
                bChangeDirection = value;
            }
        }

        public float Rotation
        {
            get
            {
                return fRotation;
            }

            set
            {
                fRotation = value;
            }
        }

        public int Frame
        {
            get
            {
                return iCurrentFrame;
            }

            set
            {
                iCurrentFrame = (int)MathHelper.Clamp(value, 0, iFrameCount);
            }
        }

        public bool IsAnimating
        {
            get
            {
                return bAnimating;
            }

            set
            {
                bAnimating = value;
            }
        }

        public int Direction
        {
            get
            {
                return iDirection;
            }

            set
            {
                iDirection = value;
            }
        }

        public bool IsRotating
        {
            get
            {
                return bRotating;
            }

            set
            {
                bRotating = value;
            }
        }

        public Color Tint
        {
            get
            {
                return cTinting;
            }

            set
            {
                cTinting = value;
            }
        }

        /// <summary>
        /// A rectangle of the unscaled texture size centred on (iX, iY). Its size comes from the
        /// last Update, so it is 0×0 before the first one.
        /// </summary>
        public Rectangle BoundingBox
        {
            get
            {
                return new Rectangle(iX - (Width / 2), iY - (Height / 2), Width, Height);
            }
        }

        private static float TurnToFace(Vector2 position, Vector2 faceThis, float currentAngle, float turnSpeed)
        {
            // consider this diagram:
            //         C 
            //        /|
            //      /  | 
            //    /    |Y  
            //  /     A)
            // S--------
            //     X
            // We have the length of the adjacent and opposite sides, and we 
            // want to calculate the angle SC. That angle is important, because
            // if we're at S, and want to face C, we need to know how much to
            // turn.

            float x = faceThis.X - position.X;
            float y = faceThis.Y - position.Y;

            // use advanced trigonometry to calculate the angle.
            float desiredAngle = (float)Math.Atan2(y, x);

            // so now we know where we WANT to be facing, and where we ARE facing...
            // if we weren't constrained by turnSpeed, this would be easy: we'd just 
            // return desiredAngle.
            // instead, we have to calculate how much we WANT to turn, and then make
            // sure that's not more than turnSpeed.

            float difference = WrapAngle(desiredAngle - currentAngle);

            // Limits the turn to ±turnSpeed. For example, a wanted turn of 2.5 rad with speed 1
            // becomes 1.
            difference = MathHelper.Clamp(difference, -turnSpeed, turnSpeed);

            // so, the closest we can get to our target is currentAngle + difference.
            // return that, using WrapAngle again.
            return WrapAngle(currentAngle + difference);
        }

        /// <summary>
        /// Brings an angle into the range −π to π by adding or removing whole turns. For example, 4
        /// rad becomes 4 − 2π ≈ −2.28.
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


        #endregion

        /// <summary>
        /// Loads all three projectile textures once here, so firing only swaps references. The
        /// bullet starts inactive at (0, 0) as a missile.
        /// </summary>
        public Bullet(Game game)
        {
            ContentManager Content = game.Content;
            // Place Entites off camera
            iFacing = 0;
            iX = 0;
            iY = 0;
            bActive = false;
            t2dMissile = Content.Load<Texture2D>("Textures\\Missiles\\PlayerMissile\\Missile");
            t2dWaves = Content.Load<Texture2D>("Textures\\Missiles\\PlayerMissile\\Waves");
            t2dFireBullet = Content.Load<Texture2D>("Textures\\Missiles\\PlayerMissile\\FireBullet");
            texture1 = t2dMissile;
        }

        /// <summary>
        /// Clears the mode flags, deactivates the bullet and restores the full headhunter lifetime.
        /// Texture and scale are left as they are, and the next Fire method sets them.
        /// </summary>
        public void Reset()
        {
            // Place Entites off camera
            iFacing = 0;
            iX = 0;
            iY = 0;
            bActive = false;
            HeadHunter = false;
            HeadHunterLifeTime = 30;
            Waves = false;
            bChangeDirection = false;
            CapsuleBullets = false;
        }

        /// <summary>
        /// Plain missile shot. The whole-number scale becomes fScale, which Update compares with 4
        /// while the player is overdriven.
        /// </summary>
        public void Fire(int X, int Y, int Scale)
        {
            iX = X;
            iY = Y;
            fScale = Scale;
            this.iFacing = iFacing;
            bActive = true;
            texture1 = t2dMissile;
            HeadHunter = false;
            Waves = false;
            bChangeDirection = false;
            CapsuleBullets = false;
        }

        /// <summary>
        /// Fire-bullet shot at scale 1. A is stored in iCapsule and CapsuleBullets is set.
        /// </summary>
        public void FireCapsuleBullet(int X, int Y, int A)
        {
            iX = X;
            iY = Y;
            fScale = Scale;
            this.iFacing = iFacing;
            bActive = true;
            texture1 = t2dFireBullet;
            fScale = 1f;
            iCapsule = A;
            HeadHunter =false;
            Waves = false;
            bChangeDirection = false;
            CapsuleBullets = true;
        }

        /// <summary>
        /// Waves shot. Setting bChangeDirection sends Update into the diagonal branch, and Dir
        /// picks which way it drifts sideways.
        /// </summary>
        public void FireWavesBullet(int X, int Y, int Dir)
        {
            iX = X;
            iY = Y;
            iDirection = Dir;
            this.iFacing = iFacing;
            bActive = true;
            texture1 = t2dWaves;
            fScale = 2f;
            HeadHunter = false;
            Waves = false;
            bChangeDirection = true;
            CapsuleBullets = false;
        }

        public bool CenterFire
        {
            get { return bCenterFire; }
            set { bCenterFire = value; }
        }

        public float Scale
        {
            get { return fScale; }
            set { fScale = value; }
        }

        #region Public Methods

        public Rectangle GetSourceRect()
        {
            return new Rectangle(0, 0, Width, Height);
        }

        /// <summary>
        /// Branch order matters. The wave branch comes first, then the overdrive and normal
        /// branches, which both need HeadHunter false, so the headhunter branch runs whenever the
        /// wave flag is off and HeadHunter is set, whatever the overdrive state.
        /// </summary>
        public void Update(GameTime gameTime, Player player)
        {
            if (bActive)
            {
                Width = texture1.Width;
                Height = texture1.Height;


                if (bChangeDirection)
                {
                    // Moves 60 up per update and sideways by Dir × −30. Dir 1 gives x − 30,
                    // drifting left. Scale is reset from cos(fRotation), so with a rotation of 0
                    // it becomes 1.
                    iSpeed = -60;
                    iY += iSpeed;
                    iX += (int)(iDirection * iSpeed * 0.5);
                    fScale = (float)Math.Cos(fRotation);
                }
                else if (player.IsOverdriven && !HeadHunter)
                {
                    if (SideScroll == false)
                    {
                        // A large overdriven shot (scale 4 or more) moves more slowly and stays
                        // locked to the player's X. Smaller ones just climb 30 per update. In
                        // side-scroll mode neither moves.
                        if (fScale >= 4)
                        {
                            iSpeed = -20;
                            iY += iSpeed;
                            iX = player.X;
                        }
                        else if (fScale < 4)
                        {
                            iSpeed = -30;
                            iY += iSpeed;
                        }
                    }
                }
                else if (player.IsOverdriven == false && HeadHunter == false)
                {
                    iSpeed = -30;
                    if (!bChangeDirection)
                    {
                        iY += iSpeed;
                    }
                    else
                    {
                        iY += iSpeed;
                        iX += (int)(iDirection * iSpeed * 0.5);
                    }
                    if (iX < 0 || iX > GameWidth || iY < 0 || iY > GameHeight)
                    {
                        bActive = false;
                    }
                }
                else if (HeadHunter)
                {
                    // The heading turns toward the target, but the position below moves axis by
                    // axis, independent of that heading.
                    spotlightAngle = TurnToFace(new Vector2(iX,iY), new Vector2(InputDestX, InputDestY), spotlightAngle, SpotlightTurnSpeed);
                    HeadHunterLifeTime--;
                    iSpeed = 30;
                    // Move towards the destination chosen by the player
                    if (InputDestY > iY)
                    {
                        // Math.Min stops the bullet exactly on the target instead of overshooting.
                        // For example, at y 100 with target 115 it moves 15, not 30.
                        iY += Math.Min(iSpeed, InputDestY - iY);
                    }
                    if (InputDestX > iX)
                    {
                        iX += Math.Min(iSpeed, InputDestX - iX);
                    }
                    if (InputDestY < iY)
                    {
                        iY -= Math.Min(iSpeed, iY - InputDestY);
                    }
                    if (InputDestX < iX)
                    {
                        iX -= Math.Min(iSpeed, iX - InputDestX);
                    }

                    // When the headhunter reaches its destination
                    if (iX == InputDestX && iY == InputDestY)
                    {
                        // Reset sets the bullet inactive at (0, 0). That point passes the bounds
                        // check below, because the limits are strict.
                        Reset();
                    }

                    if (HeadHunterLifeTime == 0)
                    {
                        Reset();
                    }
                }

                // Bounds are inclusive, so 0 to 1280 and 0 to 720 stay active, and anything beyond
                // deactivates the bullet.
                if (iX < 0 || iX > GameWidth || iY < 0 || iY > GameHeight)
                {
                    bActive = false;
                }
            }
        }

        /// <summary>
        /// Draws only in top-down mode. Straight shots draw twice at the centre: a tinted copy at
        /// double scale behind an untinted copy at normal scale. Wave shots draw a single tinted,
        /// doubled copy tilted −30° for direction 1 or +30° for −1, and any other direction draws
        /// nothing.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Color ChosenColor)
        {
            if (bActive)
            {
                if (SideScroll == false)
                {
                    if (!bChangeDirection)
                    {
                        spriteBatch.Draw(texture1,
                        new Vector2(iX, iY), GetSourceRect(), ChosenColor,
                            MathHelper.ToRadians(0), new Vector2(Width / 2, Height / 2), fScale * 2, SpriteEffects.None, 0.0f);
                        spriteBatch.Draw(texture1,
                          new Vector2(iX, iY), GetSourceRect(),Color.White,
                              MathHelper.ToRadians(0), new Vector2(Width / 2, Height / 2), fScale, SpriteEffects.None, 0.0f);
                           
                    }
                    else
                    {
                        if (iDirection == 1)
                        {
                            spriteBatch.Draw(texture1,
                        new Vector2(iX, iY), GetSourceRect(), ChosenColor,
                            MathHelper.ToRadians(-30), new Vector2(Width / 2, Height / 2), fScale * 2, SpriteEffects.None, 0.0f);
                        }
                        else if (iDirection == -1)
                        {
                            spriteBatch.Draw(texture1,
                        new Vector2(iX, iY), GetSourceRect(), ChosenColor,
                            MathHelper.ToRadians(30), new Vector2(Width / 2, Height / 2), fScale * 2, SpriteEffects.None, 0.0f);
                        }
                    }
                }
            }
        }

        #endregion

    }
}

/*
 * Models one boss laser shot: Fire places it and marks it active, one of two Update overloads
 * moves it upward each frame, and Draw renders it as two stacked sprites until it leaves the 1280
 * by 720 play area. Reset or leaving the screen clears the active flag, and Update and Draw do
 * nothing while it is clear. ChangeDirection picks between a straight upward path and a diagonal
 * one whose sideways sign comes from Direction. The three-argument Update also keeps a straight
 * beam locked to the given player X, while its diagonal branch speeds the shot up and forces its
 * scale to 2.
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
    public class BossBigLazer
    {
        /// <summary>
        /// Centre position in pixels and the whole-number scale passed to SpriteBatch.Draw;
        /// BoundingBox and the drawn sprite are both centred on iX, iY.
        /// </summary>
        private int iX,iY,iScale;
        private bool bActive;
        private int iFacing;
        private float fRotation;
        static Random rndGen = new Random();

        /// <summary>
        /// Size in pixels of the source sprite region and of the hit box; the hit box does not grow
        /// with iScale.
        /// </summary>
        private int Height = 40;
        private int Width = 20;
        /// <summary>
        /// Vertical step per Update; every Update of an active shot overwrites it with a negative
        /// value before using it, so a value set through Speed is replaced.
        /// </summary>
        public int iSpeed = 0;
        private int iCurrentFrame;
        private bool bAnimating = false;

        /// <summary>
        /// Screen bounds for both Update overloads; the shot deactivates once its centre leaves
        /// 0..1280 horizontally or 0..720 vertically.
        /// </summary>
        private int GameWidth = 1280;
        private int GameHeight = 720;
        /// <summary>
        /// Sign of the sideways drift in the diagonal path and of the drawn tilt; Draw renders the
        /// diagonal sprite only for 1 or -1.
        /// </summary>
        private int iDirection = 1;
        private int iFrameCount = 1;
        private bool bRotating = false;
        private bool bChangeDirection = false;
        private bool bCenterFire = false;

        private Color cTinting = Color.White;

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
        public int Facing
        {
            get { return iFacing; }
            set { iFacing = value; }
        }
        public int Speed
        {
            get { return iSpeed; }
            set { iSpeed = value;}
        }
        public bool ChangeDirection
        {
            get { return bChangeDirection; }
            set { bChangeDirection = value; }
        }
        public float Rotation
        {
            get { return fRotation; }
            set { fRotation = value; }
        }
        public int Frame
        {
            get { return iCurrentFrame; }
            // Clamped to 0..iFrameCount, which is 1, so only frames 0 and 1 can be stored; setting
            // 5 stores 1.
            set { iCurrentFrame = (int)MathHelper.Clamp(value, 0, iFrameCount); }
        }
        public bool IsAnimating
        {
            get { return bAnimating; }
            set { bAnimating = value; }
        }
        public int Direction
        {
            get { return iDirection; }
            set { iDirection = value; }
        }
        public bool IsRotating
        {
            get { return bRotating; }
            set { bRotating = value; }
        }
        public Color Tint
        {
            get { return cTinting; }
            set { cTinting = value; }
        }

        public Rectangle BoundingBox
        {
            // Hit box centred on the shot: a shot at (640, 360) spans x 630..650 and y 340..380.
            get { return new Rectangle(iX - Width / 2, iY - Height / 2, Width, Height); }
        }

        /// <summary>
        /// Initializes a new BossBigLazer
        /// </summary>
        public BossBigLazer(Texture2D texture)
        {
            // The texture argument is not stored; Draw receives its texture as a parameter
            // instead.
            iFacing = (int)(0);
            iX = 0;
            iY = 0;
            bActive = false;
        }
        public BossBigLazer()
        {
            iFacing = (int)(0);
            iX = 0;
            iY = 0;
            bActive = false;
            bChangeDirection = false;
        }

        /// <summary>
        /// Makes the bullet "dissappear"
        /// </summary>
        public void Reset()
        {
            // Clearing bActive hides the shot and stops Update from moving it.
            iFacing = (int)0;
            iX = 0;
            iY = 0;
            bActive = false;
        }

        /// <summary>
        /// Fires the bullet at the current facing at the needed position
        /// </summary>
        public void Fire(int X, int Y, int Scale)
        {
            // A Scale of 0 would make Draw render nothing, since both sprites are drawn at
            // multiples of it.
            this.iX = X;
            this.iY = Y;
            this.iScale = Scale;
            this.iFacing = Facing;
            this.bActive = true;
        }

        public bool CenterFire{
            get { return this.bCenterFire; }
            set { this.bCenterFire = value; }
        }

        public int Scale
        {
            get { return iScale; }
            set { iScale = value; }
        }

        public Rectangle GetSourceRect()
        {
            return new Rectangle(0, 0, Width, Height);
        }

        public void Update(GameTime gameTime)
        {
            if (bActive == true)
            {
                // Rises 30 pixels per call; in the diagonal path X shifts by Direction * -30 *
                // 0.5, so Direction 1 moves 15 pixels left and -1 moves 15 right.
                iSpeed = -30;
                if (!bChangeDirection)
                {
                    iY += iSpeed;
                }
                else
                {
                    iY += iSpeed;
                    iX += (int)(iDirection * iSpeed * 0.5f);
                }
                // Checked after the move, so a shot fired at Y 20 is deactivated on its first
                // Update when Y becomes -10.
                if (iX < 0 || iX > GameWidth || iY < 0 || iY > GameHeight)
                {
                    bActive = false;
                }
            }
        }

        public void Update(GameTime gameTime, int PlayerX, int PlayerY)
        {
            if (bActive == true)
            {
                if (!bChangeDirection)
                {
                    // The straight beam rises 20 pixels per call and snaps to PlayerX, so it stays
                    // in the player's current column.
                    iSpeed = -20;
                    iY += iSpeed;
                    iX = PlayerX;
                }
                else
                {
                    // The diagonal shot rises 60 per call, drifts Direction * -30 pixels sideways,
                    // and has its scale forced to 2 whatever Fire was given.
                    iSpeed = -60;
                    iY += iSpeed;
                    iX += (int)(iDirection * iSpeed * 0.5f);
                    iScale = 2;
                }
                if (iX < 0 || iX > GameWidth || iY < 0 || iY > GameHeight)
                {
                    bActive = false;
                }
            }
        }

        /// <summary>
        /// Each branch draws the same sprite twice around its centre: first untinted at iScale,
        /// then a copy tinted with ChosenColor at double scale on top.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Texture2D texture1, Color ChosenColor)
        {
            if (bActive == true)
            {
                if (!bChangeDirection)
                {
                    //Define For BIGGER
                    spriteBatch.Draw(texture1, new Vector2(iX, iY), GetSourceRect(),
                        Color.White, MathHelper.ToRadians(0), new Vector2(Width / 2, Height / 2), iScale, SpriteEffects.None, 0);
                    //Now For Glaw
                    spriteBatch.Draw(texture1, new Vector2(iX, iY), GetSourceRect(),
                        ChosenColor, MathHelper.ToRadians(0), new Vector2(Width / 2, Height / 2), iScale*2, SpriteEffects.None, 0);
                }
                else
                {
                    // Direction 1, which drifts left, is drawn at -30 degrees and -1 at 30
                    // degrees; any other Direction draws nothing on this path.
                    if (iDirection == 1)
                    {
                        //Define For BIGGER
                        spriteBatch.Draw(texture1, new Vector2(iX, iY), GetSourceRect(),
                            Color.White, MathHelper.ToRadians(-30), new Vector2(Width / 2, Height / 2), iScale, SpriteEffects.None, 0);
                        //Now For Glaw
                        spriteBatch.Draw(texture1, new Vector2(iX, iY), GetSourceRect(),
                            ChosenColor, MathHelper.ToRadians(-30), new Vector2(Width / 2, Height / 2), iScale * 2, SpriteEffects.None, 0);
                    }
                    else if (iDirection == -1)
                    {
                        //Define For BIGGER
                        spriteBatch.Draw(texture1, new Vector2(iX, iY), GetSourceRect(),
                            Color.White, MathHelper.ToRadians(30), new Vector2(Width / 2, Height / 2), iScale, SpriteEffects.None, 0);
                        //Now For Glaw
                        spriteBatch.Draw(texture1, new Vector2(iX, iY), GetSourceRect(),
                            ChosenColor, MathHelper.ToRadians(30), new Vector2(Width / 2, Height / 2), iScale * 2, SpriteEffects.None, 0);
                    }
                }
            }
        }
    }
}

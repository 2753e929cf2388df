/*
 * Animates a rotating 40×40 pickup sprite that drifts down the screen, or leftward when SideScroll
 * is set, until it crosses a fixed boundary and deactivates itself. Activate places and enables
 * it, Update advances its position, rotation and frame on each tick, and Draw renders it centered
 * on MovingX/MovingY. The second Draw overload renders a shadow offset by 60 pixels. iX/iY hold
 * the travel position, while Xplace/Yplace hold the drawn position, which is offset by Z on the
 * axis across the travel direction.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven
{
    public class Bonus
    {
        
        private int iFrameHeight = 40;
        private int iFrameWidth = 40;
        private int iFrameCount = 7;
        private Texture2D texture;
        private int iX;
        private int iY;
        private int iZ;
        private int Xplace;
        private int Yplace;
        private int iCurrentFrame;
        /// <summary>
        /// Seconds the animation timer must exceed before the frame advances.
        /// </summary>
        private float fFrameRate = 0.05f;
        private bool bActive;
        public bool SideScroll;
        private float fElapsed;
        private float fRotation;
        /// <summary>
        /// Vertical step per update: it starts at 1, Activate and Reset restore it to 1, and Update
        /// adds 0.02 on each tick.
        /// </summary>
        public float speed = 1;
        float fAnimationTimer;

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

        public int MovingX
        {
            get { return Xplace; }
            set { Xplace = value; }
        }

        public int MovingY
        {
            get { return Yplace; }
            set { Yplace = value; }
        }

        /// <summary>
        /// The box is centered on the drawn position, matching Draw's center origin; for example,
        /// MovingX 100 and MovingY 50 give a 40×40 box at (80, 30). CollisionBox returns the same
        /// rectangle.
        /// </summary>
        public Rectangle BoundingBox
        {
            get
            {
                return new Rectangle(Xplace - iFrameWidth / 2, Yplace - iFrameHeight / 2, iFrameWidth, iFrameHeight);
            }
        }

        public Rectangle CollisionBox
        {
            get
            {
                return new Rectangle(Xplace - iFrameWidth / 2, Yplace - iFrameHeight / 2, iFrameWidth, iFrameHeight);
            }
        }

        public int Z
        {
            get { return iZ; }
            set { iZ = value; }
        }

        /// <summary>
        /// Restarts the animation, stores the travel position and derives the drawn position from
        /// it, so the bonus appears in the right place before its first Update.
        /// </summary>
        public void Activate(int x, int y)
        {
            iCurrentFrame = 0;
            iX = x;
            iY = y;
            if (SideScroll == false)
            {
                Yplace = iY;
                Xplace = iX + iZ;
            }
            else if (SideScroll == true)
            {
                Yplace = iY + iZ;
                Xplace = iX;
            }
            bActive = true;
            speed = 1;
        }

        /// <summary>
        /// Recomputes the drawn position from the current iX/iY and disables the bonus. Update
        /// calls this when the bonus leaves the boundary, and Activate is needed to show it again.
        /// </summary>
        public void Reset()
        {
            iCurrentFrame = 0;
            if (SideScroll == false)
            {
                Yplace = iY;
                Xplace = iX + iZ;
            }
            else if (SideScroll == true)
            {
                Yplace = iY + iZ;
                Xplace = iX;
            }
            bActive = false;
            speed = 1;
        }

        public Bonus(Texture2D texture1, int X, int Y, int W, int H, int Frames)
        {
            iX = X;
            iY = Y;
            texture = texture1;

            // Here SideScroll and iZ still hold their defaults, false and 0, so this branch sets
            // the drawn position to X, Y.
            if (SideScroll == false)
            {
                Yplace = iY;
                Xplace = iX + iZ;
            }
            else if (SideScroll == true)
            {
                Yplace = iY + iZ;
                Xplace = iX;
            }
            bActive = true;
        }

        public Rectangle GetSourceRect()
        {
            // Frames sit side by side in one row; frame 3, for example, reads pixels 120 to 159
            // horizontally.
            return new Rectangle(iFrameWidth * iCurrentFrame, 0, iFrameWidth, iFrameHeight);
        }

        public void Draw(SpriteBatch sb)
        {
            if (bActive)
            {

                sb.Draw(texture,
                    new Vector2(Xplace, Yplace),
                    GetSourceRect(),
                    Color.White,
                    MathHelper.ToRadians(fRotation),
                    new Vector2(iFrameWidth / 2, iFrameHeight / 2),
                    1.0f, SpriteEffects.None, 0);

            }
        }

        /// <summary>
        /// Draws only the shadow: the same frame and rotation, shifted 60 pixels right and down, in
        /// black at alpha 90.
        /// </summary>
        public void Draw(SpriteBatch sb, int X)
        {
            if (bActive)
            {
                // Draw Shadow
                sb.Draw(texture,
                    new Vector2(Xplace + 60, Yplace + 60),
                    GetSourceRect(),
                    new Color(0, 0, 0, 90),
                    MathHelper.ToRadians(fRotation),
                    new Vector2(iFrameWidth / 2, iFrameHeight / 2),
                    1.0f, SpriteEffects.None, 0);


            }
        }

        public void Update(GameTime gameTime)
        {
            if (bActive)
            {

                // Calculate elapsed time
                fElapsed += (float)gameTime.ElapsedGameTime.TotalSeconds;

                // Animate Sprite
                fAnimationTimer += (float)gameTime.ElapsedGameTime.TotalSeconds;

                // Speed constant
                speed += .02f;

                // The drawn position is copied before the travel position moves, so the drawing
                // lags one step behind. Speed is truncated to an int, so the step stays 1 pixel
                // until speed reaches 2 after about 50 updates.
                if (!SideScroll)
                {
                    // Moves bonus down
                    Xplace = iX + iZ;
                    Yplace = iY;
                    iY += (int)speed;

                }
                else if (SideScroll)
                {
                    // Moves bonus to the left

                    Xplace = iX;
                    iX--;

                    Yplace = iY + iZ;

                }

                // Frame Rotation
                fRotation += 1;
                // Rotation advances one degree per update; resetting to 1 rather than 0 keeps the
                // value within 1 to 359 after the first wrap.
                if (fRotation == 360)
                    fRotation = 1;

                // Animate bonus
                if (fAnimationTimer > fFrameRate)
                {
                    //Return Animation
                    if (iCurrentFrame < iFrameCount)
                    {
                        iCurrentFrame++;
                        fAnimationTimer = 0f;
                    }

                    // Frames run from 0 to 6: when the increment reaches iFrameCount (7), it wraps
                    // to 0 in the same update, so frame 7 is never drawn.
                    if (iCurrentFrame == iFrameCount)
                    {
                        iCurrentFrame = 0;
                        fAnimationTimer = 0;
                    }
                }

                // Check Screen Boundaries
                if (this.iY > 1024)
                    this.Reset();
                // The bonus deactivates when its vertical travel goes past 1024 or above -512, or
                // when its drawn X leaves the range -512 to 1792.
                if (this.iY < -512)
                    this.Reset();
                if (this.Xplace < -512)
                    this.Reset();
                if (this.Xplace > 1024 + 768)
                    this.Reset();

            }
        }
    }

}

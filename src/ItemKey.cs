/*
 * Drives a collectable key item: an animated 20x48 sprite strip with a pulsing tinted glow behind
 * it, which moves with the scroll and is hit-tested through CollisionBox. Activate places the item
 * and makes it active. Update moves it, pulses the tint, steps the animation and calls Reset once
 * the item leaves the play area; Reset hides it without moving it. Draw(sb) draws the item itself,
 * and Draw(sb, X) draws an offset translucent black copy.
 */
#region Using Statements

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace Overdriven
{
    public class ItemKey
    {
        private Texture2D texture1;
        private Texture2D texture2;

        /// <summary>
        /// Pulse value: Update moves it by 10 per call between 20 and 260 (20, 30 ... 250, 260,
        /// then back down), and both tints in Draw(sb) are built from it.
        /// </summary>
        private int MenuBarAlpha = 20;
        private int iMenuBarSens = 1;

        private int iX;
        private int iY;
        /// <summary>
        /// Offset across the scroll direction: it is added to X when moving vertically and to Y
        /// when SideScroll is true.
        /// </summary>
        private int iZ;

        private int iFrameHeight = 48;
        private int iFrameWidth = 20;
        private int iCurrentFrame = 0;
        private int iFrameCount = 7;
        private bool bActive;

        /// <summary>
        /// Centre point used for drawing and for both boxes.
        /// </summary>
        private int Xplace, Yplace;

        public bool SideScroll;

        private float fElapsed = 0;
        private float fRotation = 0;
        private float fFrameRate = 0.05f;
        private float fAnimationTimer = 0;

        public int X
        {
            get { return iX; }
            set { this.iX = value; }
        }
        public int Y
        {
            get { return iY; }
            set { this.iY = value; }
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
        public Rectangle BoundingBox
        {
            get 
            { 
                // Centred on the moving point: with Xplace 110 and Yplace 224 this is (100, 200,
                // 20, 48).
                return new Rectangle(Xplace - (iFrameWidth / 2), Yplace - (iFrameHeight / 2),iFrameWidth,iFrameHeight);
            }
        }
        public Rectangle CollisionBox
        {
            get
            {
                return new Rectangle(Xplace - (iFrameWidth / 2), Yplace - (iFrameHeight / 2), iFrameWidth, iFrameHeight);
            }
        }

        public int Z
        {
            get { return iZ; }
            set { iZ = value; }
        }

        public ItemKey(Texture2D t2dtexture1, Texture2D t2dtexture2)
        {
            this.texture1 = t2dtexture1;
            this.texture2 = t2dtexture2;

            // SideScroll still holds its default false here, so the moving point starts at (iZ,
            // 0); the item stays inactive until Activate.
            if (SideScroll == false)
            {
                Yplace = iY;
                Xplace = iX + iZ;
            }
            else
            {
                Yplace = iY + iZ;
                Xplace = iX;
            }

            bActive = false;
        }

        public void Activate(int x, int y)
        {
            iCurrentFrame = 0;

            // x and y are the top-left corner; adding half the frame size (10, 24) stores the
            // center, so Activate(100, 200) gives iX 110 and iY 224.
            iX = x + (iFrameWidth / 2);
            iY = y + (iFrameHeight / 2);
            if (SideScroll == false)
            {
                Yplace = iY;
                Xplace = iX + iZ;
            }
            else
            {
                Yplace = iY + iZ;
                Xplace = iX;
            }
            this.bActive = true;
        }

        /// <summary>
        /// Keeps the last position, restarts the animation at frame 0 and recomputes the moving
        /// point before hiding the item.
        /// </summary>
        public void Reset()
        {
            iCurrentFrame = 0;
            if (SideScroll == false)
            {
                Yplace = iY;
                Xplace = iX + iZ;
            }
            else
            {
                Yplace = iY + iZ;
                Xplace = iX;
            }
            this.bActive = false;
        }

        public Rectangle GetSourceRect()
        {
            return new Rectangle(iFrameWidth * iCurrentFrame, 0, iFrameWidth, iFrameHeight);
        }

        public void Draw(SpriteBatch sb)
        {
            // The glow tint and the item tint move in opposite directions. At pulse 20 the glow is
            // (245,255,245,245) and the item (255,20,20,5); at 250 they are (130,255,130,130) and
            // (255,250,250,62).
            if (bActive)
            {
                //Shadow
                sb.Draw(texture2, new Vector2(Xplace, Yplace), new Rectangle(0, 0, texture2.Width, texture2.Height), new Color(255 - (MenuBarAlpha / 2), 255, 255 - (MenuBarAlpha / 2), 255 - (MenuBarAlpha / 2)), MathHelper.ToRadians(0), new Vector2(texture2.Width / 2, texture2.Height / 2), 1f, SpriteEffects.None, 0);
                //Item
                sb.Draw(texture1, new Vector2(Xplace, Yplace), GetSourceRect(), new Color(255, MenuBarAlpha, MenuBarAlpha, MenuBarAlpha / 4), MathHelper.ToRadians(0), new Vector2(iFrameWidth / 2, iFrameHeight / 2), 1f, SpriteEffects.None, 0);
            }
        }

        /// <summary>
        /// Draws both textures 60 pixels right and down in black at alpha 90, each centered the
        /// same way as in Draw(sb).
        /// </summary>
        public void Draw(SpriteBatch sb, int X)
        {
            if (bActive == true)
            {
                //Shadow
                sb.Draw(texture2, new Vector2(Xplace + 60, Yplace + 60), new Rectangle(0, 0, texture2.Width, texture2.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(texture2.Width / 2, texture2.Height / 2), 1f, SpriteEffects.None, 0);
                //Item
                sb.Draw(texture1, new Vector2(Xplace + 60, Yplace + 60), GetSourceRect(), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(iFrameWidth / 2, iFrameHeight / 2), 1f, SpriteEffects.None, 0);
            }
        }

        public void Update(GameTime gameTime, int EnemyTimerUnit)
        {
            if (bActive == true)
            {
                fElapsed += (float)gameTime.ElapsedGameTime.TotalSeconds;
                fAnimationTimer += (float)gameTime.ElapsedGameTime.TotalSeconds;

                if (MenuBarAlpha <= 20)
                {
                    iMenuBarSens = 10;
                }
                else if (MenuBarAlpha >= 255)
                {
                    iMenuBarSens = -10;
                }

                MenuBarAlpha += iMenuBarSens;

                // The moving point is set before the move, so it trails by one update. Vertically
                // the item moves down by EnemyTimerUnit per call; sideways it moves left by the
                // same amount.
                if (SideScroll == false)
                {
                    Xplace = iX + iZ;
                    Yplace = iY;
                    iY += EnemyTimerUnit;
                }
                else
                {
                    Xplace = iX;
                    Yplace = iY + iZ;
                    iX -= EnemyTimerUnit;
                }

                fRotation += 1;

                if (fRotation == 360)
                {
                    fRotation = 1;
                }
                // Once more than 0.05 s has passed, the frame advances. Reaching 7 wraps back to 0
                // in the same call, so only frames 0 to 6 are shown, and the timer restarts from 0
                // without keeping the excess.
                if (fAnimationTimer > fFrameRate)
                {
                    if (iCurrentFrame < iFrameCount)
                    {
                        iCurrentFrame += 1;
                        fAnimationTimer = 0;
                    }
                    if (iCurrentFrame == iFrameCount)
                    {
                        iCurrentFrame = 0;
                        fAnimationTimer = 0;
                    }
                }

                // The vertical limits test iY and the horizontal ones test the moving X, against
                // the 1280x720 screen plus margins: below 896, above -384, left of -512 or right
                // of 1792 ends the item.
                if (iY > 176 + 720)
                {
                    Reset();
                }
                else if (iY < -384)
                {
                    Reset();
                }
                else if (Xplace < -512)
                {
                    Reset();
                }
                else if (Xplace > 1280 + 512)
                {
                    Reset();
                }
            }
        }
    }
}

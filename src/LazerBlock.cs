/*
 * Block with a 128 by 128 frame. Generate places it above the view, or right of it when SideScroll
 * is set; Update moves it by Speed and sways it sideways; Draw paints it with a tint from a pulse
 * value the caller passes in. Type, set in the constructor, selects the sway: 2 swings MovingInitX
 * between 0 and MovingDestX, 1 swings it between 0 and -128, and other values give no sway. Update
 * calls Reset once the block passes a wide margin around the view.
 */
namespace Overdriven
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using System;

    public class LazerBlock
    {
        public bool IsActive = false;
        public int iX;
        public int iY;
        public int MovingDestX = 0x80;
        public int MovingDestY = 0x80;
        public int MovingInitX;
        public int MovingInitY;
        public int Speed = 0;
        public bool SideScroll = false;
        /// <summary>
        /// Sway mode, fixed by the constructor argument.
        /// </summary>
        public int Type;
        public int X;
        /// <summary>
        /// Sign of the sway step; Update flips it at each end of the swing.
        /// </summary>
        public int XDirection = 1;
        public int Y;
        public int YDirection = -1;
        public int Z;
        private int iFrameHeight = 0x80;
        private int iFrameWidth = 0x80;
        private int Xplace;
        private int Yplace;
        private Texture2D texture;

        /// <summary>
        /// Only Type is set here; Generate must run before Draw, because Draw needs the texture
        /// that Generate stores.
        /// </summary>
        public LazerBlock(int i)
        {
            this.Type = i;
        }

        /// <summary>
        /// Draws the frame twice at (Xplace, Yplace), centred on 64,64, and does not check
        /// IsActive, so the caller decides when it shows. MenuBarAlpha 200 gives tints of
        /// (55,200,200) and then an opaque (55,100,200).
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, GameTime gameTime, int MenuBarAlpha)
        {
            spriteBatch.Draw(this.texture, new Vector2((float) this.Xplace, (float) this.Yplace), new Rectangle?(new Rectangle(0, 0, this.iFrameWidth, this.iFrameHeight)), new Color((int) (0xff - MenuBarAlpha), MenuBarAlpha, MenuBarAlpha), MathHelper.ToRadians(0f), new Vector2((float) (this.iFrameWidth / 2), (float) (this.iFrameHeight / 2)), 1f, SpriteEffects.None, 0f);
            spriteBatch.Draw(this.texture, new Vector2((float) this.Xplace, (float) this.Yplace), new Rectangle?(new Rectangle(0, 0, this.iFrameWidth, this.iFrameHeight)), new Color((int) (0xff - MenuBarAlpha), (int) (MenuBarAlpha / 2), MenuBarAlpha, 0xff), MathHelper.ToRadians(0f), new Vector2((float) (this.iFrameWidth / 2), (float) (this.iFrameHeight / 2)), 1f, SpriteEffects.None, 0f);
        }

        /// <summary>
        /// In vertical play, iX = X + 64 puts the centred frame's left edge at X + Z, starting at y
        /// -256 above the view. In side-scroll play the block starts at x 1536 with y = X + 64 -
        /// 280.
        /// </summary>
        public void Generate(int X, Texture2D texture1)
        {
            this.texture = texture1;
            this.IsActive = true;
            if (!this.SideScroll)
            {
                this.iX = X + 0x40;
                this.iY = -256;
                this.Xplace = this.iX + this.Z;
                this.Yplace = this.iY;
            }
            else
            {
                this.iX = 0x600;
                this.iY = (X + 0x40) - 280;
                this.Xplace = this.iX;
                this.Yplace = this.iY + this.Z;
            }
        }

        public void Reset()
        {
            this.IsActive = false;
        }

        /// <summary>
        /// The sway runs before the IsActive check, so MovingInitX keeps changing while the block
        /// is inactive.
        /// </summary>
        public void Update()
        {
            if (this.Type == 2)
            {
                // Trace with XDirection 1 from 0: the value counts up to 128, flips at equality
                // and steps back to 127, counts down to 0, then flips and steps to 1. The equality
                // tests rely on steps of 1 landing exactly on 0 and MovingDestX.
                if (this.MovingInitX < this.MovingDestX)
                {
                    this.MovingInitX += this.XDirection;
                }
                if (this.MovingInitX == this.MovingDestX)
                {
                    this.XDirection = -this.XDirection;
                    this.MovingInitX += this.XDirection;
                }
                if (this.MovingInitX == 0)
                {
                    this.XDirection = -this.XDirection;
                    this.MovingInitX += this.XDirection;
                }
            }
            else if (this.Type == 1)
            {
                // Mirror case: subtracting XDirection walks from 0 down to -128, flips and steps
                // to -127, climbs to 0, then flips and steps to -1.
                if (this.MovingInitX > -128)
                {
                    this.MovingInitX -= this.XDirection;
                }
                if (this.MovingInitX == 0)
                {
                    this.XDirection = -this.XDirection;
                    this.MovingInitX -= this.XDirection;
                }
                if (this.MovingInitX == -128)
                {
                    this.XDirection = -this.XDirection;
                    this.MovingInitX -= this.XDirection;
                }
            }
            if (this.IsActive)
            {
                // Speed moves iY in both modes; in side-scroll play the y offset comes from
                // MovingInitY, not the MovingInitX sway.
                this.iY += this.Speed;
                if (!this.SideScroll)
                {
                    this.Xplace = (this.iX + this.Z) + this.MovingInitX;
                    this.Yplace = this.iY;
                }
                else
                {
                    this.Xplace = this.iX;
                    this.Yplace = (this.iY + this.Z) + this.MovingInitY;
                }
                // The block is reset when iY goes above 1024 or below -512, or Xplace goes below
                // -512 or above 1792; the start of -256 set by Generate lies inside these limits.
                if (this.iY > 0x400)
                {
                    this.Reset();
                }
                else if (this.iY < -512)
                {
                    this.Reset();
                }
                else if (this.Xplace < -512)
                {
                    this.Reset();
                }
                else if (this.Xplace > 0x700)
                {
                    this.Reset();
                }
            }
        }

        /// <summary>
        /// Frame-sized box centred on (Xplace, Yplace); because the frame is square, both branches
        /// give the same rectangle, and CollisionBox matches it.
        /// </summary>
        public Rectangle BoundingBox
        {
            get
            {
                if (this.SideScroll)
                {
                    return new Rectangle(this.Xplace - (this.iFrameWidth / 2), this.Yplace - (this.iFrameHeight / 2), this.iFrameHeight, this.iFrameWidth);
                }
                return new Rectangle(this.Xplace - (this.iFrameWidth / 2), this.Yplace - (this.iFrameHeight / 2), this.iFrameWidth, this.iFrameHeight);
            }
        }

        public Rectangle CollisionBox
        {
            get
            {
                if (this.SideScroll)
                {
                    return new Rectangle(this.Xplace - (this.iFrameWidth / 2), this.Yplace - (this.iFrameHeight / 2), this.iFrameHeight, this.iFrameWidth);
                }
                return new Rectangle(this.Xplace - (this.iFrameWidth / 2), this.Yplace - (this.iFrameHeight / 2), this.iFrameWidth, this.iFrameHeight);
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
    }
}

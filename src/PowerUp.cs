/*
 * Handles a single pick-up that drifts down the screen, or left in side-scroll mode, while
 * turning, and is drawn with one of six textures chosen by Type. Generate places it and sets it
 * active. Update moves it two pixels per call and deactivates it once it leaves the screen. Xplace
 * and Yplace hold the drawn centre, which is the travel position plus the iZ offset across the
 * line of travel. Both boxes and both Draw overloads are centred on that drawn position.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using EasyPak;

namespace Overdriven
{
    public class PowerUp
    {
        /// <summary>
        /// Indexed directly by Type, so Type must be between 0 and 5; slots 0 and 1 hold the same
        /// texture.
        /// </summary>
        Texture2D[] textures = new Texture2D[6];
        private int iX;
        public int X
        {
            get { return iX; }
            set { iX = value; }
        }
        private int iY;
        public int Y
        {
            get { return iY; }
            set { iY = value; }
        }
        private int iZ;
        public int Z
        {
            get { return iZ; }
            set { iZ = value; }
        }
        /// <summary>
        /// These expose the drawn centre, which Update and Generate derive from iX, iY and iZ, so a
        /// value set here is replaced on the next active Update.
        /// </summary>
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
        public int FrameHeight
        {
            get { return iFrameHeight; }
            set { iFrameHeight = value; }
        }
        public int FrameWidth
        {
            get { return iFrameWidth; }
            set { iFrameWidth = value; }
        }
        private bool bActive;
        public bool IsActive
        {
            get { return bActive; }
            set { bActive = value; }
        }
        public Rectangle BoundingBox
        {
            get
            {
                return new Rectangle(
                    Xplace - (this.iFrameWidth / 2),
                    Yplace - (this.iFrameHeight / 2),
                    iFrameWidth,
                    iFrameHeight);
            }
        }
        /// <summary>
        /// Differs from BoundingBox only in taking the vertical centre from iY, which leaves out
        /// the iZ offset that side-scroll mode adds to Yplace.
        /// </summary>
        public Rectangle CollisionBox
        {
            get
            {
                return new Rectangle(
                    Xplace - (this.iFrameWidth / 2),
                    iY - (this.iFrameHeight / 2),
                    iFrameWidth,
                    iFrameHeight);
            }
        }
        int iFrameWidth = 32;
        int iFrameHeight = 32;
        /// <summary>
        /// Nothing assigns this, so it stays 0 and the source rectangle is always the first 32 by
        /// 32 cell.
        /// </summary>
        private int iCurrentFrame;
        private int Xplace;
        private int Yplace;
        public int Type;
        private float fRotation;
        public bool SideScroll;
        public PowerUp(Game game)
        {
            ContentManager content = game.Content;
            textures[0] = content.Load<Texture2D>("Textures\\Powerups\\PowerUp");
            textures[1] = content.Load<Texture2D>("Textures\\Powerups\\PowerUp");
            textures[2] = content.Load<Texture2D>("Textures\\Powerups\\1Up");
            textures[3] = content.Load<Texture2D>("Textures\\Powerups\\FlashBomb");
            textures[4] = content.Load<Texture2D>("Textures\\Powerups\\QuintFire");
            textures[5] = content.Load<Texture2D>("Textures\\Powerups\\WavesFire");
        }
        /// <summary>
        /// In side-scroll mode the two arguments are stored swapped, Y into iX and X into iY, and
        /// iZ shifts the drawn position vertically instead of horizontally.
        /// </summary>
        public void Generate(int X, int Y, int iType)
        {
            this.Type = iType; 
            if(SideScroll == false)
            {
                this.iX = X;
                this.iY = Y;
                this.Yplace = this.iY;
                this.Xplace = this.iX + this.iZ;
            }
            else
            {
                this.iX = Y;
                this.iY = X;
                this.Yplace = this.iY + this.iZ;
                this.Xplace = this.iX;
            }
            bActive = true;
        }
        /// <summary>
        /// Recomputes the drawn position and clears the active flag, after which Update and Draw
        /// skip the pick-up until Generate runs again.
        /// </summary>
        public void Reset()
        {
            if(SideScroll == false)
            {
                this.iX = this.X;
                this.iY = this.Y;
                this.Yplace = this.iY;
                this.Xplace = this.iX + this.iZ;
            }
            else
            {
                this.iX = Y;
                this.iY = X;
                this.Yplace = this.iY + this.iZ;
                this.Xplace = this.iX;
            }
            bActive = false;
        }
        public Rectangle GetSourceRect()
        {
            return new Rectangle(iFrameWidth * iCurrentFrame, 0, iFrameWidth, iFrameHeight);
        }
        public void Update(GameTime gametime)
        {
            if (bActive)
            {
                // The drawn position is taken before the two-pixel move, so drawing trails the
                // travel position by one step.
                if (SideScroll == false)
                {
                    Xplace = this.iX + this.iZ;
                    Yplace = this.iY;
                    iY += 2;
                }
                else
                {
                    Xplace = this.iX;
                    Yplace = this.iY + this.iZ;
                    iX -= 2;
                }
                // Three degrees per Update wraps at 360, one full turn every 120 Updates.
                fRotation += 3;
                if (fRotation >= 360)
                    fRotation = 0;
                // iY is checked against 720; a side-scrolling pick-up, which moves on X,
                // is reset once it has passed the left edge.
                if (iY > 720 || (SideScroll && iX < -iFrameWidth))
                    Reset();
            }
        }
        public void Draw(SpriteBatch sb)
        {
            if (bActive)
            {
                sb.Draw(textures[Type], new Vector2(Xplace, Yplace), GetSourceRect(), Color.White, MathHelper.ToRadians(fRotation), new Vector2(iFrameWidth / 2, iFrameHeight / 2), 1.0f, SpriteEffects.None, 0.0f);
            }
        }
        public void Draw(SpriteBatch sb, int X)
        {
            if (bActive)
            {
                // Draws the shadow copy in translucent black, 60 pixels right and down, the same
                // way Capsule.DrawShadows does.
                sb.Draw(textures[Type], new Vector2(Xplace+60, Yplace+60), GetSourceRect(), new Color(0, 0, 0, 90), MathHelper.ToRadians(fRotation), new Vector2(iFrameWidth / 2, iFrameHeight / 2), 1.0f, SpriteEffects.None, 0.0f);
            }
        }
    }
}

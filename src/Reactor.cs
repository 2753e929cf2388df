/*
 * Wraps an AnimatedSprite that loops its first four frames at a position set by Activate. The
 * sprite is only updated and drawn while active, and Draw sets its rotation from SideScroll just
 * before each draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using EasyPak;

namespace Overdriven
{
    public class Reactor
    {
        private AnimatedSprite asSprite;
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
        public float fRotation;
        private bool bActive;
        public bool IsActive
        {
            get { return bActive; }
            set { bActive = value; }
        }
        Vector2 v2motion = new Vector2(0, 0);
        public bool SideScroll;
        public Reactor(Texture2D texture, int X, int Y, int W, int H, int Frames)
        {
            asSprite = new AnimatedSprite(texture, X, Y, W, H, Frames);
            // Short frame length, so the four-frame loop cycles quickly.
            asSprite.FrameLength = 0.02f;
        }
        /// <summary>
        /// Restarting at frame 0 means every activation plays the loop from its start.
        /// </summary>
        public void Activate(int x, int y)
        {
            this.iX = x;
            this.iY = y;
            asSprite.Frame = 0;
            this.bActive = true;
        }
        public void Deactivate()
        {
            bActive = false;
        }
        public void Update(GameTime gametime)
        {
            if (bActive)
            {
                asSprite.Update(gametime);
                // Snapping back when frame 4 is reached keeps the loop to frames 0 to 3, whatever
                // frame count the sprite was built with.
                if (asSprite.Frame == 4)
                    asSprite.Frame = 0;
            }
        }
        public void Draw(SpriteBatch sb)
        {
            if (bActive)
            {
                // The rotation is set on every Draw, so a SideScroll change takes effect on the
                // next draw.
                if (SideScroll == false)
                {
                    asSprite.fRotation = 0f;
                }
                else if (SideScroll == true)
                {
                    asSprite.fRotation = 90;
                } 
                asSprite.Draw(sb, iX, iY);
            }
        }
    }
}

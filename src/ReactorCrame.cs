/*
 * Shows a looping, red-tinted animation at a set point, built on one AnimatedSprite from the given
 * sheet region. Activate places it and restarts the animation, Update runs it only while active
 * and loops it back from frame 4 to frame 0, and Draw turns it upright or by 90 degrees depending
 * on side-scroll mode.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Overdriven
{
    public class ReactorCrame
    {
        private AnimatedSprite asSprite;

        private int iX;
        private int iY;
        private bool bActive;
        public bool SideScroll;
        Vector2 v2motion = new Vector2(0, 0);		// Variable - Vector 2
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

        public ReactorCrame(Texture2D texture, int X, int Y, int W, int H, int Frames)
        {
            // Frame length 0.02 s makes the sprite advance every second update at 60 updates per
            // second.
            asSprite = new AnimatedSprite(texture, X, Y, W, H, Frames);
            asSprite.FrameLength = 0.02f;
        }

        public void Activate(int x, int y)
        {
            iX = x;
            iY = y;
            asSprite.Frame = 0;
            bActive = true;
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
                asSprite.Tint = Color.Red;
                // Runs after the sprite's own advance, so frame 4 is never drawn and only frames 0
                // to 3 loop. With four or fewer frames the sprite wraps on its own first.
                if (asSprite.Frame == 4)
                {
                    asSprite.Frame = 0;
                }
            }
        }

        public void Draw(SpriteBatch sb)
        {
            if (bActive)
            {
                if (SideScroll == false)
                {
                    asSprite.fRotation = 0.0f;
                }
                else if (SideScroll == true)
                {
                    // AnimatedSprite takes degrees, so this is a quarter turn about the frame
                    // centre.
                    asSprite.fRotation = 90.0f;
                }
                asSprite.Draw(sb, iX, iY);
            }
        }
    }
}

/*
 * Plays a one-shot explosion animation at a chosen position and hides it when the animation is
 * over. The constructor builds the AnimatedSprite once, and Activate places and rewinds it so the
 * same object can play again. Update advances the animation only while active, makes the explosion
 * sink in its late frames, and switches it off near the last frame. Draw renders it with the given
 * tint, and only while it is active.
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
    public class BigExplosion
    {
        AnimatedSprite asSprite;

        int iX = 0;
        /// <summary>
        /// Starts at -100, above the top of the screen, until Activate sets a real position.
        /// </summary>
        int iY = -100;
        int iFrames = 0;

        Vector2 v2motion = new Vector2(0, 0);
        bool bActive = true;
        bool GoSmoke = false;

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

        public bool SmokeActivated
        {
            get { return GoSmoke; }
            set { GoSmoke = value; }
        }

        public BigExplosion(Texture2D texture, int X, int Y, int W, int H, int Frames)
        {
            //quick setup
            asSprite = new AnimatedSprite(texture, X, Y, W, H, Frames);
            asSprite.FrameLength = 0.012f;

            iFrames = Frames;
        }

        public void Activate(int x, int y)
        {
            iX = x;
            iY = y;

            asSprite.Frame = 0;
            asSprite.Zoby = 0;
            // Update raises FrameLength to 0.02 in the late frames, so it is put back here before
            // a reused explosion plays again.
            asSprite.FrameLength = 0.012f;
            asSprite.TwoLines = true;
            asSprite.ResetYTwolines();

            bActive = true;
            GoSmoke = false;
        }
        public void Update(GameTime gametime)
        {
            if (bActive)
            {
                asSprite.Update(gametime);

                // From frame 20 the explosion sinks 1 pixel per update. From frame 21 both checks
                // pass, so it sinks 3 pixels per update and its frames slow down.
                if (asSprite.Frame >= 20)
                {
                    iY += 1;
                }
                if (asSprite.Frame >= 21)
                {
                    iY += 2;
                    asSprite.FrameLength = 0.02f;
                }
                // Deactivates once the sprite reaches index iFrames - 1. For example, with 24
                // frames that happens at index 23.
                if (asSprite.Frame >= iFrames - 1)
                {
                    bActive = false;
                }
            }
        }

        public void Draw(SpriteBatch sb, Color EnemyColor)
        {
            if (bActive)
            {
                asSprite.Tint = EnemyColor;
                asSprite.Draw(sb, iX, iY);
            }
        }

    }
}

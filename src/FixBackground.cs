/*
 * Scrolls a dimmed 1280-pixel-square background down the screen one pixel per Update after
 * Activate, and switches itself off once it has fully passed. Draw opens and closes its own
 * SpriteBatch pass.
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
    public class FixBackground
    {
        /// <summary>
        /// Top edge of the image; -1280 puts it wholly above the screen.
        /// </summary>
        private int iBackgroundPosition = -1280;
        public bool IsActive;
        public FixBackground(Game game)
        {
        }

        public void Activate()
        {
            IsActive = true;
            iBackgroundPosition = -1280;
        }

        public void Deactivate()
        {
            IsActive = false;
            iBackgroundPosition = -1280;
        }

        public void Draw(SpriteBatch spriteBatch, Texture2D t2dWaterWorld)
        {
            if (IsActive == true)
            {
                spriteBatch.Begin();
                spriteBatch.Draw(t2dWaterWorld, new Rectangle(0,iBackgroundPosition,1280,1280),
                    new Color(100, 100, 100, 255));
                spriteBatch.End();
            }
        }

        public void Update()
        {
            if (IsActive == true)
            {
                iBackgroundPosition++;
            }
            // 2560 updates after Activate the top reaches 1280, and Deactivate resets it.
            if (iBackgroundPosition >= 1280)
            {
                Deactivate();
            }
        }
    }
}

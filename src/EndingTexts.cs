/*
 * Holds the vertical position of the ending texts, which starts at 740 and which Reset returns to
 * 740.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Overdriven
{
    public class EndingTexts
    {
        // Position of Ending Texts
        public int YEndTexts = 740;

        public EndingTexts()
        {
        	  
        }

        public void Reset()
        {
        	// Reset Position
            YEndTexts = 740;
        }

        public void Draw(SpriteBatch spriteBatch, SpriteFont spriteFont, GameTime gameTime)
        {
			
        }
    }
}

/*
 * Plays a one-shot electric flicker over the ship. Activate places it, stores the player colour
 * and rewinds the wrapped AnimatedSprite. Update advances that sprite and switches the effect off
 * on its last frame, and Draw renders two jittered layers while the effect is active.
 */
namespace Overdriven
{
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;

    /// <summary>
    /// Class that contain all the elements to generate the ship electricity animation
    /// </summary>
    public class ShipElectricityAnimation
    {
        #region Fields

        private AnimatedSprite asSprite;

        private int iX;

        private int iY;

        private bool bActive;

        public bool SideScroll = false;

        private Color PlayerColor;

        private int iFrames;

        private Random rndGen = new Random();

        private Vector2 v2motion = new Vector2(0, 0);

        #endregion Fields

        #region Properties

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

        #endregion Properties

        #region Constructors and Destructors

        /// <summary>
        /// The texture, size and frame count go to the AnimatedSprite. Frames is also kept here to
        /// detect the last frame.
        /// </summary>
        public ShipElectricityAnimation(Texture2D texture, int X, int Y, int W, int H, int Frames)
        {
            this.asSprite = new AnimatedSprite(texture, X, Y, W, H, Frames);
            asSprite.FrameLength = 0.05f;
            iFrames = Frames;
        }

        #endregion Constructors and Destructors

        #region Methods

        /// <summary>
        /// Can restart a running effect, since it rewinds to frame 0 each time.
        /// </summary>
        public void Activate(int x, int y, Color PColor)
        {
            this.iX = x;
            this.iY = y;
            PlayerColor = PColor;
            this.asSprite.Frame = 0;
            this.bActive = true;
        }

        public void Update(GameTime gametime)
        {
            if (this.bActive)
            {
                this.asSprite.Update(gametime);

                // Frames are numbered from 0, so with 8 frames the effect ends as soon as the
                // sprite reports frame 7.
                if (this.asSprite.Frame >= iFrames - 1)
                {
                    bActive = false;
                }
            }
        }

        public void Draw(SpriteBatch sb)
        {
            if (this.bActive)
            {
                // Random.Next(-1, 1) excludes its upper bound, so each layer shifts by -1 or 0
                // pixels on each axis, chosen separately per draw call, which produces the shake.
                // The white layer is drawn first, then one in the player colour.
                this.asSprite.Draw(sb, this.iX + rndGen.Next(-1, 1), this.iY + rndGen.Next(-1, 1), Color.White, 1f);
                this.asSprite.Draw(sb, this.iX + rndGen.Next(-1, 1), this.iY + rndGen.Next(-1, 1), PlayerColor, 2f);
            }
        }

        #endregion Methods
    }
}

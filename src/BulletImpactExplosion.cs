namespace Overdriven
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;

    /// <summary>
    /// Class that contain all the elements to generate the impact animation of a player bullet
    /// </summary>
    public class BulletImpactExplosion
    {
        #region Fields

        private AnimatedSprite asSprite;

        private int iX;

        private int iY;

        private bool bActive;

        private Color PlayerColor;

        private float fScale;

        private int iFrames;

        #endregion Fields

        #region Properties

        public bool IsActive
        {
            get { return bActive; }
            set { bActive = value; }
        }

        #endregion Properties

        #region Constructors and Destructors

        /// <summary>
        /// Frames is the total frame count, and Update ends the effect when the sprite reaches the
        /// last one.
        /// </summary>
        public BulletImpactExplosion(Texture2D texture, int X, int Y, int W, int H, int Frames)
        {
            this.asSprite = new AnimatedSprite(texture, X, Y, W, H, Frames);
            iFrames = Frames;
        }

        #endregion Constructors and Destructors

        #region Methods

        /// <summary>
        /// x and y are screen positions; nothing scrolls the effect while it plays.
        /// </summary>
        public void Activate(int x, int y, Color PColor, float Scale)
        {
            this.iX = x;
            this.iY = y;
            PlayerColor = PColor;
            fScale = Scale;
            this.asSprite.Frame = 0;
            this.bActive = true;
        }

        public void Update(GameTime gametime)
        {
            if (this.bActive)
            {
                this.asSprite.Update(gametime);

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
                // The player's colour at full scale, with a white core at half scale over it.
                this.asSprite.Draw(sb, this.iX, this.iY, PlayerColor, fScale);
                this.asSprite.Draw(sb, this.iX, this.iY, Color.White, fScale / 2);
            }
        }

        #endregion Methods
    }
}

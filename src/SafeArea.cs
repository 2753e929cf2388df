using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven
{
    /// <summary>
    /// A shelter the boss opens near the bottom of the screen: every enemy bullet touching it is
    /// removed. It fades in once generated and fades out after Deactivate, then switches itself off.
    /// </summary>
    public class SafeArea
    {
        private Texture2D t2dLight;
        private SpriteFont Sf1;
        private int iFrameWidth = 192;
        private int iFrameHeight = 96;
        private int Alphapercent = 0;
        private bool bDeactivation;
        private bool bScrolling;
        public int Speed = 0;
        public int iX, iY;
        private int Xplace;
        public bool IsActive;
        public int Z;

        public SafeArea(Game game)
        {
            ContentManager content = game.Content;
            t2dLight = content.Load<Texture2D>("Textures\\Effects\\LightOnOccluder");
            Sf1 = content.Load<SpriteFont>("Fonts\\Little");
        }

        /// <summary>
        /// The boss calls this every frame of a barrage. The fade is not restarted, so a repeated
        /// call only keeps the area open. With Scrolling the area moves down at Speed.
        /// </summary>
        public void Generate(int X, int Y, bool Scrolling)
        {
            iX = X;
            iY = Y;
            Xplace = iX + Z;
            bScrolling = Scrolling;
            IsActive = true;
            bDeactivation = false;
        }

        public void Deactivate()
        {
            bDeactivation = true;
        }

        public Rectangle BoundingBox
        {
            // Centred on the drawn position.
            get { return new Rectangle(Xplace - iFrameWidth / 2, iY - iFrameHeight / 2, iFrameWidth, iFrameHeight); }
        }

        /// <summary>
        /// Fades in by 5 per update up to 255, or after Deactivate down by 5 to 0, where it turns
        /// itself off.
        /// </summary>
        public void Update(GameTime gameTime, int EnemyTimerUnit)
        {
            if (IsActive)
            {
                if (bScrolling)
                {
                    iY += Speed;
                }
                Xplace = iX + Z;
                if (bDeactivation == false)
                {
                    if (Alphapercent < 255)
                    {
                        Alphapercent += 5;
                    }
                }
                else
                {
                    if (Alphapercent > 0)
                    {
                        Alphapercent -= 5;
                    }
                    if (Alphapercent == 0)
                    {
                        IsActive = false;
                    }
                }
            }
        }

        /// <summary>
        /// Called inside an open batch, every frame.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            if (IsActive)
            {
                spriteBatch.Draw(t2dLight, BoundingBox, Color.LightGreen * (Alphapercent / 255f));
                spriteBatch.DrawString(Sf1, "Safe Zone", new Vector2(Xplace - (int)Sf1.MeasureString("Safe Zone").X / 2, iY - iFrameHeight / 2 - 20), Color.White * (Alphapercent / 255f));
            }
        }
    }
}

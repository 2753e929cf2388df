using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven
{
    /// <summary>
    /// A pulsing electric enemy bullet. Fire aims it straight at a point and it keeps that heading.
    /// </summary>
    public class EnemyBulletYellow
    {
        public int X, Y, Z, MovingX;
        public bool IsActive;
        public bool SideScroll;
        private float angle;
        // The exact position, so the integer X and Y keep to the aimed heading.
        private float fX, fY;
        private int MenuBarAlpha = 20; private int iMenuBarSens = 1;
        public int Speed = 4;
        private float fRotation;

        /// <summary>
        /// Set from the texture in Draw. IntersectPixels reads the texture's pixels over
        /// BoundingBox, so the box must never be larger than the texture.
        /// </summary>
        private static int Width = 16;
        private static int Height = 16;

        public Rectangle BoundingBox
        {
            // Centred on the drawn position, MovingX being X shifted by Z.
            get { return new Rectangle(MovingX - Width / 2, Y - Height / 2, Width, Height); }
        }

        public EnemyBulletYellow()
        {
            X = 0;
            Y = 0;
            MovingX = X + Z;
            IsActive = false;
        }

        public void Fire(int x, int y, int InputDestX, int InputDestY)
        {
            this.X = x;
            this.Y = y;
            MovingX = X + Z;
            this.IsActive = true;
            angle = (float)Math.Atan2(InputDestY - Y, InputDestX - MovingX);
            fX = x; fY = y;
            MenuBarAlpha = 20; iMenuBarSens = 1;
        }

        public void Update(GameTime gameTime, int EnemyTimerUnit)
        {
            MovingX = X + Z;
            if (IsActive == true)
            {
                // The pulse runs between about 20 and 255 in steps of 15 and drives the glow in
                // Draw.
                if (MenuBarAlpha <= 20)
                {
                    iMenuBarSens = 15;
                }
                else if (MenuBarAlpha >= 255)
                {
                    iMenuBarSens = -15;
                }
                MenuBarAlpha += iMenuBarSens;

                fX += (float)Math.Cos(angle) * Speed;
                fY += (float)Math.Sin(angle) * Speed;
                X = (int)Math.Round(fX);
                Y = (int)Math.Round(fY);

                if (Y > 1024)
                {
                    this.IsActive = false;
                }
                else if (Y < -512)
                {
                    this.IsActive = false;
                }
                else if (MovingX < -512)
                {
                    IsActive = false;
                }
                else if (MovingX > 1792)
                {
                    this.IsActive = false;
                }

                if (fRotation <= 360)
                {
                    fRotation += 60;
                }
                else
                {
                    fRotation = 0;
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch, Texture2D t2dTexture)
        {
            Width = t2dTexture.Width;
            Height = t2dTexture.Height;
            if (IsActive == true)
            {
                spriteBatch.Draw(t2dTexture, new Vector2(MovingX, Y), new Rectangle(0, 0, t2dTexture.Width, t2dTexture.Height),
                   new Color(255, 255, MenuBarAlpha / 2, 255), MathHelper.ToRadians(-fRotation), new Vector2(t2dTexture.Width / 2, t2dTexture.Height / 2),
                   1.6f + (MenuBarAlpha / 800f), SpriteEffects.None, 0f);

                spriteBatch.Draw(t2dTexture, new Vector2(MovingX, Y), new Rectangle(0, 0, t2dTexture.Width, t2dTexture.Height),
                   Color.LightYellow, MathHelper.ToRadians(fRotation), new Vector2(t2dTexture.Width / 2, t2dTexture.Height / 2),
                   1f + (MenuBarAlpha / 1100f), SpriteEffects.None, 0f);
            }
        }
    }
}

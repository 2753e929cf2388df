/*
 * A spinning sprite drops by Speed pixels on every Update once Activate has placed it, and it
 * deactivates itself after leaving a margin around a 1280×720 area. Its horizontal draw position,
 * Xplace, is recomputed as X plus Z on each update, so changing Z shifts it sideways. Callers
 * activate it, call Update each frame, and then draw it, optionally drawing the shadow overload
 * first.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
namespace Overdriven
{
    public class SecretCow
    {
        Texture2D texture;
        /// <summary>
        /// Added to Y once per Update, not scaled by elapsed time.
        /// </summary>
        int iSpeed = 1;
        int iX;
        int iY;
        /// <summary>
        /// Horizontal offset added to iX to give Xplace.
        /// </summary>
        int iZ;
        int Xplace;
        int Yplace;
        int iCurrentFrame;
        int iFrameWidth = 70;
        int iFrameHeight = 64;
        /// <summary>
        /// With a single frame the counter goes from 0 to 1 and is reset to 0 in the same Update,
        /// so the source rectangle always stays at frame 0.
        /// </summary>
        int iFrameCount = 1;
        float fFrameRate = 0.05f;
        bool bActive;
        public bool SideScroll;
        float fElapsed;
        float fRotation;
        float fAnimationTimer;

        public int X
        {
            get { return iX; }
            set
            {
                iX = value;
            }
        }

        public int Y
        {
            get { return iY; }
            set
            {
                iY = value;
            }
        }

        public int Speed
        {
            get { return iSpeed; }
            set
            {
                iSpeed = value;
            }
        }

        public bool IsActive
        {
            get { return bActive; }
            set
            {
                bActive = value;
            }
        }

        public int MovingX
        {
            get { return Xplace; }
            set
            {
                Xplace = value;
            }
        }

        public int MovingY
        {
            get { return Yplace; }
            set
            {
                Yplace = value;
            }
        }

        /// <summary>
        /// Centred on (Xplace, Y) to match the draw origin: Xplace 300 and Y 200 give (265, 168,
        /// 70, 64). CollisionBox builds the same rectangle.
        /// </summary>
        public Rectangle BoundingBox
        {
            get
            {
                int left;
                int width;
                int top;
                int height;
                left = Xplace - (int)iFrameWidth / 2;
                width = iFrameWidth;
                top = iY - (int)iFrameHeight / 2;
                height = iFrameHeight;

                return new Rectangle(left, top, width, height);
            }
        }

        public Rectangle CollisionBox
        {
            get
            {
                int left;
                int width;
                int top;
                int height;
                left = Xplace - (int)iFrameWidth / 2;
                width = iFrameWidth;
                top = iY - (int)iFrameHeight / 2;
                height = iFrameHeight;

                return new Rectangle(left, top, width, height);
            }
        }

        public int Z
        {
            get { return iZ; }
            set
            {
                iZ = value;
            }
        }

        /// <summary>
        /// Places the sprite 128 pixels above the given y. Xplace uses the current Z, so Z should
        /// be set before this call.
        /// </summary>
        public void Activate(int x, int y)
        {
            iCurrentFrame = 0;
            iX = x;
            iY = y - 128;
            Xplace = iX + iZ;
            bActive = true;
        }

        /// <summary>
        /// Only deactivates the sprite and rewinds its frame; the position is kept until the next
        /// Activate.
        /// </summary>
        public void Reset()
        {
            iCurrentFrame = 0;
            Xplace = iX + iZ;
            bActive = false;
        }

        /// <summary>
        /// Stores only the texture. Position, Z and Xplace stay zero until Activate.
        /// </summary>
        public SecretCow(Texture2D texture1)//constructor
        {
            iX = X;
            iY = Y;
            texture = texture1;
            Xplace = iX + iZ;
        }


        public Rectangle GetSourceRect()
        {
            return new Rectangle(iFrameWidth * iCurrentFrame, 0,
            iFrameWidth, iFrameHeight);
        }

        public void Draw(SpriteBatch sb)
        {
            if (bActive == true)
            {
                sb.Draw(texture, new Vector2(Xplace, iY), GetSourceRect(), Color.White,
                MathHelper.ToRadians(fRotation),
                new Vector2((float)iFrameWidth / 2, (float)iFrameHeight / 2), 1.0f, SpriteEffects.None, 0f);

            }
        }

        /// <summary>
        /// Shadow pass: the same frame offset 60 pixels right and down, in translucent black.
        /// </summary>
        public void Draw(SpriteBatch sb, int X)
        {
            if (bActive == true)
            {
                sb.Draw(texture, new Vector2(Xplace + 60, iY + 60), GetSourceRect(), new Color(0, 0, 0, 90),
                MathHelper.ToRadians(fRotation),
                new Vector2((float)iFrameWidth / 2, (float)iFrameHeight / 2), 1.0f, SpriteEffects.None, 0f);
            }
        }

        public void Update(GameTime gameTime)
        {
            if (bActive == true)
            {
                fElapsed += (float)gameTime.ElapsedGameTime.TotalSeconds;
                fAnimationTimer += (float)gameTime.ElapsedGameTime.TotalSeconds;
                Xplace = iX + iZ;
                iY += iSpeed;
                // The angle grows by one degree per Update. Whole-number steps from 0 hit 360
                // exactly, so it wraps back to 1.
                fRotation += (float)(1);
                if (fRotation == 360)
                {
                    fRotation = 1f;
                }
                if (fAnimationTimer > fFrameRate)
                {
                    if (iCurrentFrame < iFrameCount)
                    {
                        iCurrentFrame++;
                        fAnimationTimer = 0;
                    }

                    if (iCurrentFrame == iFrameCount)
                    {
                        iCurrentFrame = 0;
                        fAnimationTimer = 0;
                    }
                }
                // The sprite deactivates once Y passes 1024 or drops below -512, or once Xplace
                // leaves the range -512 to 1792.
                if (iY > 720 + 304)
                {
                    Reset();
                }
                if (iY < -512)
                {
                    Reset();
                }
                if (Xplace < -512)
                {
                    Reset();
                }
                if (Xplace > 1280 + 512)
                {
                    Reset();

                }
            }
        }
    }
}

/*
 * Animates a spinning bonus sprite that drifts across the play field and switches itself off once
 * it leaves a fixed area. The anchor position (iX, iY) moves one pixel per Update: down in
 * vertical mode, or left when SideScroll is set. iZ is added on the other axis to give the drawn
 * position (Xplace, Yplace). Activate places and starts the sprite, Update moves and animates it,
 * and the two Draw overloads paint the sprite and its shadow centred on that position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven
{
    public class LevelBonus
    {
        Texture2D texture;
        int iX;//Position X permanente
        int iY;//Position Y permanente
        int iZ;//Position Z permanente
        int Xplace;//Position X qui varie avec le scrolling
        int Yplace;//Position Y qui varie avec le scrolling
        /// <summary>
        /// The texture is a horizontal strip of seven 100x100 frames, indexed 0 to 6 by
        /// iCurrentFrame.
        /// </summary>
        int iFrameHeight = 100;//Hauteur du sprite
        int iFrameWidth = 100;//Largeur du sprite
        int iFrameCount = 7;//Nombre de frames 
        int iCurrentFrame;//Frame courante       
        float fFrameRate = .05f;//Taux de renouvellement des frames
        public bool SideScroll;
        bool bActive;//Savoir si c'est actif ou pas
        float fElapsed;
        float fRotation;//Rotation du sprite
        float fAnimationTimer; //Timer de l'animation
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
        public int MovingX
        {
            get
            {
                return Xplace;
            }
            set
            {
                Xplace = value;
            }
        }

        public int MovingY
        {
            get
            {
                return Yplace;
            }
            set
            {
                Yplace = value;
            }
        }

        public Rectangle BoundingBox
        {
            get
            {
                // Centred on the draw position to match the sprite origin used in Draw; for
                // example Xplace 300 and Yplace 200 give (250, 150, 100, 100).
                return new Rectangle(Xplace - iFrameWidth / 2, Yplace - iFrameHeight / 2, iFrameWidth, iFrameHeight);
            }
        }

        public Rectangle CollisionBox
        {
            get
            {
                return new Rectangle(Xplace - iFrameWidth / 2, Yplace - iFrameHeight / 2, iFrameWidth, iFrameHeight);
            }
        }
        public int Z
        {
            get
            {
                return iZ;
            }
            set
            {
                iZ = value;
            }
        }

        /// <summary>
        /// Z should be set before this, since the first position is computed from it here; Update
        /// recomputes the position the same way every frame.
        /// </summary>
        public void Activate(int x, int y)
        {
            iCurrentFrame = 0;
            iX = x;
            iY = y;
            if (SideScroll == false)
            {
                Yplace = iY;
                Xplace = iX + iZ;
            }
            else
            {
                Yplace = iY + iZ;
                Xplace = iX;
            }
            bActive = true;
        }

        /// <summary>
        /// Switches the bonus off and restarts its animation, recomputing the drawn position from
        /// the anchors as they now stand.
        /// </summary>
        public void Reset()
        {
            iCurrentFrame = 0;
            if (SideScroll == false)
            {
                Yplace = iY;
                Xplace = iX + iZ;
            }
            else
            {
                Yplace = iY + iZ;
                Xplace = iX;
            }
            bActive = false;
        }

        public LevelBonus(Texture2D texture1)
        {
            // X reads iX, so both anchors and the offset are still zero here; SideScroll is also
            // still false, so the bonus starts active at (0, 0).
            iX = X;
            iY = Y;
            texture = texture1;
            if (SideScroll == false)
            {
                Yplace = iY;
                Xplace = iX + iZ;
            }
            else
            {
                Yplace = iY + iZ;
                Xplace = iX;
            }
            bActive = true;
        }

        public Rectangle GetSourceRect()
        {
            return new Rectangle(iFrameWidth * iCurrentFrame, 0, iFrameWidth, iFrameHeight);
        }

        public void Draw(SpriteBatch sb)
        {
            if (bActive)
            {
                sb.Draw(texture, new Vector2(Xplace, Yplace), GetSourceRect(), Color.White, MathHelper.ToRadians(fRotation), new Vector2(iFrameWidth / 2, iFrameHeight / 2), 1.0f, SpriteEffects.None, 0f);
            }
        }
        public void Draw(SpriteBatch sb, int X)
        {
            if (bActive)
            {
                // Shadow pass: the same frame and rotation, shifted 60 pixels right and down and
                // tinted translucent black.
                sb.Draw(texture, new Vector2(Xplace + 60, Yplace + 60), GetSourceRect(), new Color(0, 0, 0, 90), MathHelper.ToRadians(fRotation), new Vector2(iFrameWidth / 2, iFrameHeight / 2), 1.0f, SpriteEffects.None, 0f);
            }
        }

        public void Update(GameTime gameTime)
        {
            if (bActive)
            {
                fElapsed += (float)gameTime.ElapsedGameTime.TotalSeconds;
                fAnimationTimer += (float)gameTime.ElapsedGameTime.TotalSeconds;
                // The drawn position is taken before the anchor moves, so it trails the anchor by
                // one pixel.
                if (SideScroll == false)
                {
                    Xplace = iX + iZ;
                    Yplace = iY;
                    iY++;
                }
                else
                {
                    Xplace = iX;
                    Yplace = iY + iZ;
                    iX--;
                }
                // Spins one degree per update; the value wraps from 360 back to 1 rather than 0.
                fRotation++;
                if (fRotation == 360)
                {
                    fRotation = 1;
                }
                // Once more than 0.05 s has built up, the frame advances; reaching 7 wraps it to
                // 0, so frame 6 is followed by frame 0.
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

                // Leaving the range -512 to 1024 on the anchor Y, or -512 to 1792 on the drawn X,
                // turns the bonus off through Reset.
                if (iY > 1024)
                {
                    Reset();
                    return;
                }
                if (iY < -512)
                {
                    Reset();
                    return;
                }
                if (Xplace < -512)
                {
                    Reset();
                    return;
                }
                if (Xplace > 1792)
                {
                    Reset();
                    return;
                }
            }
        }
    }
}

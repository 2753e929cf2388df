/*
 * Draws one level backdrop texture as a vertically wrapping, endlessly scrolling strip that fades
 * in and out. A caller moves BackgroundPosition, or the second or third position for other phases.
 * The setters wrap that value back up by one tile size when it reaches zero or below. Draw places
 * two copies one tile height apart so the seam is always covered. Update or UpdateSpeedUp must run
 * each frame to move Alphapercent toward full opacity after Activate, or toward zero after
 * Deactivate, when the background turns itself inactive. X and Y shift the whole image by a small
 * clamped amount.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven
{
    //This is the Background class where each level Background can be created.
    //You can set the rendering of the entire class, that can be set to vertical or horizontal.
    //This class also calculates the parallax scrolling, meaning the background is moving.
    //You can set the background to fade at the beginning of the level, to look smoother.
    public class Background
    {
        /// <summary>
        /// Loaded once in the constructor and drawn by every Draw call.
        /// </summary>
        Texture2D t2dBackground;

        /// <summary>
        /// Screen width used to center the image: with 1280 and a 2048-wide viewport the left edge
        /// lands at (1280 - 2048) / 2 = -384, plus X.
        /// </summary>
        public int GameWidth = 1280;
        public int GameHeight = 720;

        /// <summary>
        /// Width of each drawn copy.
        /// </summary>
        public int ViewportLargeur = 2048;
        public int ViewportHauteur = 2048;

        /// <summary>
        /// Tile height: the vertical spacing between the two drawn copies and the wrap amount when
        /// SideScroll is set; BackgroundLargeur is the wrap amount otherwise.
        /// </summary>
        public int BackgroundLargeur = 2048;
        public int BackgroundHauteur = 2048;

        private int iX;
        private int iY;

        /// <summary>
        /// Alpha of the draw tint, stepped by 5 per Update or 10 per UpdateSpeedUp; it starts at 0,
        /// so a new background stays invisible until faded in.
        /// </summary>
        public int Alphapercent = 0;
        public Boolean bActive;

        /// <summary>
        /// Switches the per-frame update from fading in to fading out; Activate clears it again.
        /// </summary>
        public bool bDeactivation;

        /// <summary>
        /// Chooses which dimension the position setters add when they wrap.
        /// </summary>
        public bool SideScroll;

        /// <summary>
        /// Horizontal offset added to the centered draw position. The range test reads the stored
        /// offset, not the incoming value. While the offset lies strictly between -96 and 96, any
        /// value is accepted. Once it sits at exactly 96 or -96, the assignment is ignored and the
        /// offset moves one unit back toward zero, so at 96 setting 97 leaves 95.
        /// </summary>
        public int X
        {
            get
            {
                return iX;
            }
            set
            {
                if (iX < 96 && iX > -96)
                {
                    iX = value;
                }
                else if (iX == 96)
                {
                    iX = iX - 1;
                }
                else if (iX == -96)
                {
                    iX = iX + 1;
                }

            }
        }
        /// <summary>
        /// Vertical offset added to both copies; the test is on the stored value, so an assignment
        /// takes effect only while the offset is within -96 to 96 inclusive.
        /// </summary>
        public int Y
        {
            get
            {
                return iY;
            }
            set
            {
                if (iY <= 96 && iY >= -96)
                {

                    iY = value;
                }
            }
        }
        public Boolean IsActive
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
        /// <summary>
        /// Starts a fade-in from the current alpha; Alphapercent is not reset here.
        /// </summary>
        public void Activate()
        {
            bActive = true;
            bDeactivation = false;

        }
        /// <summary>
        /// Only flags the fade-out; bActive stays true until Update or UpdateSpeedUp brings alpha
        /// down to 0.
        /// </summary>
        public void Deactivate()
        {
            bDeactivation = true;


        }

        /// <summary>
        /// Fades by 5 per call and does nothing while inactive. From 0, 51 calls reach 255 and the
        /// fade-in stops. After Deactivate, 51 calls bring 255 back to 0 and the background
        /// deactivates itself.
        /// </summary>
        public void Update()
        {
            if (bActive && bDeactivation == false)
            {
                if (Alphapercent < 255)
                {
                    Alphapercent = Alphapercent + 5;

                }

            }
            else if (bActive && bDeactivation == true)
            {
                if (Alphapercent > 0)
                {
                    Alphapercent = Alphapercent - 5;
                }
                if (Alphapercent == 0)
                {
                    bActive = false;
                }
            }

        }

        /// <summary>
        /// Same fade at 10 per call: from 0 the steps run 0, 10, ... 250, 260, so alpha ends at
        /// 260, and fading out from there lands exactly on 0 after 26 calls.
        /// </summary>
        public void UpdateSpeedUp()
        {
            if (bActive && bDeactivation == false)
            {
                if (Alphapercent < 255)
                {
                    Alphapercent = Alphapercent + 10;

                }

            }
            else if (bActive && bDeactivation == true)
            {
                if (Alphapercent > 0)
                {
                    Alphapercent = Alphapercent - 10;
                }
                if (Alphapercent == 0)
                {
                    bActive = false;
                }
            }
        }
        /// <summary>
        /// Scroll offset used by phase 0 and by the single-argument Draw.
        /// </summary>
        int iBackgroundPosition;
        public int BackgroundPosition
        {
            get
            {
                return iBackgroundPosition;
            }
            set
            {
                // A value at or below zero is wrapped up by one tile size, e.g. setting -3 with
                // SideScroll and a 2048 tile stores 2045; only one tile is added, so a value below
                // -2048 stays negative.
                iBackgroundPosition = value;
                if (iBackgroundPosition <= 0)
                {
                    if (SideScroll == true)
                    {
                        iBackgroundPosition = iBackgroundPosition + BackgroundHauteur;
                    }
                    else
                    {
                        iBackgroundPosition = iBackgroundPosition + BackgroundLargeur;
                    }
                }
            }
        }
        /// <summary>
        /// Independent scroll offset for phase 1, wrapped the same way.
        /// </summary>
        int iBackgroundPosition2;
        public int BackgroundPosition2
        {
            get
            {
                return iBackgroundPosition2;
            }
            set
            {
                iBackgroundPosition2 = value;
                if (iBackgroundPosition2 <= 0)
                {
                    if (SideScroll == true)
                    {
                        iBackgroundPosition2 = iBackgroundPosition2 + BackgroundHauteur;
                    }
                    else
                    {
                        iBackgroundPosition2 = iBackgroundPosition2 + BackgroundLargeur;
                    }
                }
            }
        }
        /// <summary>
        /// Independent scroll offset for phase 2, wrapped the same way.
        /// </summary>
        int iBackgroundPosition3;
        public int BackgroundPosition3
        {
            get
            {
                return iBackgroundPosition3;
            }
            set
            {
                iBackgroundPosition3 = value;
                if (iBackgroundPosition3 <= 0)
                {
                    if (SideScroll == true)
                    {
                        iBackgroundPosition3 = iBackgroundPosition3 + BackgroundHauteur;
                    }
                    else
                    {
                        iBackgroundPosition3 = iBackgroundPosition3 + BackgroundLargeur;
                    }
                }
            }
        }
        /// <summary>
        /// All sizes keep their field defaults until a caller changes them after construction.
        /// </summary>
        public Background(ContentManager content, string sBackground)
        {
            t2dBackground = content.Load<Texture2D>(@sBackground);
        }

        /// <summary>
        /// Draws two stacked copies with a 160 grey tint faded by Alphapercent. With position 100
        /// and a 2048 tile, the first copy's top is at -100 + 2048 = 1948 and the second at -100.
        /// As the position falls both move down. Once the position reaches the tile height, only
        /// the first copy is drawn, at Y, and the field is pinned to the tile height, so Draw also
        /// changes state.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {

            spriteBatch.Draw(t2dBackground, new Rectangle((GameWidth - ViewportLargeur) / 2 + iX, -1 * iBackgroundPosition + BackgroundHauteur + iY, ViewportLargeur, BackgroundHauteur), new Color(160, 160, 160, Alphapercent));
            if (iBackgroundPosition < BackgroundHauteur)
            {
                spriteBatch.Draw(t2dBackground, new Rectangle((GameWidth - ViewportLargeur) / 2 + iX, -1 * iBackgroundPosition + iY, ViewportLargeur, BackgroundHauteur), new Color(160, 160, 160, Alphapercent));
            }
            else
            {
                iBackgroundPosition = BackgroundHauteur;
            }

        }
        /// <summary>
        /// Picks one layer by Phase with the same two-copy layout. Phase 0 uses the first position
        /// and a darker 100 grey, phase 1 the second position mirrored horizontally, and phase 2
        /// the third position mirrored vertically. Any other Phase draws nothing.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, int Phase)
        {
            if (Phase == 0)
            {

                spriteBatch.Draw(t2dBackground, new Rectangle((GameWidth - ViewportLargeur) / 2 + iX, -1 * iBackgroundPosition + BackgroundHauteur + iY, ViewportLargeur, BackgroundHauteur), new Color(100, 100, 100, Alphapercent));
                if (iBackgroundPosition < BackgroundHauteur)
                {
                    spriteBatch.Draw(t2dBackground, new Rectangle((GameWidth - ViewportLargeur) / 2 + iX, -1 * iBackgroundPosition + iY, ViewportLargeur, BackgroundHauteur), new Color(100, 100, 100, Alphapercent));
                }
                else
                {
                    iBackgroundPosition = BackgroundHauteur;
                }
            }
            if (Phase == 1)
            {

                // The whole texture is the source, stretched to the viewport width and tile
                // height, with no rotation and the origin at its top-left corner.
                spriteBatch.Draw(t2dBackground, new Rectangle((GameWidth - ViewportLargeur) / 2 + iX, -1 * iBackgroundPosition2 + BackgroundHauteur + iY, ViewportLargeur, BackgroundHauteur), new Rectangle(0, 0, t2dBackground.Width, t2dBackground.Height), new Color(160, 160, 160, Alphapercent), 0, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);
                if (iBackgroundPosition2 < BackgroundHauteur)
                {

                    spriteBatch.Draw(t2dBackground, new Rectangle((GameWidth - ViewportLargeur) / 2 + iX, -1 * iBackgroundPosition2 + iY, ViewportLargeur, BackgroundHauteur), new Rectangle(0, 0, t2dBackground.Width, t2dBackground.Height), new Color(160, 160, 160, Alphapercent), 0, new Vector2(0, 0), SpriteEffects.FlipHorizontally, 0);
                }
                else
                {
                    iBackgroundPosition2 = BackgroundHauteur;
                }


            }
            if (Phase == 2)
            {

                spriteBatch.Draw(t2dBackground, new Rectangle((GameWidth - ViewportLargeur) / 2 + iX, -1 * iBackgroundPosition3 + BackgroundHauteur + iY, ViewportLargeur, BackgroundHauteur), new Rectangle(0, 0, t2dBackground.Width, t2dBackground.Height), new Color(160, 160, 160, Alphapercent), 0, new Vector2(0, 0), SpriteEffects.FlipVertically, 0);
                if (iBackgroundPosition3 < BackgroundHauteur)
                {
                    spriteBatch.Draw(t2dBackground, new Rectangle((GameWidth - ViewportLargeur) / 2 + iX, -1 * iBackgroundPosition3 + iY, ViewportLargeur, BackgroundHauteur), new Rectangle(0, 0, t2dBackground.Width, t2dBackground.Height), new Color(160, 160, 160, Alphapercent), 0, new Vector2(0, 0), SpriteEffects.FlipVertically, 0);
                }
                else
                {
                    iBackgroundPosition3 = BackgroundHauteur;
                }

            }



        }

    }
}

/*
 * Shows one short floating number or text line that fades out by itself. Print arms it with a
 * position and either a score or a string and sets alpha to 100. Each Update lowers alpha by one
 * and recomputes the anchor from X plus Z, and after 100 updates Reset hides it. Draw centers the
 * content on that anchor.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven
{
    //This class is used to create the message for nearly everything that is ony 3 seconds max in the game.
    public class RewardText
    {
        private int iX;
        private int iY;

        /// <summary>
        /// Horizontal offset added to X to form the anchor Xplace; a change shows up at the next
        /// Update.
        /// </summary>
        private int iZ;
        private int Xplace;
        private int iCurrentFrame;
        private int iScore;
        private Boolean bActive;


        int iFrameHeight = 40;
        int iFrameWidth = 40;

        Boolean IsTExt;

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
        /// A score of 0 is stored but never shown, because Draw only draws nonzero scores.
        /// </summary>
        public void Print(int x, int y, int Score)
        {

            iCurrentFrame = 0;

            iX = x;
            iY = y;

            iScore = Score;

            Xplace = iX + iZ;

            bActive = true;

            Alphapercent = 100;

            Str = "";

            IsTExt = false;

        }
        /// <summary>
        /// Leaves iScore as it was; Reset is what clears it.
        /// </summary>
        public void Print(int x, int y, String StrToPrint)
        {

            iCurrentFrame = 0;

            iX = x;
            iY = y;



            Str = StrToPrint;

            Xplace = iX + iZ;

            bActive = true;

            Alphapercent = 100;

            IsTExt = true;

        }
        string Str = "";

        /// <summary>
        /// Hides the message and clears its content but keeps X, Y and Z.
        /// </summary>
        public void Reset()
        {

            iCurrentFrame = 0;


            Xplace = iX + iZ;


            iScore = 0;


            bActive = false;

            Str = "";

            IsTExt = false;

        }

        int Alphapercent = 100;
        public RewardText()
        {

        }
        /// <summary>
        /// Cell of a 40 by 40 strip; with iCurrentFrame at 0 this is (0, 0, 40, 40).
        /// </summary>
        public Rectangle GetSourceRect()
        {
            return new Rectangle(iFrameWidth * iCurrentFrame, 0, iFrameWidth, iFrameHeight);
        }

        public void Draw(SpriteBatch sb, SpriteFont sf)
        {

            if (bActive == true)
            {
                if (iScore != 0)
                {
                    // Subtracting half the measured width centers the text on Xplace; a
                    // 60-pixel-wide score at Xplace 400 starts at 370.
                    sb.DrawString(sf, iScore.ToString(), new Vector2(Xplace - (int)sf.MeasureString(iScore.ToString()).X / 2, iY), new Color(255, 255, 255, Alphapercent));
                }
                if (IsTExt == true)
                {
                    sb.DrawString(sf, Str, new Vector2(Xplace - (int)sf.MeasureString(Str).X / 2, iY), new Color(255, 255, 255, Alphapercent));

                }

            }
        }


        float fElapsed;

        public void Update(GameTime gameTime)
        {
            if (bActive == true)
            {

                fElapsed += (float)gameTime.ElapsedGameTime.TotalSeconds;




                Xplace = iX + iZ;

                // One step per call, so the fade length is counted in frames, not seconds.
                Alphapercent--;

                if (Alphapercent == 0)
                {

                    Reset();

                }

            }
        }

    }
}

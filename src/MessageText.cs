/*
 * Shows one fading text item, such as a score, a warning banner, a title or a story line. A Print
 * overload places it and sets the starting alpha. Update moves alpha by 1 per call, rising while
 * Poping is true and falling once alpha reaches 254, and calls Reset at 0 to switch the item off.
 * Draw picks font, colour and alignment from the warning, title and storytelling flags, and draws
 * only when at most one of them is set. The drawn X is Xplace, rebuilt as X plus Z by every Print
 * and every active Update.
 */
namespace Overdriven
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;

    /// <summary>
    /// Class that contains all the methods to generate the message text
    /// </summary>
    public class MessageText
    {
        #region Fields

        private int iX;

        private int iY;

        /// <summary>
        /// Horizontal offset added to iX to form Xplace; it is set only through Z.
        /// </summary>
        private int iZ;

        private int Xplace;

        /// <summary>
        /// Only ever set to 0, so GetSourceRect always returns the first 40 by 40 cell.
        /// </summary>
        private int iCurrentFrame;

        private int iScore;

        private string Str;

        private bool bActive;

        private bool bWarning;

        private bool bTitle;

        /// <summary>
        /// Direction of the fade: true raises alpha and false lowers it. It starts false and Reset
        /// sets it true, so a score printed after a Reset first ticks up to 256 before it fades.
        /// </summary>
        private bool Poping;

        private bool bStoryTelling;

        private float fElapsed;

        private int iFrameHeight = 40;

        private int iFrameWidth = 40;

        /// <summary>
        /// Alpha used by Draw's colours. The Print start values and the fade keep it between 0 and
        /// 256.
        /// </summary>
        private int Alphapercent = 255;

        private static int GameWidth = 1280;

        private static int GameHeight = 720;

        /// <summary>
        /// Ten text rows, each with a shadow offset 10 pixels right and down. The row step is 720 *
        /// 7 / 100 = 50 in integer math, so row 1 sits at (256, 220) and each following row is 50
        /// lower, down to row 10 at (256, 670).
        /// </summary>
        private Vector2 vMenuText1 = new Vector2(GameWidth / 5, GameHeight - 10 * ((GameHeight * 7) / 100));

        private Vector2 vMenuText1Shadow = new Vector2((GameWidth / 5) + 10, 10 + GameHeight - 10 * ((GameHeight * 7) / 100));

        private Vector2 vMenuText2 = new Vector2(GameWidth / 5, GameHeight - 9 * ((GameHeight * 7) / 100));
        private Vector2 vMenuText2Shadow = new Vector2((GameWidth / 5) + 10, 10 + GameHeight - 9 * ((GameHeight * 7) / 100));

        private Vector2 vMenuText3 = new Vector2(GameWidth / 5, GameHeight - 8 * ((GameHeight * 7) / 100));
        private Vector2 vMenuText3Shadow = new Vector2((GameWidth / 5) + 10, 10 + GameHeight - 8 * ((GameHeight * 7) / 100));

        private Vector2 vMenuText4 = new Vector2(GameWidth / 5, GameHeight - 7 * ((GameHeight * 7) / 100));
        private Vector2 vMenuText4Shadow = new Vector2((GameWidth / 5) + 10, 10 + GameHeight - 7 * ((GameHeight * 7) / 100));

        private Vector2 vMenuText5 = new Vector2(GameWidth / 5, GameHeight - 6 * ((GameHeight * 7) / 100));
        private Vector2 vMenuText5Shadow = new Vector2((GameWidth / 5) + 10, 10 + GameHeight - 6 * ((GameHeight * 7) / 100));

        private Vector2 vMenuText6 = new Vector2(GameWidth / 5, GameHeight - 5 * ((GameHeight * 7) / 100));
        private Vector2 vMenuText6Shadow = new Vector2((GameWidth / 5) + 10, 10 + GameHeight - 5 * ((GameHeight * 7) / 100));

        private Vector2 vMenuText7 = new Vector2(GameWidth / 5, GameHeight - 4 * ((GameHeight * 7) / 100));
        private Vector2 vMenuText7Shadow = new Vector2((GameWidth / 5) + 10, 10 + GameHeight - 4 * ((GameHeight * 7) / 100));

        private Vector2 vMenuText8 = new Vector2(GameWidth / 5, GameHeight - 3 * ((GameHeight * 7) / 100));
        private Vector2 vMenuText8Shadow = new Vector2((GameWidth / 5) + 10, 10 + GameHeight - 3 * ((GameHeight * 7) / 100));

        private Vector2 vMenuText9 = new Vector2(GameWidth / 5, GameHeight - 2 * ((GameHeight * 7) / 100));
        private Vector2 vMenuText9Shadow = new Vector2((GameWidth / 5) + 10, 10 + GameHeight - 2 * ((GameHeight * 7) / 100));

        private Vector2 vMenuText10 = new Vector2(GameWidth / 5, GameHeight - 1 * ((GameHeight * 7) / 100));
        private Vector2 vMenuText10Shadow = new Vector2((GameWidth / 5) + 10, 10 + GameHeight - 1 * ((GameHeight * 7) / 100));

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

        public bool IsWarning
        {
            get { return bWarning; }
            set { bWarning = value; }
        }

        public bool IsTitle
        {
            get { return bTitle; }
            set { bTitle = value; }
        }

        public bool IsStoryTelling
        {
            get { return bStoryTelling; }
            set { bStoryTelling = value; }
        }

        public int MovingX
        {
            get { return Xplace; }
            set { Xplace = value; }
        }

        public int Z
        {
            get { return iZ; }
            set { iZ = value; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Shows a number at full alpha without touching Poping or the style flags, so whatever
        /// flag mix is current still picks the style in Draw.
        /// </summary>
        public void Print(int x, int y, int Score)
        {
            iCurrentFrame = 0;
            this.iX = x;
            this.iY = y;
            this.iScore = Score;
            this.Str = Score.ToString();
            this.Xplace = iX + iZ;
            this.bActive = true;
            Alphapercent = 255;
        }

        /// <summary>
        /// Sets the start alpha by flag: 255 for plain text, 1 for a title so it fades in, and 0
        /// for a warning, which wins when both flags are set. Titles and warnings rise over about
        /// 254 Updates and then fade the same way; plain text starts at 255 and turns to fading on
        /// its first Update.
        /// </summary>
        public void Print(int x, int y, string StrToPrint)
        {
            iCurrentFrame = 0;
            this.iX = x;
            this.iY = y;
            this.Str = StrToPrint;
            this.Xplace = iX + iZ;
            this.bActive = true;
            Poping = true;
            if (!bTitle)
            {
                Alphapercent = 255;
            }

            if (bTitle)

            {
                Alphapercent = 1;
            }

            if (bWarning)
            {
                Alphapercent = 0;
            }
        }

        /// <summary>
        /// Shows the current Str again at a new place, fading in from alpha 1. After a Reset, Str
        /// is empty.
        /// </summary>
        public void Print(int x, int y)
        {
            iCurrentFrame = 0;
            this.iX = x;
            this.iY = y;
            this.Xplace = iX + iZ;
            this.bActive = true;
            Poping = true;
            Alphapercent = 1;
        }

        /// <summary>
        /// Switches the item off and clears bWarning, but leaves bTitle and bStoryTelling set, so a
        /// caller that reuses the item in another style must clear them itself.
        /// </summary>
        public void Reset()
        {
            this.iCurrentFrame = 0;
            this.Xplace = iX + iZ;
            this.iScore = 0;
            this.Str = "";
            this.bActive = false;
            this.bWarning = false;
            this.Poping = true;
            Alphapercent = 0;
        }

        /// <summary>
        /// Frames lie side by side in 40 by 40 cells, so frame n starts at x = 40n.
        /// </summary>
        public Rectangle GetSourceRect()
        {
            return new Rectangle(this.iFrameWidth * this.iCurrentFrame, 0, this.iFrameWidth, this.iFrameHeight);
        }

        /// <summary>
        /// Allows the game component to draw itself.
        /// </summary>
        public void Draw(SpriteBatch sb, SpriteFont sf, SpriteFont sf2, SpriteFont sf3, Texture2D T1, GameTime gameTime)
        {
            // Warning style: a banner from T1, 1280 wide and 10 pixels taller than the measured
            // text, centred on (Xplace, Y) through its origin, with the text centred over it. Both
            // layers use the current alpha.
            if (this.bActive == true && this.bWarning == true && this.bTitle == false && bStoryTelling == false)
            {
                sb.Draw(T1, new Vector2(this.Xplace, this.iY), new Rectangle(0, 0, 1280, (int)sf.MeasureString(this.Str).Y + 10), new Color(255, 255, 255, Alphapercent), MathHelper.ToRadians(0), new Vector2(640, ((int)sf.MeasureString(this.Str).Y + 10) / 2), 1, SpriteEffects.None, 0f);
                sb.DrawString(sf, this.Str, new Vector2(this.Xplace - ((int)sf.MeasureString(this.Str).X) / 2, this.iY - ((int)sf.MeasureString(this.Str).Y) / 2), new Color(255, 255, 255, Alphapercent));
            }
            else if (this.bActive == true && this.bWarning == false && this.bTitle == false && bStoryTelling == false)
            {
                // Plain style: the text is centred by subtracting half the measured size, with
                // each size truncated to int before halving.
                sb.DrawString(sf2, this.Str, new Vector2(this.Xplace - ((int)sf2.MeasureString(this.Str).X) / 2, this.iY - ((int)sf2.MeasureString(this.Str).Y) / 2), new Color(255, 255, 255, Alphapercent));
            }
            else if (this.bActive == true && this.bWarning == false && this.bTitle == true && bStoryTelling == false)
            {
                // Title style: the full text width is subtracted, so the text ends at Xplace
                // instead of centring on it. It is drawn in light grey with sf3.
                sb.DrawString(sf3, this.Str, new Vector2(this.Xplace - ((int)sf3.MeasureString(this.Str).X), this.iY - ((int)sf3.MeasureString(this.Str).Y) / 2), new Color(200, 200, 200, Alphapercent));
            }
            else if (this.bActive == true && this.bWarning == false && this.bTitle == false && bStoryTelling == true)
            {
                // Storytelling style: sf, centred like the warning text, but light grey and
                // without a banner.
                sb.DrawString(sf, this.Str, new Vector2(this.Xplace - ((int)sf.MeasureString(this.Str).X) / 2, this.iY - ((int)sf.MeasureString(this.Str).Y) / 2), new Color(200, 200, 200, Alphapercent));
            }
        }

        /// <summary>
        /// Only an active item changes. At 60 calls per second, a full rise or fall of about 254
        /// steps lasts a little over four seconds.
        /// </summary>
        public void Update(GameTime gameTime, int iWorld)
        {
            if (this.bActive == true)
            {
                this.fElapsed += (float)gameTime.ElapsedGameTime.TotalSeconds;
                this.Xplace = iX + iZ;

                if (Poping)
                {
                    Alphapercent = Alphapercent + 1;
                }
                else if (Poping == false)
                {
                    Alphapercent = Alphapercent - 1;
                }

                // The peak test runs before the zero test, so an item that reaches 254 turns to
                // fading on that same call.
                if (Alphapercent >= 254)
                {
                    Poping = false;
                }

                // Reaching 0 resets the item, which also turns Poping back on for the next Print.
                if (Alphapercent <= 0)
                {
                    Reset();
                }
            }
        }

        #endregion Methods
    }
}

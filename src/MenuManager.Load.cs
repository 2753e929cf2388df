/*
 * Builds the menu manager's fixed starting state. Field initialisers set the selection, page and
 * animation counters and size the arrays. The constructor then works in one pass: it reads trial
 * mode, creates the menu line objects, computes every text, icon and score position from GameWidth
 * and GameHeight, loads fonts and textures through the game's ContentManager, and finally creates
 * the smoke background and the star sprites. Each text position has a twin shadow position shifted
 * down and right. Some left-column slots copy right-column values, so the right column has to be
 * filled before the left one.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;

namespace Overdriven
{
    public partial class MenuManager
    {
        // BackgroundManager Effect
        public SmokeBackground BackgroundEffect01;

        /// <summary>
        /// One generator is kept for the whole object. System.Random instances created in quick
        /// succession can pick up the same time-based seed and then repeat the same sequence.
        /// </summary>
        private System.Random rndGen = new System.Random();
        /// <summary>
        /// The array length comes from the same MaxGouttes constant as the constructor's final
        /// loop, so that loop fills every slot. All slots are null until then.
        /// </summary>
        private ShiningStar[] ShiningStars = new ShiningStar[MaxGouttes];
        /// <summary>
        /// The array has 21 slots, but the constructor loads only slots 1 to 20. Slot 0 stays null,
        /// so any code reading index 0 gets null rather than a texture.
        /// </summary>
        private Texture2D[] t2dAchievements = new Texture2D[21];

        /// <summary>
        /// Starts at 1, matching the first set of world miniature textures loaded below
        /// (t2World1Mini1 and its siblings). Nothing here sets a world 0.
        /// </summary>
        public int MiniWorld = 1;
        /// <summary>
        /// Public and initialised from DefaultEndTextsY, so outside code can move this value and
        /// later reset it to the same default.
        /// </summary>
        public int YEndTexts = DefaultEndTextsY;

        /// <summary>
        /// Page numbering starts at 1, not 0.
        /// </summary>
        private int iPage = 1;

        /// <summary>
        /// Public and one-based like iPage. Code outside this class can read or set the current
        /// choice directly.
        /// </summary>
        public int Choice = 1;

        private int MenuBarAlpha = 20;
        private int iMenuBarSens = 1;
        private int iWorldMiniSens = 1;

        /// <summary>
        /// Both description strings start empty rather than null, so string operations on them work
        /// before any achievement text is assigned.
        /// </summary>
        private string sAchievmentsDescription = "";
        private string sAchievmentsDescription2 = "";
        /// <summary>
        /// LastState also starts as an empty string, so comparisons against it do not hit a null
        /// reference before the first state is recorded.
        /// </summary>
        string LastState = "";

        /// <summary>
        /// The titles start empty and are filled elsewhere. Empty strings keep measuring or drawing
        /// calls from receiving null.
        /// </summary>
        string AchievementTitle = "";
        string HighscoreTitle = "";

        public float fBoardUpdateInterval = 0.25f;

        // Menu
        private MenuLines[] Lines = new MenuLines[21];
        /// <summary>
        /// Lines has 21 slots and MapTitle has 9. The constructor creates an object in every slot
        /// of both arrays, so neither holds null after construction.
        /// </summary>
        private MenuLines[] MapTitle = new MenuLines[9];

        #region PositionMenu

        /// <summary>
        /// The array has 12 slots (0 to 11). Rows step down by one sixteenth of the screen height,
        /// starting at 5/16, and each row is lifted 16 pixels. For a height of 800, row 0 sits at
        /// 250 - 16 = 234 and row 1 at 300 - 16 = 284.
        /// </summary>
        private Vector2[] vCenterMenuText = new Vector2[12];
        private Vector2[] vCenterMenuTextShadow = new Vector2[12];

        /// <summary>
        /// These are the same centred rows without the 16-pixel lift. Only slots 0 to 8 are
        /// assigned, so slots 9 to 11 keep the Vector2 default of (0, 0).
        /// </summary>
        private Vector2[] vCenterMenuText2 = new Vector2[12];
        private Vector2[] vCenterMenuTextShadow2 = new Vector2[12];


        /// <summary>
        /// The array has 20 slots, but only 0 to 14 are assigned. Slots 15 to 19 stay at (0, 0), so
        /// a list longer than 15 items would draw its extra entries at the top-left corner.
        /// </summary>
        private Vector2[] vLeftMenuText = new Vector2[20];
        private Vector2[] vLeftMenuTextShadow = new Vector2[20];


        /// <summary>
        /// Only slots 1 to 14 are assigned. Slot 0 and slots 15 to 19 remain (0, 0).
        /// </summary>
        private Vector2[] vLeftSelectedMenuText = new Vector2[20];
        private Vector2[] vLeftSelectedMenuTextShadow = new Vector2[20];

        /// <summary>
        /// The array has 10 slots and slots 0 to 8 are set. Slot 9 stays (0, 0).
        /// </summary>
        private Vector2[] vRightMenuText = new Vector2[10];
        private Vector2[] vRightMenuTextShadow = new Vector2[10];

        /// <summary>
        /// Slots 1 to 8 are set. Slots 0 and 9 stay (0, 0).
        /// </summary>
        private Vector2[] vRightSelectedMenuText = new Vector2[10];
        private Vector2[] vRightSelectedMenuTextShadow = new Vector2[10];

        /// <summary>
        /// Arcade rows use the same 1/16 vertical spacing as the centred rows, but sit at one fifth
        /// of the width and are lifted 20 pixels. Slots 0 to 8 are set.
        /// </summary>
        private Vector2[] vArcadeMenuText = new Vector2[10];
        private Vector2[] vArcadeMenuTextShadow = new Vector2[10];


        /// <summary>
        /// The icon grid has 21 slots in two rows: slots 0 to 10 form the first row and slots 11 to
        /// 20 the second.
        /// </summary>
        private Vector2[] vIconPlace = new Vector2[21];
        private Vector2[] vIconPlaceShadow = new Vector2[21];


        /// <summary>
        /// The four score labels sit on the top edge at 1/5, 2/5, 3/5 and 4/5 of the width. For a
        /// width of 1280 that gives x = 256, 512, 768 and 1024.
        /// </summary>
        private Vector2 vScoreTextLocP1 = new Vector2(GameWidth / 5, 0);
        private Vector2 vScoreTextLocP2 = new Vector2((2 * GameWidth) / 5, 0);
        private Vector2 vScoreTextLocP3 = new Vector2((3 * GameWidth) / 5, 0);
        private Vector2 vScoreTextLocP4 = new Vector2((4 * GameWidth) / 5, 0);

        /// <summary>
        /// The y value is the full height minus 10% minus another tenth. For a height of 800 that
        /// is 800 - 80 - 80 = 640, with x at one fifth of the width.
        /// </summary>
        private Vector2 vMenuTrait01 = new Vector2(GameWidth / 5, GameHeight - GameHeight * 10 / 100 - GameHeight / 10);
        /// <summary>
        /// Sits at the left edge, one quarter of the way down the screen.
        /// </summary>
        private Vector2 vMenuTrait02 = new Vector2(0, GameHeight / 4);


        #endregion

        /// <summary>
        /// Five slots, one more than the four controllers XNA's PlayerIndex can address.
        /// </summary>
        private GamePadState[] gamepadstate = new GamePadState[5];

        /// <summary>
        /// Everything needed to draw the menu is prepared here, so construction has to happen after
        /// the game's content manager is available. Any asset that fails to load makes the
        /// constructor throw a ContentLoadException.
        /// </summary>
        public MenuManager(Game game, ThunderEffect T1)
        {
            // Trial status is read once, when the object is built. This constructor does not react
            // to a later change in trial status.
            if (Guide.IsTrialMode) DemoMode = true;
            else DemoMode = false;
            // Keeps the ThunderEffect passed in by the caller as a reference; no new effect is
            // created here.
            Thunder=T1;
             // The background manager is created before any coordinates or content, using the same
             // Game instance.
             backgroundManager = new BackgroundManager(game);
           // Every Lines slot gets its own MenuLines object, so later code can write to any index
           // from 0 to 20 without checking for null.
           for (int i = 0; i < 21; i++)
                Lines[i] = new MenuLines();

            // Each of the 9 MapTitle slots gets a separate MenuLines object, filling the array
            // completely.
            for (int i = 0; i < 9; i++)
                MapTitle[i] = new MenuLines();

            #region Coordinates
            // Each shadow is the text position moved 5 pixels right and 5 pixels down. For a width
            // of 1280 and a height of 800, row 0 text is at (640, 234) and its shadow at (645,
            // 239).
            vCenterMenuText[0] = new Vector2(GameWidth / 2, GameHeight * 5 / 16 - 16);
            vCenterMenuTextShadow[0] = new Vector2(GameWidth / 2 + 5, 5 + GameHeight * 5 / 16 - 16);

            vCenterMenuText[1] = new Vector2(GameWidth / 2, GameHeight * 6 / 16 - 16);
            vCenterMenuTextShadow[1] = new Vector2(GameWidth / 2 + 5, 5 + GameHeight * 6 / 16 - 16);

            vCenterMenuText[2] = new Vector2(GameWidth / 2, GameHeight * 7 / 16 - 16);
            vCenterMenuTextShadow[2] = new Vector2(GameWidth / 2 + 5, 5 + GameHeight * 7 / 16 - 16);

            vCenterMenuText[3] = new Vector2(GameWidth / 2, GameHeight * 8 / 16 - 16);
            vCenterMenuTextShadow[3] = new Vector2(GameWidth / 2 + 5, 5 + GameHeight * 8 / 16 - 16);

            vCenterMenuText[4] = new Vector2(GameWidth / 2, GameHeight * 9 / 16 - 16);
            vCenterMenuTextShadow[4] = new Vector2(GameWidth / 2 + 5, 5 + GameHeight * 9 / 16 - 16);

            vCenterMenuText[5] = new Vector2(GameWidth / 2, GameHeight * 10 / 16 - 16);
            vCenterMenuTextShadow[5] = new Vector2(GameWidth / 2 + 5, 5 + GameHeight * 10 / 16 - 16);

            vCenterMenuText[6] = new Vector2(GameWidth / 2, GameHeight * 11 / 16 - 16);
            vCenterMenuTextShadow[6] = new Vector2(GameWidth / 2 + 5, 5 + GameHeight * 11 / 16 - 16);

            vCenterMenuText[7] = new Vector2(GameWidth / 2, GameHeight * 12 / 16 - 16);
            vCenterMenuTextShadow[7] = new Vector2(GameWidth / 2 + 5, 5 + GameHeight * 12 / 16 - 16);

            vCenterMenuText[8] = new Vector2(GameWidth / 2, GameHeight * 13 / 16 - 16);
            vCenterMenuTextShadow[8] = new Vector2(GameWidth / 2 + 5, 5 + GameHeight * 13 / 16 - 16);

            vCenterMenuText[9] = new Vector2(GameWidth / 2, GameHeight * 14 / 16 - 16);
            vCenterMenuTextShadow[9] = new Vector2(GameWidth / 2 + 5, 5 + GameHeight * 14 / 16 - 16);

            vCenterMenuText[9] = new Vector2(GameWidth / 2, GameHeight * 15 / 16 - 16);
            vCenterMenuTextShadow[9] = new Vector2(GameWidth / 2 + 5, 5 + GameHeight * 15 / 16 - 16);

            vCenterMenuText[10] = new Vector2(GameWidth / 2, GameHeight * 16 / 16 - 16);
            vCenterMenuTextShadow[10] = new Vector2(GameWidth / 2 + 5, 5 + GameHeight * 16 / 16 - 16);

            vCenterMenuText[11] = new Vector2(GameWidth / 2, GameHeight * 17 / 16 - 16);
            vCenterMenuTextShadow[11] = new Vector2(GameWidth / 2 + 5, 5 + GameHeight * 17 / 16 - 0);



            // This second centred set uses the same row fractions without the 16-pixel lift. With
            // a height of 800, slot 0 is at y = 250 instead of 234.
            vCenterMenuText2[0] = new Vector2(GameWidth / 2, GameHeight * 5 / 16);
            vCenterMenuTextShadow2[0] = new Vector2(GameWidth / 2 + 5, 5 + GameHeight * 5 / 16);

            vCenterMenuText2[1] = new Vector2(GameWidth / 2, GameHeight * 6 / 16);
            vCenterMenuTextShadow2[1] = new Vector2(GameWidth / 2 + 5, 5 + GameHeight * 6 / 16);

            vCenterMenuText2[2] = new Vector2(GameWidth / 2, GameHeight * 7 / 16);
            vCenterMenuTextShadow2[2] = new Vector2(GameWidth / 2 + 5, 5 + GameHeight * 7 / 16);

            vCenterMenuText2[3] = new Vector2(GameWidth / 2, GameHeight * 8 / 16);
            vCenterMenuTextShadow2[3] = new Vector2(GameWidth / 2 + 5, 5 + GameHeight * 8 / 16);

            vCenterMenuText2[4] = new Vector2(GameWidth / 2, GameHeight * 9 / 16);
            vCenterMenuTextShadow2[4] = new Vector2(GameWidth / 2 + 5, 5 + GameHeight * 9 / 16);

            vCenterMenuText2[5] = new Vector2(GameWidth / 2, GameHeight * 10 / 16);
            vCenterMenuTextShadow2[5] = new Vector2(GameWidth / 2 + 5, 5 + GameHeight * 10 / 16);

            vCenterMenuText2[6] = new Vector2(GameWidth / 2, GameHeight * 11 / 16);
            vCenterMenuTextShadow2[6] = new Vector2(GameWidth / 2 + 5, 5 + GameHeight * 11 / 16);

            vCenterMenuText2[7] = new Vector2(GameWidth / 2, GameHeight * 12 / 16);
            vCenterMenuTextShadow2[7] = new Vector2(GameWidth / 2 + 5, 5 + GameHeight * 12 / 16);

            vCenterMenuText2[8] = new Vector2(GameWidth / 2, GameHeight * 13 / 16);
            vCenterMenuTextShadow2[8] = new Vector2(GameWidth / 2 + 5, 5 + GameHeight * 13 / 16);



            // For a width of 1280 and a height of 800, arcade row 0 is at (256, 230): x is 1280 /
            // 5, and y is 250 - 20. Its shadow is at (261, 235).
            vArcadeMenuText[0] = new Vector2(GameWidth / 5, GameHeight * 5 / 16 - 20);
            vArcadeMenuTextShadow[0] = new Vector2(GameWidth / 5 + 5, 5 + GameHeight * 5 / 16 - 20);

            vArcadeMenuText[1] = new Vector2(GameWidth / 5, GameHeight * 6 / 16 - 20);
            vArcadeMenuTextShadow[1] = new Vector2(GameWidth / 5 + 5, 5 + GameHeight * 6 / 16 - 20);

            vArcadeMenuText[2] = new Vector2(GameWidth / 5, GameHeight * 7 / 16 - 20);
            vArcadeMenuTextShadow[2] = new Vector2(GameWidth / 5 + 5, 5 + GameHeight * 7 / 16 - 20);

            vArcadeMenuText[3] = new Vector2(GameWidth / 5, GameHeight * 8 / 16 - 20);
            vArcadeMenuTextShadow[3] = new Vector2(GameWidth / 5 + 5, 5 + GameHeight * 8 / 16 - 20);

            vArcadeMenuText[4] = new Vector2(GameWidth / 5, GameHeight * 9 / 16 - 20);
            vArcadeMenuTextShadow[4] = new Vector2(GameWidth / 5 + 5, 5 + GameHeight * 9 / 16 - 20);

            vArcadeMenuText[5] = new Vector2(GameWidth / 5, GameHeight * 10 / 16 - 20);
            vArcadeMenuTextShadow[5] = new Vector2(GameWidth / 5 + 5, 5 + GameHeight * 10 / 16 - 20);

            vArcadeMenuText[6] = new Vector2(GameWidth / 5, GameHeight * 11 / 16 - 20);
            vArcadeMenuTextShadow[6] = new Vector2(GameWidth / 5 + 5, 5 + GameHeight * 11 / 16 - 20);

            vArcadeMenuText[7] = new Vector2(GameWidth / 5, GameHeight * 12 / 16 - 20);
            vArcadeMenuTextShadow[7] = new Vector2(GameWidth / 5 + 5, 5 + GameHeight * 12 / 16 - 20);

            vArcadeMenuText[8] = new Vector2(GameWidth / 5, GameHeight * 13 / 16 - 20);
            vArcadeMenuTextShadow[8] = new Vector2(GameWidth / 5 + 5, 5 + GameHeight * 13 / 16 - 20);

            // The right column sits at three quarters of the width, for example x = 960 on a
            // 1280-wide screen. Its rows match the 1/16 spacing of vLeftMenuText.
            vRightMenuText[0] = new Vector2(GameWidth * 3 / 4, GameHeight * 5 / 16);
            vRightMenuTextShadow[0] = new Vector2(GameWidth * 3 / 4 + 5, 5 + GameHeight * 5 / 16);

            vRightMenuText[1] = new Vector2(GameWidth * 3 / 4, GameHeight * 6 / 16);
            vRightMenuTextShadow[1] = new Vector2(GameWidth * 3 / 4 + 5, 5 + GameHeight * 6 / 16);

            vRightMenuText[2] = new Vector2(GameWidth * 3 / 4, GameHeight * 7 / 16);
            vRightMenuTextShadow[2] = new Vector2(GameWidth * 3 / 4 + 5, 5 + GameHeight * 7 / 16);

            vRightMenuText[3] = new Vector2(GameWidth * 3 / 4, GameHeight * 8 / 16);
            vRightMenuTextShadow[3] = new Vector2(GameWidth * 3 / 4 + 5, 5 + GameHeight * 8 / 16);

            vRightMenuText[4] = new Vector2(GameWidth * 3 / 4, GameHeight * 9 / 16);
            vRightMenuTextShadow[4] = new Vector2(GameWidth * 3 / 4 + 5, 5 + GameHeight * 9 / 16);

            vRightMenuText[5] = new Vector2(GameWidth * 3 / 4, GameHeight * 10 / 16);
            vRightMenuTextShadow[5] = new Vector2(GameWidth * 3 / 4 + 5, 5 + GameHeight * 10 / 16);

            vRightMenuText[6] = new Vector2(GameWidth * 3 / 4, GameHeight * 11 / 16);
            vRightMenuTextShadow[6] = new Vector2(GameWidth * 3 / 4 + 5, 5 + GameHeight * 11 / 16);

            vRightMenuText[7] = new Vector2(GameWidth * 3 / 4, GameHeight * 12 / 16);
            vRightMenuTextShadow[7] = new Vector2(GameWidth * 3 / 4 + 5, 5 + GameHeight * 12 / 16);

            vRightMenuText[8] = new Vector2(GameWidth * 3 / 4, GameHeight * 13 / 16);
            vRightMenuTextShadow[8] = new Vector2(GameWidth * 3 / 4 + 5, 5 + GameHeight * 13 / 16);

            // Selected rows are measured up from the bottom in steps of 7% of the height, and
            // index 1 is the highest. For a height of 800 the step is 56, so index 1 is at y = 800
            // - 560 = 240 and index 8 at 800 - 168 = 632. Text is indented 20 pixels and the
            // shadow 25.
            vRightSelectedMenuText[1] = new Vector2(GameWidth * 3 / 4 + 20, GameHeight - 10 * (GameHeight * 7 / 100));
            vRightSelectedMenuTextShadow[1] = new Vector2(GameWidth * 3 / 4 + 25, 5 + GameHeight - 10 * (GameHeight * 7 / 100));

            vRightSelectedMenuText[2] = new Vector2(GameWidth * 3 / 4 + 20, GameHeight - 9 * (GameHeight * 7 / 100));
            vRightSelectedMenuTextShadow[2] = new Vector2(GameWidth * 3 / 4 + 25, 5 + GameHeight - 9 * (GameHeight * 7 / 100));

            vRightSelectedMenuText[3] = new Vector2(GameWidth * 3 / 4 + 20, GameHeight - 8 * (GameHeight * 7 / 100));
            vRightSelectedMenuTextShadow[3] = new Vector2(GameWidth * 3 / 4 + 25, 5 + GameHeight - 8 * (GameHeight * 7 / 100));

            vRightSelectedMenuText[4] = new Vector2(GameWidth * 3 / 4 + 20, GameHeight - 7 * (GameHeight * 7 / 100));
            vRightSelectedMenuTextShadow[4] = new Vector2(GameWidth * 3 / 4 + 25, 5 + GameHeight - 7 * (GameHeight * 7 / 100));

            vRightSelectedMenuText[5] = new Vector2(GameWidth * 3 / 4 + 20, GameHeight - 6 * (GameHeight * 7 / 100));
            vRightSelectedMenuTextShadow[5] = new Vector2(GameWidth * 3 / 4 + 25, 5 + GameHeight - 6 * (GameHeight * 7 / 100));

            vRightSelectedMenuText[6] = new Vector2(GameWidth * 3 / 4 + 20, GameHeight - 5 * (GameHeight * 7 / 100));
            vRightSelectedMenuTextShadow[6] = new Vector2(GameWidth * 3 / 4 + 25, 5 + GameHeight - 5 * (GameHeight * 7 / 100));

            vRightSelectedMenuText[7] = new Vector2(GameWidth * 3 / 4 + 20, GameHeight - 4 * (GameHeight * 7 / 100));
            vRightSelectedMenuTextShadow[7] = new Vector2(GameWidth * 3 / 4 + 25, 5 + GameHeight - 4 * (GameHeight * 7 / 100));

            vRightSelectedMenuText[8] = new Vector2(GameWidth * 3 / 4 + 20, GameHeight - 3 * (GameHeight * 7 / 100));
            vRightSelectedMenuTextShadow[8] = new Vector2(GameWidth * 3 / 4 + 25, 5 + GameHeight - 3 * (GameHeight * 7 / 100));




            // The left column sits at one quarter of the width and uses the same 1/16 rows as the
            // right column. Slots 0 to 7 are computed directly.
            vLeftMenuText[0] = new Vector2(GameWidth / 4, GameHeight * 5 / 16);
            vLeftMenuTextShadow[0] = new Vector2(GameWidth / 4 + 5, 5 + GameHeight * 5 / 16);

            vLeftMenuText[1] = new Vector2(GameWidth / 4, GameHeight * 6 / 16);
            vLeftMenuTextShadow[1] = new Vector2(GameWidth / 4 + 5, 5 + GameHeight * 6 / 16);

            vLeftMenuText[2] = new Vector2(GameWidth / 4, GameHeight * 7 / 16);
            vLeftMenuTextShadow[2] = new Vector2(GameWidth / 4 + 5, 5 + GameHeight * 7 / 16);

            vLeftMenuText[3] = new Vector2(GameWidth / 4, GameHeight * 8 / 16);
            vLeftMenuTextShadow[3] = new Vector2(GameWidth / 4 + 5, 5 + GameHeight * 8 / 16);

            vLeftMenuText[4] = new Vector2(GameWidth / 4, GameHeight * 9 / 16);
            vLeftMenuTextShadow[4] = new Vector2(GameWidth / 4 + 5, 5 + GameHeight * 9 / 16);

            vLeftMenuText[5] = new Vector2(GameWidth / 4, GameHeight * 10 / 16);
            vLeftMenuTextShadow[5] = new Vector2(GameWidth / 4 + 5, 5 + GameHeight * 10 / 16);

            vLeftMenuText[6] = new Vector2(GameWidth / 4, GameHeight * 11 / 16);
            vLeftMenuTextShadow[6] = new Vector2(GameWidth / 4 + 5, 5 + GameHeight * 11 / 16);

            vLeftMenuText[7] = new Vector2(GameWidth / 4, GameHeight * 12 / 16);
            vLeftMenuTextShadow[7] = new Vector2(GameWidth / 4 + 5, 5 + GameHeight * 12 / 16);

            // Left slots 8 to 14 take the right column's rows 1 to 7, so a list of more than 8
            // items continues in the right column starting at its second row. This only works
            // because the right column is filled above; moved earlier, these copies would be (0,
            // 0). Vector2 is a struct, so the values are copied and later edits to the right array
            // do not carry over.
            vLeftMenuText[8] = vRightMenuText[1];
            vLeftMenuTextShadow[8] = vRightMenuTextShadow[1];

            vLeftMenuText[9] = vRightMenuText[2];
            vLeftMenuTextShadow[9] = vRightMenuTextShadow[2];

            vLeftMenuText[10] = vRightMenuText[3];
            vLeftMenuTextShadow[10] = vRightMenuTextShadow[3];

            vLeftMenuText[11] = vRightMenuText[4];
            vLeftMenuTextShadow[11] = vRightMenuTextShadow[4];

            vLeftMenuText[12] = vRightMenuText[5];
            vLeftMenuTextShadow[12] = vRightMenuTextShadow[5];

            vLeftMenuText[13] = vRightMenuText[6];
            vLeftMenuTextShadow[13] = vRightMenuTextShadow[6];

            vLeftMenuText[14] = vRightMenuText[7];
            vLeftMenuTextShadow[14] = vRightMenuTextShadow[7];

            // Same bottom-up 7% steps as the right selected column, starting at a quarter of the
            // width plus 20. Only slots 1 to 7 are computed here.
            vLeftSelectedMenuText[1] = new Vector2(GameWidth / 4 + 20, GameHeight - 10 * (GameHeight * 7 / 100));
            vLeftSelectedMenuTextShadow[1] = new Vector2(GameWidth / 4 + 25, 5 + GameHeight - 10 * (GameHeight * 7 / 100));

            vLeftSelectedMenuText[2] = new Vector2(GameWidth / 4 + 20, GameHeight - 9 * (GameHeight * 7 / 100));
            vLeftSelectedMenuTextShadow[2] = new Vector2(GameWidth / 4 + 25, 5 + GameHeight - 9 * (GameHeight * 7 / 100));

            vLeftSelectedMenuText[3] = new Vector2(GameWidth / 4 + 20, GameHeight - 8 * (GameHeight * 7 / 100));
            vLeftSelectedMenuTextShadow[3] = new Vector2(GameWidth / 4 + 25, 5 + GameHeight - 8 * (GameHeight * 7 / 100));

            vLeftSelectedMenuText[4] = new Vector2(GameWidth / 4 + 20, GameHeight - 7 * (GameHeight * 7 / 100));
            vLeftSelectedMenuTextShadow[4] = new Vector2(GameWidth / 4 + 25, 5 + GameHeight - 7 * (GameHeight * 7 / 100));

            vLeftSelectedMenuText[5] = new Vector2(GameWidth / 4 + 20, GameHeight - 6 * (GameHeight * 7 / 100));
            vLeftSelectedMenuTextShadow[5] = new Vector2(GameWidth / 4 + 25, 5 + GameHeight - 6 * (GameHeight * 7 / 100));

            vLeftSelectedMenuText[6] = new Vector2(GameWidth / 4 + 20, GameHeight - 5 * (GameHeight * 7 / 100));
            vLeftSelectedMenuTextShadow[6] = new Vector2(GameWidth / 4 + 25, 5 + GameHeight - 5 * (GameHeight * 7 / 100));

            vLeftSelectedMenuText[7] = new Vector2(GameWidth / 4 + 20, GameHeight - 4 * (GameHeight * 7 / 100));
            vLeftSelectedMenuTextShadow[7] = new Vector2(GameWidth / 4 + 25, 5 + GameHeight - 4 * (GameHeight * 7 / 100));

            // Selected left slots 8 to 14 copy the unselected right positions rather than
            // vRightSelectedMenuText, so they have no 20-pixel indent and follow the 1/16 row
            // spacing instead of the 7% steps.
            vLeftSelectedMenuText[8] = vRightMenuText[1];
            vLeftSelectedMenuTextShadow[8] = vRightMenuTextShadow[1];

            vLeftSelectedMenuText[9] = vRightMenuText[2];
            vLeftSelectedMenuTextShadow[9] = vRightMenuTextShadow[2];

            vLeftSelectedMenuText[10] = vRightMenuText[3];
            vLeftSelectedMenuTextShadow[10] = vRightMenuTextShadow[3];

            vLeftSelectedMenuText[11] = vRightMenuText[4];
            vLeftSelectedMenuTextShadow[11] = vRightMenuTextShadow[4];

            vLeftSelectedMenuText[12] = vRightMenuText[5];
            vLeftSelectedMenuTextShadow[12] = vRightMenuTextShadow[5];

            vLeftSelectedMenuText[13] = vRightMenuText[6];
            vLeftSelectedMenuTextShadow[13] = vRightMenuTextShadow[6];

            vLeftSelectedMenuText[14] = vRightMenuText[7];
            vLeftSelectedMenuTextShadow[14] = vRightMenuTextShadow[7];

            // GameWidth / 11 is computed first and then scaled, so columns are evenly spaced by
            // one eleventh of the width. For a width of 1100 and a height of 800, row one icons
            // sit at x = 0, 100, ..., 1000 and y = 400.
            vIconPlace[0] = new Vector2(GameWidth / 11 * 0, GameHeight / 4 * 2);
            vIconPlace[1] = new Vector2(GameWidth / 11 * 1, GameHeight / 4 * 2);
            vIconPlace[2] = new Vector2(GameWidth / 11 * 2, GameHeight / 4 * 2);
            vIconPlace[3] = new Vector2(GameWidth / 11 * 3, GameHeight / 4 * 2);
            vIconPlace[4] = new Vector2(GameWidth / 11 * 4, GameHeight / 4 * 2);
            vIconPlace[5] = new Vector2(GameWidth / 11 * 5, GameHeight / 4 * 2);
            vIconPlace[6] = new Vector2(GameWidth / 11 * 6, GameHeight / 4 * 2);
            vIconPlace[7] = new Vector2(GameWidth / 11 * 7, GameHeight / 4 * 2);
            vIconPlace[8] = new Vector2(GameWidth / 11 * 8, GameHeight / 4 * 2);
            vIconPlace[9] = new Vector2(GameWidth / 11 * 9, GameHeight / 4 * 2);
            vIconPlace[10] = new Vector2(GameWidth / 11 * 10, GameHeight / 4 * 2);
            // The second row starts at column 1, not column 0, so it holds ten icons. It sits at
            // three quarters of the height minus 20, which is y = 580 for a height of 800.
            vIconPlace[11] = new Vector2(GameWidth / 11 * 1, GameHeight / 4 * 3 - 20);
            vIconPlace[12] = new Vector2(GameWidth / 11 * 2, GameHeight / 4 * 3 - 20);
            vIconPlace[13] = new Vector2(GameWidth / 11 * 3, GameHeight / 4 * 3 - 20);
            vIconPlace[14] = new Vector2(GameWidth / 11 * 4, GameHeight / 4 * 3 - 20);
            vIconPlace[15] = new Vector2(GameWidth / 11 * 5, GameHeight / 4 * 3 - 20);
            vIconPlace[16] = new Vector2(GameWidth / 11 * 6, GameHeight / 4 * 3 - 20);
            vIconPlace[17] = new Vector2(GameWidth / 11 * 7, GameHeight / 4 * 3 - 20);
            vIconPlace[18] = new Vector2(GameWidth / 11 * 8, GameHeight / 4 * 3 - 20);
            vIconPlace[19] = new Vector2(GameWidth / 11 * 9, GameHeight / 4 * 3 - 20);
            vIconPlace[20] = new Vector2(GameWidth / 11 * 10, GameHeight / 4 * 3 - 20);

            // Icon shadows are shifted 10 pixels on both axes. Slot 0 uses a plain 10 for x
            // because its icon column is at x = 0.
            vIconPlaceShadow[0] = new Vector2(10, 10 + GameHeight / 4 * 2);
            vIconPlaceShadow[1] = new Vector2(10 + GameWidth / 11 * 1, 10 + GameHeight / 4 * 2);
            vIconPlaceShadow[2] = new Vector2(10 + GameWidth / 11 * 2, 10 + GameHeight / 4 * 2);
            vIconPlaceShadow[3] = new Vector2(10 + GameWidth / 11 * 3, 10 + GameHeight / 4 * 2);
            vIconPlaceShadow[4] = new Vector2(10 + GameWidth / 11 * 4, 10 + GameHeight / 4 * 2);
            vIconPlaceShadow[5] = new Vector2(10 + GameWidth / 11 * 5, 10 + GameHeight / 4 * 2);
            vIconPlaceShadow[6] = new Vector2(10 + GameWidth / 11 * 6, 10 + GameHeight / 4 * 2);
            vIconPlaceShadow[7] = new Vector2(10 + GameWidth / 11 * 7, 10 + GameHeight / 4 * 2);
            vIconPlaceShadow[8] = new Vector2(10 + GameWidth / 11 * 8, 10 + GameHeight / 4 * 2);
            vIconPlaceShadow[9] = new Vector2(10 + GameWidth / 11 * 9, 10 + GameHeight / 4 * 2);
            vIconPlaceShadow[10] = new Vector2(10 + GameWidth / 11 * 10, 10 + GameHeight / 4 * 2);
            vIconPlaceShadow[11] = new Vector2(10 + GameWidth / 11 * 1, 10 + GameHeight / 4 * 3 - 20);
            vIconPlaceShadow[12] = new Vector2(10 + GameWidth / 11 * 2, 10 + GameHeight / 4 * 3 - 20);
            vIconPlaceShadow[13] = new Vector2(10 + GameWidth / 11 * 3, 10 + GameHeight / 4 * 3 - 20);
            vIconPlaceShadow[14] = new Vector2(10 + GameWidth / 11 * 4, 10 + GameHeight / 4 * 3 - 20);
            vIconPlaceShadow[15] = new Vector2(10 + GameWidth / 11 * 5, 10 + GameHeight / 4 * 3 - 20);
            vIconPlaceShadow[16] = new Vector2(10 + GameWidth / 11 * 6, 10 + GameHeight / 4 * 3 - 20);
            vIconPlaceShadow[17] = new Vector2(10 + GameWidth / 11 * 7, 10 + GameHeight / 4 * 3 - 20);
            vIconPlaceShadow[18] = new Vector2(10 + GameWidth / 11 * 8, 10 + GameHeight / 4 * 3 - 20);
            vIconPlaceShadow[19] = new Vector2(10 + GameWidth / 11 * 9, 10 + GameHeight / 4 * 3 - 20);
            vIconPlaceShadow[20] = new Vector2(10 + GameWidth / 11 * 10, 10 + GameHeight / 4 * 3 - 20); 
            #endregion

            // Every load below goes through the game's shared ContentManager. The assets therefore
            // live and unload with that manager, not with this object.
            ContentManager Content = game.Content;
          
            #region Fonts
            // Asset names are relative to the content root. The doubled backslashes are C# escapes
            // for single path separators.
            spriteFont = Content.Load<SpriteFont>("Fonts\\Little");
            spriteFontScore = Content.Load<SpriteFont>("Fonts\\MediumScore");

            spriteFontBig = Content.Load<SpriteFont>("Fonts\\Big");
            spriteFontBigEffects = Content.Load<SpriteFont>("Fonts\\BigEffects");
       
            spriteFontMenu = Content.Load<SpriteFont>("Fonts\\Medium");
            spriteFontMenuMid = Content.Load<SpriteFont>("Fonts\\MediumMinus");
            spriteFontMenuMidSelected = Content.Load<SpriteFont>("Fonts\\MediumMinusSelected");
            spriteFontMenuLow = Content.Load<SpriteFont>("Fonts\\MediumMinusLow");
            // WorldTitle loads the same asset as spriteFontMenuLow. ContentManager caches assets
            // by name, so both fields refer to one loaded font.
            WorldTitle = Content.Load<SpriteFont>("Fonts\\MediumMinusLow");
            #endregion

            // The logo and the cover artwork are loaded as plain textures from the UI folder.
            t2dLogo = Content.Load<Texture2D>("Textures\\UI\\OverdrivenLogo");
            t2dOverdrivenArtWork = Content.Load<Texture2D>("Textures\\UI\\OverdrivenArtWorkCover");

            #region Loading Icons
            // Each achievement slot from 1 to 20 receives its own icon, with the slot number set
            // by the assignment order here. The lock icon is kept in a separate field, outside the
            // array.
            t2dLockIcon = Content.Load<Texture2D>("Textures\\UI\\Lock-icon");
            t2dAchievements[1] = Content.Load<Texture2D>("Textures\\UI\\IconEndOfUniverse");
            t2dAchievements[2] = Content.Load<Texture2D>("Textures\\UI\\Gruuck");
            t2dAchievements[3] = Content.Load<Texture2D>("Textures\\UI\\PutTheBomb");
            t2dAchievements[4] = Content.Load<Texture2D>("Textures\\UI\\IconMillion");
            t2dAchievements[5] = Content.Load<Texture2D>("Textures\\UI\\Bruuck");
            t2dAchievements[6] = Content.Load<Texture2D>("Textures\\UI\\TheGhostDefender");
            t2dAchievements[7] = Content.Load<Texture2D>("Textures\\UI\\SaveTheGirl");
            t2dAchievements[8] = Content.Load<Texture2D>("Textures\\UI\\ThreatenedSpecies");
            t2dAchievements[9] = Content.Load<Texture2D>("Textures\\UI\\IconTheCowLector");
            t2dAchievements[10] = Content.Load<Texture2D>("Textures\\UI\\15Keys");
            t2dAchievements[11] = Content.Load<Texture2D>("Textures\\UI\\35Keys");
            t2dAchievements[12] = Content.Load<Texture2D>("Textures\\UI\\World1Hard");
            t2dAchievements[13] = Content.Load<Texture2D>("Textures\\UI\\World2Hard");
            t2dAchievements[14] = Content.Load<Texture2D>("Textures\\UI\\World3Hard");
            t2dAchievements[15] = Content.Load<Texture2D>("Textures\\UI\\World4Hard");
            t2dAchievements[16] = Content.Load<Texture2D>("Textures\\UI\\World5Hard");
            t2dAchievements[17] = Content.Load<Texture2D>("Textures\\UI\\World6Hard");
            t2dAchievements[18] = Content.Load<Texture2D>("Textures\\UI\\World7Hard");
            t2dAchievements[19] = Content.Load<Texture2D>("Textures\\UI\\IconHardCoreGamer");
            t2dAchievements[20] = Content.Load<Texture2D>("Textures\\UI\\IconOverdriven");

            // These are the empty icon slot, the selector outline and the OK and NotOK marks,
            // loaded alongside the achievement icons.
            t2dIconEmpty = Content.Load<Texture2D>("Textures\\UI\\IconEmpty");
            t2dIconSelector = Content.Load<Texture2D>("Textures\\UI\\IconContour");
            t2dOK = Content.Load<Texture2D>("Textures\\UI\\OK");
            t2dNotOK = Content.Load<Texture2D>("Textures\\UI\\NotOK");
            #endregion

            // The star texture has to be loaded before the final loop, which passes it to every
            // ShiningStar.
            t2dShiningStars = Content.Load<Texture2D>("Textures\\Effects\\ShiningStar");
            t2dArrowDown = Content.Load<Texture2D>("Textures\\UI\\ArrowDown");
            t2dMenuBar = Content.Load<Texture2D>("Textures\\UI\\MenuBar");
            t2dMenuSlot = Content.Load<Texture2D>("Textures\\UI\\MenuSlot");
            t2dTrait01 = Content.Load<Texture2D>("Textures\\UI\\Trait01");
            t2dTrait02 = Content.Load<Texture2D>("Textures\\UI\\Trait02");

            // Button prompt images for the four face buttons, their outline, and two keyboard key
            // images, all taken from the X360Buttons folder.
            A_Button = Content.Load<Texture2D>("Textures\\UI\\X360Buttons\\A_Button");
            B_Button = Content.Load<Texture2D>("Textures\\UI\\X360Buttons\\B_Button");
            X_Button = Content.Load<Texture2D>("Textures\\UI\\X360Buttons\\X_Button");
            Y_Button = Content.Load<Texture2D>("Textures\\UI\\X360Buttons\\Y_Button");
            Contour = Content.Load<Texture2D>("Textures\\UI\\X360Buttons\\Contour");
            t2dComputerKey = Content.Load<Texture2D>("Textures\\UI\\X360Buttons\\ComputerKey");
            t2dComputerSpaceKey = Content.Load<Texture2D>("Textures\\UI\\X360Buttons\\ComputerSpaceKey");

            t2dWhitePixel = Content.Load<Texture2D>("Textures\\UI\\WhitePixel");

            // Icons for the five power-up kinds, loaded from the Powerups folder rather than UI.
            t2dLifeUp = Content.Load<Texture2D>("Textures\\Powerups\\1Up");
            t2dPowerUp = Content.Load<Texture2D>("Textures\\Powerups\\PowerUp");
            t2dBombs = Content.Load<Texture2D>("Textures\\Powerups\\FlashBomb");
            t2dWaves = Content.Load<Texture2D>("Textures\\Powerups\\WavesFire");
            t2dQuintFire = Content.Load<Texture2D>("Textures\\Powerups\\QuintFire");

            #region Loading Mini World Menu
            // Seven worlds with three miniatures each, plus one lock image. The first miniature of
            // each world uses the asset name without a numeric suffix.
            t2World1Mini1 = Content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World1Mini");
            t2World1Mini2 = Content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World1Mini2");
            t2World1Mini3 = Content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World1Mini3");
            t2World2Mini1 = Content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World2Mini");
            t2World2Mini2 = Content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World2Mini2");
            t2World2Mini3 = Content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World2Mini3");
            t2World3Mini1 = Content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World3Mini");
            t2World3Mini2 = Content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World3Mini2");
            t2World3Mini3 = Content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World3Mini3");
            t2World4Mini1 = Content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World4Mini");
            t2World4Mini2 = Content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World4Mini2");
            t2World4Mini3 = Content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World4Mini3");
            t2World5Mini1 = Content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World5Mini");
            t2World5Mini2 = Content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World5Mini2");
            t2World5Mini3 = Content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World5Mini3");
            t2World6Mini1 = Content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World6Mini");
            t2World6Mini2 = Content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World6Mini2");
            t2World6Mini3 = Content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World6Mini3");
            t2World7Mini1 = Content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World7Mini");
            t2World7Mini2 = Content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World7Mini2");
            t2World7Mini3 = Content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\World7Mini3");
            t2dWorldLock = Content.Load<Texture2D>("Textures\\UI\\WorldMiniatures\\WorldLock");
	        #endregion

	        #region Loading Key Menu
	        // The key slot image comes from the Powerups folder and the key image from the Bonus
	        // folder.
	        t2dKeySlot = Content.Load<Texture2D>("Textures\\Powerups\\BonusLightEffect");
	        t2dKey = Content.Load<Texture2D>("Textures\\Bonus\\Key");
	        #endregion

            // The smoke background is created after all menu assets and before the stars, using
            // the same Game instance as the background manager.
            BackgroundEffect01 = new SmokeBackground(game);

            // Every star receives the same texture object, so all MaxGouttes stars share one
            // Texture2D. Because the loop bound and the array length use the same constant, each
            // slot is filled exactly once.
            for (int i = 0; i < MaxGouttes; i++)
            {
                ShiningStars[i] = new ShiningStar(t2dShiningStars);
            }
        }
    }
}

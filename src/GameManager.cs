/*
 * Holds one part of the GameManager class: game-wide settings, fixed-size pools of entities and
 * effects, loaded art, and a constructor that wires it all together. The constructor stores the
 * shared services it is given and builds helper objects from the Game. It then works out menu text
 * positions and creates five players and four enemy bullet pools. Next it loads fonts and textures
 * through the game's ContentManager. Only after that does it build the explosions, bonuses, keys,
 * particles and other objects whose constructors take those textures, so that order must be kept.
 * It ends by reading the keyboard and four gamepads and setting players 1 to 4 to controller
 * input; every array of objects declared here is filled before the constructor returns.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using EasyPak;

namespace Overdriven
{
   public partial class GameManager
   {
       /// <summary>
       /// One Random instance is kept for the manager's lifetime. On the .NET Framework,
       /// System.Random objects created in quick succession can get the same clock-based seed and
       /// produce identical sequences.
       /// </summary>
       System.Random rndGen = new System.Random();

       #region GAME CONFIGURATION VARIABLES

       /// <summary>
       /// Fifteen flags, all cleared near the end of the constructor. Any code indexing this array
       /// must stay within 0 to 14.
       /// </summary>
       public bool[] UsedSlot = new bool[15];
       /// <summary>
       /// Sized by iMaxKeys, the same length as ItemKeys, so one index is valid in both. The
       /// constructor resets every entry to false.
       /// </summary>
       public bool[] TempWorldKey = new bool[iMaxKeys];
       /// <summary>
       /// GameWidth and GameHeight are field initializers, so they already hold 1280 and 720 when
       /// the constructor body runs. The constructor derives the menu and player positions from
       /// these values.
       /// </summary>
       public int GameWidth = 1280;
       public int GameHeight = 720;
       public int DifficultyLevel = 1;
       public int World = 1;
       public bool DefaultScrolling = true; //What the player chose for the scrolling.
       public float SecondToShow = 60f;
       public int MenuBarAlpha = 20;
       public int iMenuBarSens = 1;          
       public int EnemyTimerCoeff = 1;
       public String GameMode = "Arcade";
       /// <summary>
       /// The three play-area bounds leave a 50-pixel margin inside the 1280x720 screen: left 50,
       /// right 1230 = 1280 - 50, bottom 670 = 720 - 50. That gives a playable width of 1230 - 50 =
       /// 1180.
       /// </summary>
       private int iPlayAreaBottom = 670;
       private int iPlayAreaLeft = 50;
       private int iPlayAreaRight = 1230;
       public int EnemyTimerUnit = 1;
       public int iMaxBullets = 48;
       /// <summary>
       /// BulletPower and EnemyBulletPower start with opposite signs, 6 and -4.
       /// </summary>
       private int BulletPower = 6;
       private int EnemyBulletPower = -4;
       private int PlayerNbr = 4;
       private float fPowerUpSpawnDelay = 4f;
       /// <summary>
       /// Both update intervals start at the same 0.01 value, but only fGameUpdateInterval is
       /// public.
       /// </summary>
       private float fBoardUpdateInterval = 0.01f; 
       public float fGameUpdateInterval = 0.01f; 
       /// <summary>
       /// One flag per player slot 0 to 4, matching the five-entry player array. The constructor
       /// clears all five before any player is built.
       /// </summary>
       public bool[] UsedPlayerColor = new bool[5];

       #endregion

        #region USER PREFERENCE CONFIGURATION VARIABLES

       public bool DefaultConfig = true; //enable DefaultConfig property
       public bool EnableEffects = true; //enable EnableEffects property
       public bool EnableClouds = true; //enable EnableCloud property
       public bool EnableOpaqueExplosion = true; //enable Opaque-Effect on Explosion
       public bool EnableMusic = true; //enable Music & SoundEffects
       public bool EnableFemaleVoice = true; //enable female voice
       private int IAplayerSens = 1;

       private string MessageText = "";
       /// <summary>
       /// Five entries, one per player slot. Each one is created in the same constructor loop that
       /// creates player[i].
       /// </summary>
       private BigCenterZoomingText[] BigZoomingText = new BigCenterZoomingText[5];

       #endregion
       
       #region OTHER CONFIGURATION VARIABLES

       /// <summary>
       /// These copy the shared constants into instance fields when the object is built. Changing
       /// them later alters only this instance's copy, not the constants the arrays above were
       /// sized from.
       /// </summary>
       public int pMaxOccludersAndEnemies = MaxOccludersAndEnemies;
       public int MaxEnemyBullets = iMaxEnemyBullets;
       public int AlphaMoveBloodySens = 1;
       
       #endregion

       #region GP-EASY

       // Local resolution Button gestion
       GPEButton[] gpeButton = new GPEButton[2];

       #endregion
       
       #region POWERUP

       /// <summary>
       /// Sized by iMaxPowerups. Each slot gets a PowerUp built from the Game in the constructor's
       /// final resource loop.
       /// </summary>
       private PowerUp[] powerups = new PowerUp[iMaxPowerups];

       #endregion
       
       #region BONUS & ITEMKEYS

       /// <summary>
       /// ItemKeys, Bonuses and RewardsText are declared empty here and filled in the constructor.
       /// Bonuses and RewardsText share the MaxOccludersAndEnemies length, so one index is valid in
       /// both.
       /// </summary>
       public ItemKey[] ItemKeys = new ItemKey[iMaxKeys];
       private Bonus[] Bonuses = new Bonus[MaxOccludersAndEnemies];
       private RewardText[] RewardsText = new RewardText[MaxOccludersAndEnemies];

       #endregion
       
       #region EXPLOSIONS

       /// <summary>
       /// Both explosion arrays have the same length as the occluder array. They are created in one
       /// later loop, each element given the explosion texture loaded just before that loop.
       /// </summary>
       public Explosion[] Explosions = new Explosion[MaxOccludersAndEnemies];
       private ExplosionBigCircle[] explosionBigCircle = new ExplosionBigCircle[MaxOccludersAndEnemies];
       
       #endregion

       #region OCCLUDERS

       /// <summary>
       /// These three arrays share one length and are filled together in a single loop, so index i
       /// is valid in all of them.
       /// </summary>
       public OccludersAndEnemiesGenerator[] OccludersAndEnemies = new OccludersAndEnemiesGenerator[MaxOccludersAndEnemies];
       private LazerBlock[] LazerBlocksLeft = new LazerBlock[MaxOccludersAndEnemies];
       private LazerBlock[] LazerBlocksRight = new LazerBlock[MaxOccludersAndEnemies];

        #endregion

       #region GOUTTES
       
       /// <summary>
       /// The four particle arrays all use MaxGouttes as their length and are filled in one shared
       /// loop, so they line up index for index.
       /// </summary>
       private GoutteTombante[] GouttesTombantes = new GoutteTombante[MaxGouttes];
       private GoutteImpact[] GouttesImpacts = new GoutteImpact[MaxGouttes];
       private ShiningStar[] ShiningStars = new ShiningStar[MaxGouttes];
       private FallingSnow[] fallingsnow = new FallingSnow[MaxGouttes];
       
       #endregion

       #region PLAYER&MENU VARIABLES

       /// <summary>
       /// ActivePlayers has four entries while player has five. The constructor builds player[0]
       /// differently from player[1] to player[4].
       /// </summary>
       public int[] ActivePlayers = new int[4];
       /// <summary>
       /// Slot 0 is placed at bottom centre with colour number 10. Slots 1 to 4 are spread across
       /// the width and later set to controller input.
       /// </summary>
       public Player[] player = new Player[5];
       /// <summary>
       /// Four parallel bullet pools of length iMaxEnemyBullets, one per colour. Each is filled in
       /// its own loop before any texture is loaded, since their constructors take no arguments.
       /// </summary>
       public EnemyBulletBlue[] EnemyBulletsBlue = new EnemyBulletBlue[iMaxEnemyBullets];
       public EnemyBulletGreen[] EnemyBulletsGreen = new EnemyBulletGreen[iMaxEnemyBullets];
       public EnemyBulletYellow[] EnemyBulletsYellow = new EnemyBulletYellow[iMaxEnemyBullets];
       public EnemyBulletPink[] EnemyBulletsPink = new EnemyBulletPink[iMaxEnemyBullets];
       /// <summary>
       /// Five entries so that indexes 1 to 4 line up with PlayerIndex One to Four and with
       /// player[1] to player[4]. The constructor never assigns index 0, so it keeps the struct
       /// default.
       /// </summary>
       public GamePadState[] gamepadstate = new GamePadState[5];
       /// <summary>
       /// Nine menu rows and nine matching shadow positions, all filled once in the constructor
       /// from GameWidth and GameHeight.
       /// </summary>
       Vector2[] vMenuText = new Vector2[9];
       Vector2[] vMenuTextShadow = new Vector2[9];

       #endregion
       
       #region RESSOURCES + CONSTRUCTOR

        public GameManager(
    Game game1,
    GameState Gs1,
    SoundManager Sm1,
    SavesAndAchievements Sa1,
    MenuManager MM1,
    FlashEffect Fl1,
    ThunderEffect Tf1)
        {
            // Guide.IsTrialMode reports whether the game is running as a trial. This code copies
            // it into DemoMode only once, at construction.
            if (Guide.IsTrialMode == true)
            {
                DemoMode = true;
            }
            else
            {
                DemoMode = false;
            }

            // The shared service objects are stored exactly as passed; the constructor does not
            // check any of them for null.
            gameState = Gs1;
            soundManager = Sm1;
            menuManager = MM1;
            savesAndAchievements = Sa1;
            FlashBackgroundFX = Fl1;
            Thunder = Tf1;

            // game must be assigned before the helper objects below, because each of them is
            // constructed from this field.
            game = game1;
            gameUI = new GameUI(game);
            fadetoblack = new FadeToBlack(game);
            backgroundManager = new BackgroundManager(game);
            parallaxEffects = new ParallaxEffects(game);
            // Local shortcut to the game's ContentManager, used by every load below. A
            // ContentManager returns the same cached instance when one asset name is loaded more
            // than once.
            ContentManager Content = game.Content;
            storyText = new StoryText(game);

            // Variables for the menu. (position)
            vMenuText[0] = new Vector2(GameWidth / 4, GameHeight * 5 / 16);
            // Each shadow is its text position moved 5 pixels right and 5 down. Rows step by 720 /
            // 16 = 45 pixels from 5/16 of the height. Row 0 sits at (320, 225) with its shadow at
            // (325, 230); row 8 sits at (320, 585) with its shadow at (325, 590).
            vMenuTextShadow[0] = new Vector2(GameWidth / 4 + 5, 5 + GameHeight * 5 / 16);
            vMenuText[1] = new Vector2(GameWidth / 4, GameHeight * 6 / 16);
            vMenuTextShadow[1] = new Vector2(GameWidth / 4 + 5, 5 + GameHeight * 6 / 16);
            vMenuText[2] = new Vector2(GameWidth / 4, GameHeight * 7 / 16);
            vMenuTextShadow[2] = new Vector2(GameWidth / 4 + 5, 5 + GameHeight * 7 / 16);
            vMenuText[3] = new Vector2(GameWidth / 4, GameHeight * 8 / 16);
            vMenuTextShadow[3] = new Vector2(GameWidth / 4 + 5, 5 + GameHeight * 8 / 16);
            vMenuText[4] = new Vector2(GameWidth / 4, GameHeight * 9 / 16);
            vMenuTextShadow[4] = new Vector2(GameWidth / 4 + 5, 5 + GameHeight * 9 / 16);
            vMenuText[5] = new Vector2(GameWidth / 4, GameHeight * 10 / 16);
            vMenuTextShadow[5] = new Vector2(GameWidth / 4 + 5, 5 + GameHeight * 10 / 16);
            vMenuText[6] = new Vector2(GameWidth / 4, GameHeight * 11 / 16);
            vMenuTextShadow[6] = new Vector2(GameWidth / 4 + 5, 5 + GameHeight * 11 / 16);
            vMenuText[7] = new Vector2(GameWidth / 4, GameHeight * 12 / 16);
            vMenuTextShadow[7] = new Vector2(GameWidth / 4 + 5, 5 + GameHeight * 12 / 16);
            vMenuText[8] = new Vector2(GameWidth / 4, GameHeight * 13 / 16);
            vMenuTextShadow[8] = new Vector2(GameWidth / 4 + 5, 5 + GameHeight * 13 / 16);

            // Clears all iMaxKeys world-key flags, so the array starts with no key marked.
            for (int i = 0; i < iMaxKeys; i++)
            {
                TempWorldKey[i] = false;
            }

            #region INITIALIZE PLAYERS

            // Clears the five colour flags before any player is created, so no colour starts out
            // taken.
            for (int i = 0; i < 5; i++)
            {
                UsedPlayerColor[i] = false;
            }

            // Builds the five zooming texts and the five players in one pass. Slot 0 and slots 1
            // to 4 get different start positions and colour numbers.
            for (int i = 0; i < 5; i++)
            {
                BigZoomingText[i] = new BigCenterZoomingText(game);

                if (i != 0)
                {
                    // Slots 1 to 4 are spread evenly at x = 1280 * i / 5, giving 256, 512, 768 and
                    // 1024, all at mid-height y = 360. Each slot takes its own index as its colour
                    // number, and its colour flag stays cleared.
                    player[i] = new Player(game, (this.GameWidth * i / 5), this.GameHeight / 2);
                    player[i].ChosenColorNbr = i;
                    UsedPlayerColor[i] = false;
                }
                else
                {
                    // Slot 0 starts at bottom centre, x = 640 and y = 720 - 180 = 540. Its colour
                    // number is 10, outside the 1 to 4 range the other slots use, and its colour
                    // flag is not touched here.
                    player[i] = new Player(game, (this.GameWidth / 2), this.GameHeight - this.GameHeight / 4);
                    player[i].ChosenColorNbr = 10;
                }

                // Every slot records its own index, so a Player object carries its position in the
                // player array.
                player[i].PlayerNumber = i;
            }

            #endregion

            #region INITIALIZE ENEMIES BULLETS

            // Each pool is filled up front, so every entry holds an object and none is null when
            // game code indexes into it.
            for (int i = 0; i < iMaxEnemyBullets; i++)
            {
                EnemyBulletsBlue[i] = new EnemyBulletBlue();
            }

            for (int i = 0; i < iMaxEnemyBullets; i++)
            {
                EnemyBulletsGreen[i] = new EnemyBulletGreen();
            }

            for (int i = 0; i < iMaxEnemyBullets; i++)
            {
                EnemyBulletsYellow[i] = new EnemyBulletYellow();
            }

            for (int i = 0; i < iMaxEnemyBullets; i++)
            {
                EnemyBulletsPink[i] = new EnemyBulletPink();
            }

            #endregion

            #region INITIALIZE FONTS, MENU, UI

            // Content.Load throws if the named asset is missing from the built content, so a wrong
            // path stops construction at that line. The paths use escaped backslashes as folder
            // separators.
            t2dWaterWorld = Content.Load<Texture2D>("Textures\\Backgrounds\\WaterWorld");
            t2dThunder = Content.Load<Texture2D>("Textures\\Effects\\Thunder");

            // Fonts
            spriteFont = Content.Load<SpriteFont>("Fonts\\Little");
            spriteFontBig = Content.Load<SpriteFont>("Fonts\\Big");
            spriteFontBigEffects = Content.Load<SpriteFont>("Fonts\\BigEffects");
            spriteFontMenu = Content.Load<SpriteFont>("Fonts\\Medium");
            spriteFontScore = Content.Load<SpriteFont>("Fonts\\MediumScore");
            spriteFontMenuMid = Content.Load<SpriteFont>("Fonts\\MediumMinus");
            spriteFontMenuLow = Content.Load<SpriteFont>("Fonts\\MediumMinusLow");

            // Control Buttons
            A_Button = Content.Load<Texture2D>("Textures\\UI\\X360Buttons\\A_Button");
            B_Button = Content.Load<Texture2D>("Textures\\UI\\X360Buttons\\B_Button");
            X_Button = Content.Load<Texture2D>("Textures\\UI\\X360Buttons\\X_Button");
            Y_Button = Content.Load<Texture2D>("Textures\\UI\\X360Buttons\\Y_Button");
            Contour = Content.Load<Texture2D>("Textures\\UI\\X360Buttons\\Contour");

            // Control Keys
            t2dComputerKey = Content.Load<Texture2D>("Textures\\UI\\X360Buttons\\ComputerKey");
            t2dComputerSpaceKey = Content.Load<Texture2D>("Textures\\UI\\X360Buttons\\ComputerSpaceKey");

            // UI Safe Area
            t2dWhitePixel = Content.Load<Texture2D>("Textures\\UI\\WhitePixel");
            t2dBlackInterLace = Content.Load<Texture2D>("Textures\\UI\\BlackInterlaced");
            WarningMessageBar = Content.Load<Texture2D>("Textures\\UI\\WarningMessageBar");

            // Bonus
            t2dKeys = Content.Load<Texture2D>("Textures\\Bonus\\Key");
            t2dBonusLightEffect = Content.Load<Texture2D>("Textures\\Powerups\\BonusLightEffect");

            #endregion

            #region INITIALIZE OCCLUDERS
            
            
            // Occluder slots and both lazer-block sides are created in one loop. The LazerBlock
            // constructors take only a side number, not a texture, so this loop can run before the
            // occluder textures load.
            for (int i = 0; i < MaxOccludersAndEnemies; i++)
            {
                OccludersAndEnemies[i] = new OccludersAndEnemiesGenerator();
                LazerBlocksLeft[i] = new LazerBlock(1); //side left occluders
                LazerBlocksRight[i] = new LazerBlock(2); //side (2) right occluders
            }

            // Tiles
            A = Content.Load<Texture2D>("Textures\\Tiles\\A");
            B = Content.Load<Texture2D>("Textures\\Tiles\\B");
            F = Content.Load<Texture2D>("Textures\\Tiles\\F");
            G = Content.Load<Texture2D>("Textures\\Tiles\\G");
            H = Content.Load<Texture2D>("Textures\\Tiles\\H");
            K = Content.Load<Texture2D>("Textures\\Tiles\\K");
            L = Content.Load<Texture2D>("Textures\\Tiles\\L");
            N = Content.Load<Texture2D>("Textures\\Tiles\\N");
            O = Content.Load<Texture2D>("Textures\\Tiles\\O");
            P = Content.Load<Texture2D>("Textures\\Tiles\\P");
            S = Content.Load<Texture2D>("Textures\\Tiles\\S");
            T = Content.Load<Texture2D>("Textures\\Tiles\\T");
            V = Content.Load<Texture2D>("Textures\\Tiles\\V");
            W = Content.Load<Texture2D>("Textures\\Tiles\\W");

            // Occluders & obstacles
            BlackBlock = Content.Load<Texture2D>("Textures\\Occluders\\BlackBlock");
            Block_B = Content.Load<Texture2D>("Textures\\Occluders\\Block_B");
            Block_C = Content.Load<Texture2D>("Textures\\Occluders\\Block_C");
            Block_D = Content.Load<Texture2D>("Textures\\Occluders\\Block_D");
            Block_D_Corner_A = Content.Load<Texture2D>("Textures\\Occluders\\Block_D_Corner_A");
            Block_D_Corner_B = Content.Load<Texture2D>("Textures\\Occluders\\Block_D_Corner_B");
            Block_D_Corner_C = Content.Load<Texture2D>("Textures\\Occluders\\Block_D_Corner_C");
            Block_D_Corner_D = Content.Load<Texture2D>("Textures\\Occluders\\Block_D_Corner_D");
            Block_E = Content.Load<Texture2D>("Textures\\Occluders\\Block_E");
            Block_F = Content.Load<Texture2D>("Textures\\Occluders\\Block_F");
            Block_G = Content.Load<Texture2D>("Textures\\Occluders\\Block_G");
            Block_H = Content.Load<Texture2D>("Textures\\Occluders\\Block_H");
            Block_I = Content.Load<Texture2D>("Textures\\Occluders\\Block_I");
            Block_J = Content.Load<Texture2D>("Textures\\Occluders\\Block_J");

            Lazer01 = Content.Load<Texture2D>("Textures\\Occluders\\Lazer01");
            Lazer02 = Content.Load<Texture2D>("Textures\\Occluders\\Lazer02");
            LazerCanon01 = Content.Load<Texture2D>("Textures\\Occluders\\LazerCanon01");
            LazerCanon02 = Content.Load<Texture2D>("Textures\\Occluders\\LazerCanon02");
            CanonLinks = Content.Load<Texture2D>("Textures\\Occluders\\CanonLinks");

            Destructible_D = Content.Load<Texture2D>("Textures\\Occluders\\Destructible_D");
            Destructible_H = Content.Load<Texture2D>("Textures\\Occluders\\Destructible_H");

            SolidRight = Content.Load<Texture2D>("Textures\\Occluders\\SolidRight");
            SolidLeft = Content.Load<Texture2D>("Textures\\Occluders\\SolidLeft");
            
            //FrozenTiles
            Frozen_Block = Content.Load<Texture2D>("Textures\\Occluders\\Frozen\\Frozen_Block");
            // The Frozen and Ground sets each load a block, A1 to D2 pieces and four corners, and
            // Frozen also loads a destructible piece. The Dark and Violet sets below load only a
            // block and four corners.
            Frozen_A1 = Content.Load<Texture2D>("Textures\\Occluders\\Frozen\\Frozen_A1");
            Frozen_A2 = Content.Load<Texture2D>("Textures\\Occluders\\Frozen\\Frozen_A2");
            Frozen_B1 = Content.Load<Texture2D>("Textures\\Occluders\\Frozen\\Frozen_B1");
            Frozen_B2 = Content.Load<Texture2D>("Textures\\Occluders\\Frozen\\Frozen_B2");
            Frozen_C1 = Content.Load<Texture2D>("Textures\\Occluders\\Frozen\\Frozen_C1");
            Frozen_C2 = Content.Load<Texture2D>("Textures\\Occluders\\Frozen\\Frozen_C2");
            Frozen_D1 = Content.Load<Texture2D>("Textures\\Occluders\\Frozen\\Frozen_D1");
            Frozen_D2 = Content.Load<Texture2D>("Textures\\Occluders\\Frozen\\Frozen_D2");
            Frozen_Corner_A = Content.Load<Texture2D>("Textures\\Occluders\\Frozen\\Frozen_Corner_A");
            Frozen_Corner_B = Content.Load<Texture2D>("Textures\\Occluders\\Frozen\\Frozen_Corner_B");
            Frozen_Corner_C = Content.Load<Texture2D>("Textures\\Occluders\\Frozen\\Frozen_Corner_C");
            Frozen_Corner_D = Content.Load<Texture2D>("Textures\\Occluders\\Frozen\\Frozen_Corner_D");
            Frozen_Destructible_D = Content.Load<Texture2D>("Textures\\Occluders\\Frozen\\Frozen_Destructible_D");

            //GroundTiles
            Ground_Block = Content.Load<Texture2D>("Textures\\Occluders\\Ground\\Ground_Block");
            Ground_A1 = Content.Load<Texture2D>("Textures\\Occluders\\Ground\\Ground_A1");
            Ground_A2 = Content.Load<Texture2D>("Textures\\Occluders\\Ground\\Ground_A2");
            Ground_B1 = Content.Load<Texture2D>("Textures\\Occluders\\Ground\\Ground_B1");
            Ground_B2 = Content.Load<Texture2D>("Textures\\Occluders\\Ground\\Ground_B2");
            Ground_C1 = Content.Load<Texture2D>("Textures\\Occluders\\Ground\\Ground_C1");
            Ground_C2 = Content.Load<Texture2D>("Textures\\Occluders\\Ground\\Ground_C2");
            Ground_D1 = Content.Load<Texture2D>("Textures\\Occluders\\Ground\\Ground_D1");
            Ground_D2 = Content.Load<Texture2D>("Textures\\Occluders\\Ground\\Ground_D2");
            Ground_Corner_A = Content.Load<Texture2D>("Textures\\Occluders\\Ground\\Ground_Corner_A");
            Ground_Corner_B = Content.Load<Texture2D>("Textures\\Occluders\\Ground\\Ground_Corner_B");
            Ground_Corner_C = Content.Load<Texture2D>("Textures\\Occluders\\Ground\\Ground_Corner_C");
            Ground_Corner_D = Content.Load<Texture2D>("Textures\\Occluders\\Ground\\Ground_Corner_D");

            //DarkTiles
            Dark_Block = Content.Load<Texture2D>("Textures\\Occluders\\Dark\\Dark_Block");
            Dark_Corner_A = Content.Load<Texture2D>("Textures\\Occluders\\Dark\\Dark_Corner_A");
            Dark_Corner_B = Content.Load<Texture2D>("Textures\\Occluders\\Dark\\Dark_Corner_B");
            Dark_Corner_C = Content.Load<Texture2D>("Textures\\Occluders\\Dark\\Dark_Corner_C");
            Dark_Corner_D = Content.Load<Texture2D>("Textures\\Occluders\\Dark\\Dark_Corner_D");

            //VioletTiles
            Violet_Block = Content.Load<Texture2D>("Textures\\Occluders\\Violet\\Violet_Block");
            Violet_Corner_A = Content.Load<Texture2D>("Textures\\Occluders\\Violet\\Violet_Corner_A");
            Violet_Corner_B = Content.Load<Texture2D>("Textures\\Occluders\\Violet\\Violet_Corner_B");
            Violet_Corner_C = Content.Load<Texture2D>("Textures\\Occluders\\Violet\\Violet_Corner_C");
            Violet_Corner_D = Content.Load<Texture2D>("Textures\\Occluders\\Violet\\Violet_Corner_D");

            #region INITIALIZE PUZZLE PUZZLE PUZZLE
            RBG = Content.Load<Texture2D>("Textures\\Occluders\\RedBlock1");
            RBD = Content.Load<Texture2D>("Textures\\Occluders\\RedBlock2");
            RedPuzzle = Content.Load<Texture2D>("Textures\\Occluders\\RedPuzzle");
            BluePuzzle = Content.Load<Texture2D>("Textures\\Occluders\\BluePuzzle");
            GreenPuzzle = Content.Load<Texture2D>("Textures\\Occluders\\GreenPuzzle");
            YellowPuzzle = Content.Load<Texture2D>("Textures\\Occluders\\YellowPuzzle");
            EmptyPuzzle = Content.Load<Texture2D>("Textures\\Occluders\\EmptyPuzzle");
            #endregion
            
            LifeMeter = Content.Load<Texture2D>("Textures\\UI\\HealthMeter1");
            HealthBar = Content.Load<Texture2D>("Textures\\UI\\HealthBar");
            AngerBar = Content.Load<Texture2D>("Textures\\UI\\AngerBar");
            BossLifeBar = Content.Load<Texture2D>("Textures\\UI\\BossLifeBar");

            // COMMON ENEMIES TEXTURES
            ENMYMINE1 = Content.Load<Texture2D>("Textures\\Enemies\\Common\\EnemyMine1");
            // Most common enemy textures come in R and L pairs loaded next to each other, into
            // fields named the same way.
            ENMYMINE2 = Content.Load<Texture2D>("Textures\\Enemies\\Common\\EnemyMine2");
            ENMYMINE3 = Content.Load<Texture2D>("Textures\\Enemies\\Common\\EnemyMine3");
            HUNTER = Content.Load<Texture2D>("Textures\\Enemies\\Common\\HUNTER");
            EVENT_HUNTER = Content.Load<Texture2D>("Textures\\Enemies\\Common\\EVENT_HUNTER");
            ENMY1R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY1R");
            ENMY1L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY1L");
            ENMY2R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY2R");
            ENMY2L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY2L");
            ENMY3R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY3R");
            ENMY3L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY3L");
            ENMY19R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY19R");
            ENMY19L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY19L");
            ENMY4R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY4R");
            ENMY4L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY4L");
            ENMY5R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY5R");
            ENMY5L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY5L");
            ENMY6R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY6R");
            ENMY6L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY6L");
            ENMY7R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY7R");
            ENMY7L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY7L");
            ENMY8R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY8R");
            ENMY8L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY8L");
            ENMY9R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY9R");
            ENMY9L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY9L");
            ENMY10R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY10R");
            ENMY10L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY10L");
            ENMY11R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY11R");
            ENMY11L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY11L");
            ENMY12R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY12R");
            ENMY12L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY12L");
            ENMY13R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY13R");
            ENMY13L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY13L");
            ENMY14R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY14R");
            ENMY14L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY14L");
            ENMY15R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY15R");
            ENMY15L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY15L");
            ENMY16R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY16R");
            ENMY16L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY16L");
            ENMY17BIG = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY17BIG");
            ENMY17 = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY17");
            ENMY18R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY18R");
            ENMY18L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY18L");
            ENMY18R2 = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY18R2");
            ENMY18L2 = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY18L2");
            ENMY19R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY19R");
            ENMY19L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY19L");
            ENMY20R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY20R");
            ENMY20L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY20L");
            ENMY20R2 = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY20R2");
            ENMY20L2 = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY20L2");
            ENMY21R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY21R");
            ENMY21L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY21L");
            ENMY22R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY22R");
            ENMY22L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY22L");
            ENMY23R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY23R");
            ENMY23L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY23L");
            ENMY24R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY24R");
            ENMY24L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\MissileSolid");
            ENMY25R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY25R");
            ENMY25L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY25L");
            ENMY26R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY26R");
            ENMY26L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY26L");
            ENMY27R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY27R");
            ENMY27L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY27L");
            ENMY28R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY28R");
            ENMY28L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY28L");
            ENMY29R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY29R");
            ENMY29L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY29L");
            ENMY30R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY30R");
            ENMY30L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY30L");
            ENMY31R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY31R");
            ENMY31L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY31L");
            ENMY32R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY32R");
            ENMY32L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY32L");
            ENMY33R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY33R");
            ENMY33L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY33L");
            ENMY34L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY34L");
            ENMY35R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY35R");
            ENMY35L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\ENMY35L");

            // FROZEN
            FROZEN5L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\FROZEN5L");
            FROZEN5R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\FROZEN5R");
            FROZEN6L = Content.Load<Texture2D>("Textures\\Enemies\\Common\\FROZEN6L");
            FROZEN6R = Content.Load<Texture2D>("Textures\\Enemies\\Common\\FROZEN6R");
            FROZEN17 = Content.Load<Texture2D>("Textures\\Enemies\\Common\\FROZEN17");
            FROZEN17BIG = Content.Load<Texture2D>("Textures\\Enemies\\Common\\FROZEN17BIG");

            // ASTEROID
            ASTEROID1 = Content.Load<Texture2D>("Textures\\Enemies\\Common\\Asteroid1");
            ASTEROID2 = Content.Load<Texture2D>("Textures\\Enemies\\Common\\Asteroid2");
            ASTEROID3 = Content.Load<Texture2D>("Textures\\Enemies\\Common\\Asteroid3");
            ASTEROID4 = Content.Load<Texture2D>("Textures\\Enemies\\Common\\Asteroid4");
            ASTEROID5 = Content.Load<Texture2D>("Textures\\Enemies\\Common\\Asteroid5");
            ASTEROID6 = Content.Load<Texture2D>("Textures\\Enemies\\Common\\Asteroid6");
            ASTEROID7 = Content.Load<Texture2D>("Textures\\Enemies\\Common\\Asteroid7");

            //ROUAGES
            ROUAGE32A = Content.Load<Texture2D>("Textures\\Rouages\\rouage_A_32");
            // The rouage files load in A and B variants for the 32, 64, 128 and 256 sizes,
            // followed by a Big pair.
            ROUAGE32B = Content.Load<Texture2D>("Textures\\Rouages\\rouage_B_32");
            ROUAGE64A = Content.Load<Texture2D>("Textures\\Rouages\\rouage_A_64");
            ROUAGE64B = Content.Load<Texture2D>("Textures\\Rouages\\rouage_B_64");
            ROUAGE128A = Content.Load<Texture2D>("Textures\\Rouages\\rouage_A_128");
            ROUAGE128B = Content.Load<Texture2D>("Textures\\Rouages\\rouage_B_128");
            ROUAGE256A = Content.Load<Texture2D>("Textures\\Rouages\\rouage_A_256");
            ROUAGE256B = Content.Load<Texture2D>("Textures\\Rouages\\rouage_B_256");
            
            ROUAGEBIGA = Content.Load<Texture2D>("Textures\\Rouages\\rouage_A_Big");
            ROUAGEBIGB = Content.Load<Texture2D>("Textures\\Rouages\\rouage_B_Big");

            #region MINIBOSS TEXTURES
            //MINIBOSS 1
            MiniBoss1Part1 = Content.Load<Texture2D>("Textures\\Enemies\\TheSpaceStation\\MiniBoss\\MiniBoss1Part1");
            // Mini-boss textures are grouped by world folder. Each group loads between one and
            // three parts.
            MiniBoss1Part2 = Content.Load<Texture2D>("Textures\\Enemies\\TheSpaceStation\\MiniBoss\\MiniBoss1Part2");
            MiniBoss1Part3 = Content.Load<Texture2D>("Textures\\Enemies\\TheSpaceStation\\MiniBoss\\MiniBoss1Part3");

            //MINIBOSS 2
            MiniBoss2Part1 = Content.Load<Texture2D>("Textures\\Enemies\\OverTheOcean\\MiniBoss\\MiniBoss2Part1");
            MiniBoss2Part2 = Content.Load<Texture2D>("Textures\\Enemies\\OverTheOcean\\MiniBoss\\MiniBoss2Part2");
            MiniBoss2Part3 = Content.Load<Texture2D>("Textures\\Enemies\\OverTheOcean\\MiniBoss\\MiniBoss2Part3");

            //MINIBOSS 3
            MiniBoss3Part1 = Content.Load<Texture2D>("Textures\\Enemies\\TheForgottenWorld\\MiniBoss\\MiniBoss3Part1");
            MiniBoss3Part2 = Content.Load<Texture2D>("Textures\\Enemies\\TheForgottenWorld\\MiniBoss\\MiniBoss3Part2");
            MiniBoss3Part3 = Content.Load<Texture2D>("Textures\\Enemies\\TheForgottenWorld\\MiniBoss\\MiniBoss3Part3");

            //MINIBOSS 4
            MiniBoss4Part1 = Content.Load<Texture2D>("Textures\\Enemies\\EnemyTerritory\\MiniBoss\\MiniBoss4Part1");
            MiniBoss4Part2 = Content.Load<Texture2D>("Textures\\Enemies\\EnemyTerritory\\MiniBoss\\MiniBoss4Part2");

            //MINIBOSS 5
            MiniBoss5Part1 = Content.Load<Texture2D>("Textures\\Enemies\\TheIronStar\\MiniBoss\\MiniBoss5Part1");

            //MINIBOSS 7
            MiniBoss7Part1 = Content.Load<Texture2D>("Textures\\Enemies\\TheFrozenLands\\MiniBoss\\MiniBoss7Part1");
            MiniBoss7Part2 = Content.Load<Texture2D>("Textures\\Enemies\\TheFrozenLands\\MiniBoss\\MiniBoss7Part2");
            MiniBoss7Part3 = Content.Load<Texture2D>("Textures\\Enemies\\TheFrozenLands\\MiniBoss\\MiniBoss7Part3");
            #endregion

            #region WORLDBOSS
            // WorldBoss, and miniboss further down, are created with no arguments. Unlike the
            // explosions and bonuses, they do not depend on textures being loaded first.
            WorldBoss = new Boss();

            Boss1Part1 = Content.Load<Texture2D>("Textures\\Enemies\\TheSpaceStation\\Boss\\Boss1Part1");
            Boss1Part2 = Content.Load<Texture2D>("Textures\\Enemies\\TheSpaceStation\\Boss\\Boss1Part2");
            Boss1Part4 = Content.Load<Texture2D>("Textures\\Enemies\\TheSpaceStation\\Boss\\Boss1Part4");

            Boss2Part1 = Content.Load<Texture2D>("Textures\\Enemies\\OverTheOcean\\Boss\\Boss2Part1");
            Boss2Part2 = Content.Load<Texture2D>("Textures\\Enemies\\OverTheOcean\\Boss\\Boss2Part2");

            Boss3Part1 = Content.Load<Texture2D>("Textures\\Enemies\\TheForgottenWorld\\Boss\\Boss3Part1");
            Boss3Part2 = Content.Load<Texture2D>("Textures\\Enemies\\TheForgottenWorld\\Boss\\Boss3Part2");
            Boss3Part3 = Content.Load<Texture2D>("Textures\\Enemies\\TheForgottenWorld\\Boss\\Boss3Part3");

            Boss4Part1 = Content.Load<Texture2D>("Textures\\Enemies\\EnemyTerritory\\Boss\\Boss4Part1");
            Boss4Part2 = Content.Load<Texture2D>("Textures\\Enemies\\EnemyTerritory\\Boss\\Boss4Part2");

            Boss5Part1 = Content.Load<Texture2D>("Textures\\Enemies\\TheIronStar\\Boss\\Boss7Part1");
            Boss5Part2 = Content.Load<Texture2D>("Textures\\Enemies\\TheIronStar\\Boss\\Boss7Part2");
            Boss5Part3 = Content.Load<Texture2D>("Textures\\Enemies\\TheIronStar\\Boss\\Boss7Part3");
            Boss5Part4 = Content.Load<Texture2D>("Textures\\Enemies\\TheIronStar\\Boss\\Boss7Part4");
            Boss5Part5 = Content.Load<Texture2D>("Textures\\Enemies\\TheIronStar\\Boss\\Boss7Part5");

            Boss7Part1 = Content.Load<Texture2D>("Textures\\Enemies\\TheFrozenLands\\Boss\\Boss3Part1");
            Boss7Part2 = Content.Load<Texture2D>("Textures\\Enemies\\TheFrozenLands\\Boss\\Boss3Part2");
            Boss7Part3 = Content.Load<Texture2D>("Textures\\Enemies\\TheFrozenLands\\Boss\\Boss3Part3");
            Boss7Part4 = Content.Load<Texture2D>("Textures\\Enemies\\TheFrozenLands\\Boss\\Boss3Part4");
            #endregion

            // t2dBonus and t2dLevelBonus are handed to the Bonus loop and the LevelBonus
            // constructor further down, so these loads must stay above those lines.
            t2dBonus = Content.Load<Texture2D>("Textures\\Bonus\\Bonus");
            t2dLevelBonus = Content.Load<Texture2D>("Textures\\Bonus\\LevelBonus");

            // Secret Cow
            t2dSecretCow = Content.Load<Texture2D>("Textures\\Bonus\\Cow");
            // SecretCow receives its texture at construction, so this line must stay after the
            // load above it.
            secretCow = new SecretCow(t2dSecretCow);

            // Effects
            t2dGoutteImpact = Content.Load<Texture2D>("Textures\\Effects\\GoutteImpact");
            // These effect textures are passed to object constructors in the loops further down.
            // Moving those loops above these loads would hand them null references, since texture
            // fields start out null.
            t2dGoutteTombante = Content.Load<Texture2D>("Textures\\Effects\\GoutteTombante");
            t2dFallingSnow = Content.Load<Texture2D>("Textures\\Effects\\FallingSnow");
            t2dShiningStars = Content.Load<Texture2D>("Textures\\Effects\\ShiningStar");
            t2dExplosionBigCircle = Content.Load<Texture2D>("Textures\\Effects\\ExplosionBigCircle");
            t2dSpawnCircle = Content.Load<Texture2D>("Textures\\Ships\\SpawnCircle");
            t2dExpl01 = Content.Load<Texture2D>("Textures\\Effects\\Expl01");

            // The bullet textures are loaded long after the bullet pools are built. The pool
            // constructors never receive them.
            t2dEnemyBulletsBlue = Content.Load<Texture2D>("Textures\\Missiles\\EnemiesMissiles\\EnemyMissileBlue");
            t2dEnemyBulletsGreen = Content.Load<Texture2D>("Textures\\Missiles\\EnemiesMissiles\\EnemyMissileGreen");
            t2dEnemyBulletsYellow = Content.Load<Texture2D>("Textures\\Missiles\\EnemiesMissiles\\EnemyMissileYellow");
            t2dEnemyBulletsPink = Content.Load<Texture2D>("Textures\\Missiles\\EnemiesMissiles\\EnemyMissilePink");
            
            // BackgroundEarth, safeArea and QTE take only the Game, so they do not depend on any
            // texture loaded above.
            BackgroundEarth = new FixBackground(game);
            safeArea = new SafeArea(game);
            QTE = new QuickTimeEvent(game);

            // Mark every slot as unused
            for (int n = 0; n < 15; n++)
                UsedSlot[n] = false;

            // Initialize GPE
            for (int n = 0; n < 2; n++)
                gpeButton[n] = new GPEButton(game);

            miniboss = new MiniBoss();

            // One loop fills the four per-slot effect and reward arrays. Every Bonus gets the same
            // t2dBonus instance plus the fixed numbers 0, 0, 40, 40 and 7, while RewardText takes
            // no arguments.
            for (int i = 0; i < MaxOccludersAndEnemies; i++)
            {
                Explosions[i] = new Explosion(t2dExpl01);
                explosionBigCircle[i] = new ExplosionBigCircle(t2dExplosionBigCircle);
                Bonuses[i] = new Bonus(t2dBonus, 0, 0, 40, 40, 7);
                RewardsText[i] = new RewardText();
            }

            // Each key gets both the key texture and the light-effect texture, so both loads in
            // the bonus section above must come first.
            for (int i = 0; i < iMaxKeys; i++)
            {
                ItemKeys[i] = new ItemKey(t2dKeys, t2dBonusLightEffect);
            }

            // GoutteImpact is the only one of the four types built without a texture. The other
            // three pass one shared texture instance to all MaxGouttes entries of their type.
            for (int i = 0; i < MaxGouttes; i++)
            {
                GouttesImpacts[i] = new GoutteImpact();
                GouttesTombantes[i] = new GoutteTombante(t2dGoutteTombante);
                ShiningStars[i] = new ShiningStar(t2dShiningStars);
                fallingsnow[i] = new FallingSnow(t2dFallingSnow);
            }

            // levelbonus is a single object, not a pool, built from the level-bonus texture loaded
            // above.
            levelbonus = new LevelBonus(t2dLevelBonus);

            // PowerUp takes only the Game, so this loop does not rely on the texture loads above.
            for (int i = 0; i < iMaxPowerups; i++)
            {
                powerups[i] = new PowerUp(game);
            }

            CenterText = new MessageText();

            #endregion

            #region INITIALIZE CONTROLLER STATE

            // Reads the keyboard and the four pads once at construction, so these fields hold real
            // states instead of struct defaults before the first later read.
            keystate = Keyboard.GetState();
            // Pad slots 1 to 4 map to PlayerIndex One to Four. Slot 0 is never read here.
            gamepadstate[1] = GamePad.GetState(PlayerIndex.One);
            gamepadstate[2] = GamePad.GetState(PlayerIndex.Two);
            gamepadstate[3] = GamePad.GetState(PlayerIndex.Three);
            gamepadstate[4] = GamePad.GetState(PlayerIndex.Four);

            // Only players 1 to 4 are set to controller input. Player 0 keeps whatever Controls
            // and IsKeyboard values the Player constructor gave it.
            for (int i = 1; i < 5; i++)
            {
                player[i].Controls = "X360 Controller";
                player[i].IsKeyboard = false;
            }

            #endregion
        }

        #endregion
   }
}

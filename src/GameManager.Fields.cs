/*
 * Holds the state that the GameManager partial class shares: service and subsystem references,
 * counters and flags for the current run, fonts, and the textures that worlds are built from.
 * ArcadeGameWorlds reads the tile, occluder and enemy textures and passes them to Waves, WorldKeys
 * and GenerateWorldLine, which lay out each world row by row. ClearWorld and DeactivateAll return
 * the run fields to zero between worlds and between games. ClearWorld also resets each subsystem
 * object, so those objects are created once and reused rather than rebuilt.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Overdriven
{
   public partial class GameManager
   {
       #region SERVICES

       Game game;
       GameState gameState;
       SoundManager soundManager;
       SavesAndAchievements savesAndAchievements;
       MenuManager menuManager;
       FlashEffect FlashBackgroundFX;
       ThunderEffect Thunder;

       #endregion

       #region SUBSYSTEMS

       GameUI gameUI;
       FadeToBlack fadetoblack;
       BackgroundManager backgroundManager;
       ParallaxEffects parallaxEffects;
       StoryText storyText;
       /// <summary>
       /// BossRows spawns the boss three rows after the warning. In world 1, for example, the
       /// warning comes on row 120 and GenerateBoss(1) runs on row 123. ClearWorld resets the boss.
       /// </summary>
       public Boss WorldBoss;
       SecretCow secretCow;
       /// <summary>
       /// The script activates this only at the start of world 2. ClearWorld deactivates it.
       /// </summary>
       FixBackground BackgroundEarth;
       /// <summary>
       /// ClearWorld turns this off by clearing IsActive instead of calling a Reset.
       /// </summary>
       public SafeArea safeArea;
       QuickTimeEvent QTE;
       /// <summary>
       /// ArcadeGameWorlds runs only while no mini-boss is up, so world events pause until this one
       /// is gone.
       /// </summary>
       public MiniBoss miniboss;
       LevelBonus levelbonus;
       MessageText CenterText;
       KeyboardState keystate;

       #endregion

       #region RUN STATE

       /// <summary>
       /// Counts scrolled pixels, with 128 to a world row. For example, 5120 is row 40. Negative
       /// values are the intros of worlds 1 and 4. ClearWorld sets it back to 0.
       /// </summary>
       public int EnemyTimer;
       /// <summary>
       /// DeactivateAll zeroes this along with each player's score. DeactivateAllToNext leaves it
       /// alone, so the score carries from one world to the next.
       /// </summary>
       public int Score;
       int OccludersAndEnemiesMovingX;
       int OccludersAndEnemiesMovingY;
       /// <summary>
       /// While this is above zero, DeactiveMiniBossBullets removes the fuchsia pink bullet at the
       /// index it is given. ClearWorld zeroes it so the removal does not continue into the next
       /// world.
       /// </summary>
       int RemovePinkBulletsTimer;
       int ScreenX;
       int ScreenY;
       int ScreenShakeCounter;
       int ExplosionSomeWhereCount;
       int ActiveEnemiesCounter;
       int AlphaMoveBloody;
       int ElapsedSeconds;
       int KeyboardPlayer;
       int MinutesTimer;
       int SecondesTImer;
       /// <summary>
       /// Passed to ArcadeGameWorlds, where a value of 0 marks the once-a-second tick that spawns
       /// stars and asteroids. ClearWorld zeroes it.
       /// </summary>
       float Elapsed2;
       float PowerUpSpawnCounter;
       float fBoardUpdateDelay;
       float fGameUpdateDelay;
       float fContourRotation;
       public bool DemoMode;
       public bool EnableInterlace; // Starts off: Options' Default Settings mean interlace off, music on.
       public bool IsChallengeMode;
       bool IsRaining;
       bool IsSnowing;
       bool SideScrollGame;
       bool ScreenShaking;
       bool ExplosionSomeWhere;
       bool PlayersAreShootingBeam;
       bool PlayersAreShootingLazer;
       /// <summary>
       /// ClearWorld clears both camera flags together with ScreenShaking and ScreenX/ScreenY, so a
       /// new world starts at rest at 0, 0.
       /// </summary>
       bool bMoveCameraL;
       bool bMoveCameraR;
       bool bShowMessageText;
       bool ShowTimer;

       #endregion

       #region FONTS

       SpriteFont spriteFont;
       SpriteFont spriteFontBig;
       SpriteFont spriteFontBigEffects;
       SpriteFont spriteFontMenu;
       SpriteFont spriteFontScore;
       SpriteFont spriteFontMenuMid;
       SpriteFont spriteFontMenuLow;

       #endregion

       #region TEXTURES  BACKGROUNDS 

       Texture2D t2dWaterWorld;

       #endregion

       #region TEXTURES  EFFECTS 

       public Texture2D t2dThunder;
       Texture2D t2dGoutteImpact;
       Texture2D t2dGoutteTombante;
       /// <summary>
       /// FallingSnow draws the whole texture as one flake, centred on its position, at a random
       /// scale from 0.4 to 1.0.
       /// </summary>
       Texture2D t2dFallingSnow;
       Texture2D t2dShiningStars;
       Texture2D t2dExplosionBigCircle;
       Texture2D t2dExpl01;

       #endregion

       #region TEXTURES  UI  X360BUTTONS 

       Texture2D A_Button;
       Texture2D B_Button;
       Texture2D X_Button;
       Texture2D Y_Button;
       Texture2D Contour;
       Texture2D t2dComputerKey;
       Texture2D t2dComputerSpaceKey;

       #endregion

       #region TEXTURES  UI 

       public Texture2D t2dWhitePixel;
       public Texture2D t2dBlackInterLace;
       Texture2D WarningMessageBar;
       Texture2D LifeMeter;
       Texture2D HealthBar;
       Texture2D AngerBar;
       Texture2D BossLifeBar;

       #endregion

       #region TEXTURES  BONUS 

       Texture2D t2dKeys;
       Texture2D t2dBonus;
       Texture2D t2dLevelBonus;
       Texture2D t2dSecretCow;

       #endregion

       #region TEXTURES  POWERUPS 

       Texture2D t2dBonusLightEffect;

       #endregion

       #region TEXTURES  TILES 

       Texture2D A;
       Texture2D B;
       Texture2D F;
       Texture2D G;
       Texture2D H;
       Texture2D K;
       Texture2D L;
       Texture2D N;
       Texture2D O;
       Texture2D P;
       Texture2D S;
       Texture2D T;
       Texture2D V;
       Texture2D W;

       #endregion

       #region TEXTURES  OCCLUDERS 

       /// <summary>
       /// Each world's Waves call puts one wall texture in the four side slots every 2 rows. The
       /// walls are Block_D for world 1, Ground_Block for 2, Frozen_Block for 3 and the end of 2,
       /// Dark_Block for 4, Violet_Block for 5, BlackBlock for 6 and Block_B for 7.
       /// </summary>
       Texture2D BlackBlock;
       Texture2D Block_B;
       Texture2D Block_C;
       Texture2D Block_D;
       Texture2D Block_D_Corner_A;
       Texture2D Block_D_Corner_B;
       Texture2D Block_D_Corner_C;
       Texture2D Block_D_Corner_D;
       Texture2D Block_E;
       Texture2D Block_F;
       Texture2D Block_G;
       Texture2D Block_H;
       /// <summary>
       /// Block_I and Block_J form the world 4 gate. On rows 40 and 41 they fill the sixth and
       /// ninth of the fourteen slots of GenerateWorldLine.
       /// </summary>
       Texture2D Block_I;
       Texture2D Block_J;
       /// <summary>
       /// On world 7 rows 122 and 242, a line runs LazerCanon01 in slot 3, then eight Lazer01 in
       /// slots 4 to 11, then LazerCanon02 in slot 12.
       /// </summary>
       Texture2D Lazer01;
       Texture2D Lazer02;
       Texture2D LazerCanon01;
       Texture2D LazerCanon02;
       Texture2D CanonLinks;
       Texture2D Destructible_D;
       Texture2D Destructible_H;
       Texture2D SolidRight;
       Texture2D SolidLeft;
       Texture2D RBG;
       Texture2D RBD;
       /// <summary>
       /// On world 4 row 9 the puzzle pieces fill slots 5 to 10 in the order red, blue, green,
       /// yellow, red, blue.
       /// </summary>
       Texture2D RedPuzzle;
       Texture2D BluePuzzle;
       Texture2D GreenPuzzle;
       Texture2D YellowPuzzle;
       Texture2D EmptyPuzzle;

       #endregion

       #region TEXTURES  OCCLUDERS  FROZEN 

       Texture2D Frozen_Block;
       Texture2D Frozen_A1;
       Texture2D Frozen_A2;
       Texture2D Frozen_B1;
       Texture2D Frozen_B2;
       Texture2D Frozen_C1;
       Texture2D Frozen_C2;
       Texture2D Frozen_D1;
       Texture2D Frozen_D2;
       Texture2D Frozen_Corner_A;
       Texture2D Frozen_Corner_B;
       Texture2D Frozen_Corner_C;
       Texture2D Frozen_Corner_D;
       Texture2D Frozen_Destructible_D;

       #endregion

       #region TEXTURES  OCCLUDERS  GROUND 

       Texture2D Ground_Block;
       Texture2D Ground_A1;
       Texture2D Ground_A2;
       Texture2D Ground_B1;
       Texture2D Ground_B2;
       Texture2D Ground_C1;
       Texture2D Ground_C2;
       Texture2D Ground_D1;
       Texture2D Ground_D2;
       Texture2D Ground_Corner_A;
       Texture2D Ground_Corner_B;
       Texture2D Ground_Corner_C;
       Texture2D Ground_Corner_D;

       #endregion

       #region TEXTURES  OCCLUDERS  DARK 

       Texture2D Dark_Block;
       Texture2D Dark_Corner_A;
       Texture2D Dark_Corner_B;
       Texture2D Dark_Corner_C;
       Texture2D Dark_Corner_D;

       #endregion

       #region TEXTURES  OCCLUDERS  VIOLET 

       Texture2D Violet_Block;
       Texture2D Violet_Corner_A;
       Texture2D Violet_Corner_B;
       Texture2D Violet_Corner_C;
       Texture2D Violet_Corner_D;

       #endregion

       #region TEXTURES  ENEMIES  COMMON 

       /// <summary>
       /// In a Waves call the first texture of a pair fills the left slots and the second fills the
       /// mirrored right slots. The mines are listed twice so both sides get the same texture.
       /// Formation k % 3 uses slots 5 and 10, then 4, 6 and 9, 11, then 3, 7 and 8, 12. The pairs
       /// cycle: world 1 has ten textures, so row 24 (k = 5) returns to ENMY1R/ENMY1L.
       /// </summary>
       Texture2D ENMYMINE1;
       Texture2D ENMYMINE2;
       Texture2D ENMYMINE3;
       Texture2D HUNTER;
       Texture2D EVENT_HUNTER;
       Texture2D ENMY1R;
       Texture2D ENMY1L;
       Texture2D ENMY2R;
       Texture2D ENMY2L;
       Texture2D ENMY3R;
       Texture2D ENMY3L;
       Texture2D ENMY19R;
       Texture2D ENMY19L;
       Texture2D ENMY4R;
       Texture2D ENMY4L;
       Texture2D ENMY5R;
       Texture2D ENMY5L;
       Texture2D ENMY6R;
       Texture2D ENMY6L;
       Texture2D ENMY7R;
       Texture2D ENMY7L;
       Texture2D ENMY8R;
       Texture2D ENMY8L;
       Texture2D ENMY9R;
       Texture2D ENMY9L;
       Texture2D ENMY10R;
       Texture2D ENMY10L;
       Texture2D ENMY11R;
       Texture2D ENMY11L;
       Texture2D ENMY12R;
       Texture2D ENMY12L;
       Texture2D ENMY13R;
       Texture2D ENMY13L;
       Texture2D ENMY14R;
       Texture2D ENMY14L;
       Texture2D ENMY15R;
       Texture2D ENMY15L;
       Texture2D ENMY16R;
       Texture2D ENMY16L;
       Texture2D ENMY17BIG;
       Texture2D ENMY17;
       public Texture2D ENMY18R;
       public Texture2D ENMY18L;
       Texture2D ENMY18R2;
       Texture2D ENMY18L2;
       Texture2D ENMY20R;
       Texture2D ENMY20L;
       Texture2D ENMY20R2;
       Texture2D ENMY20L2;
       Texture2D ENMY21R;
       Texture2D ENMY21L;
       Texture2D ENMY22R;
       Texture2D ENMY22L;
       Texture2D ENMY23R;
       public Texture2D ENMY23L;
       public Texture2D ENMY24R;
       public Texture2D ENMY24L;
       Texture2D ENMY25R;
       Texture2D ENMY25L;
       Texture2D ENMY26R;
       Texture2D ENMY26L;
       Texture2D ENMY27R;
       Texture2D ENMY27L;
       Texture2D ENMY28R;
       Texture2D ENMY28L;
       Texture2D ENMY29R;
       Texture2D ENMY29L;
       Texture2D ENMY30R;
       Texture2D ENMY30L;
       Texture2D ENMY31R;
       Texture2D ENMY31L;
       Texture2D ENMY32R;
       Texture2D ENMY32L;
       Texture2D ENMY33R;
       Texture2D ENMY33L;
       /// <summary>
       /// World 7 passes ENMY34L as both halves of its pair, so the right side uses the L texture
       /// as well.
       /// </summary>
       Texture2D ENMY34L;
       Texture2D ENMY35R;
       Texture2D ENMY35L;
       Texture2D FROZEN5L;
       Texture2D FROZEN5R;
       Texture2D FROZEN6L;
       Texture2D FROZEN6R;
       Texture2D FROZEN17;
       Texture2D FROZEN17BIG;
       /// <summary>
       /// In world 4, rows 84 to 156 run waves with no wall, built from ASTEROID7, ENMY17 and
       /// ENMY17BIG. Between rows 84 and 160, GenerateAsteroid is also called twice per second.
       /// </summary>
       Texture2D ASTEROID1;
       Texture2D ASTEROID2;
       Texture2D ASTEROID3;
       Texture2D ASTEROID4;
       Texture2D ASTEROID5;
       Texture2D ASTEROID6;
       Texture2D ASTEROID7;

       #endregion

       #region TEXTURES  ROUAGES 

       Texture2D ROUAGE32A;
       Texture2D ROUAGE32B;
       Texture2D ROUAGE64A;
       Texture2D ROUAGE64B;
       Texture2D ROUAGE128A;
       Texture2D ROUAGE128B;
       Texture2D ROUAGE256A;
       Texture2D ROUAGE256B;
       /// <summary>
       /// GenerateBigRouages runs every 20 rows from row 10 to row 310. The test row % 40 == 10
       /// picks A, so rows 10, 50 and 90 get A, and rows 30, 70 and 110 get B.
       /// </summary>
       Texture2D ROUAGEBIGA;
       Texture2D ROUAGEBIGB;

       #endregion

       #region TEXTURES  ENEMIES  THESPACESTATION  MINIBOSS 

       /// <summary>
       /// The script calls GenerateMiniBosses with 1 in world 1 (row 62), 2 in world 2 (row 150), 7
       /// in world 3 (row 80), 3 in worlds 4 and 6 (rows 180 and 100), 4 in world 5 (row 120) and 5
       /// in world 7 (row 160).
       /// </summary>
       Texture2D MiniBoss1Part1;
       Texture2D MiniBoss1Part2;
       Texture2D MiniBoss1Part3;

       #endregion

       #region TEXTURES  ENEMIES  OVERTHEOCEAN  MINIBOSS 

       Texture2D MiniBoss2Part1;
       Texture2D MiniBoss2Part2;
       Texture2D MiniBoss2Part3;

       #endregion

       #region TEXTURES  ENEMIES  THEFORGOTTENWORLD  MINIBOSS 

       Texture2D MiniBoss3Part1;
       Texture2D MiniBoss3Part2;
       Texture2D MiniBoss3Part3;

       #endregion

       #region TEXTURES  ENEMIES  ENEMYTERRITORY  MINIBOSS 

       Texture2D MiniBoss4Part1;
       Texture2D MiniBoss4Part2;

       #endregion

       #region TEXTURES  ENEMIES  THEIRONSTAR  MINIBOSS 

       Texture2D MiniBoss5Part1;

       #endregion

       #region TEXTURES  ENEMIES  THEFROZENLANDS  MINIBOSS 

       Texture2D MiniBoss7Part1;
       Texture2D MiniBoss7Part2;
       Texture2D MiniBoss7Part3;

       #endregion

       #region TEXTURES  ENEMIES  THESPACESTATION  BOSS 

       /// <summary>
       /// BossRows passes boss numbers 1, 2, 7, 3, 4, 3 and 5 for worlds 1 to 7. The spawn rows are
       /// 123, 320, 153, 233, 262, 203 and 344 respectively.
       /// </summary>
       Texture2D Boss1Part1;
       Texture2D Boss1Part2;
       Texture2D Boss1Part4;

       #endregion

       #region TEXTURES  ENEMIES  OVERTHEOCEAN  BOSS 

       Texture2D Boss2Part1;
       Texture2D Boss2Part2;

       #endregion

       #region TEXTURES  ENEMIES  THEFORGOTTENWORLD  BOSS 

       Texture2D Boss3Part1;
       Texture2D Boss3Part2;
       Texture2D Boss3Part3;

       #endregion

       #region TEXTURES  ENEMIES  ENEMYTERRITORY  BOSS 

       Texture2D Boss4Part1;
       Texture2D Boss4Part2;

       #endregion

       #region TEXTURES  ENEMIES  THEIRONSTAR  BOSS 

       Texture2D Boss5Part1;
       Texture2D Boss5Part2;
       Texture2D Boss5Part3;
       Texture2D Boss5Part4;
       Texture2D Boss5Part5;

       #endregion

       #region TEXTURES  ENEMIES  THEFROZENLANDS  BOSS 

       Texture2D Boss7Part1;
       Texture2D Boss7Part2;
       Texture2D Boss7Part3;
       Texture2D Boss7Part4;

       #endregion

       #region TEXTURES  SHIPS 

       Texture2D t2dSpawnCircle;

       #endregion

       #region TEXTURES  MISSILES  ENEMIESMISSILES 

       /// <summary>
       /// ClearWorld clears IsActive on each bullet of the four colour pools, up to
       /// iMaxEnemyBullets.
       /// </summary>
       Texture2D t2dEnemyBulletsBlue;
       Texture2D t2dEnemyBulletsGreen;
       /// <summary>
       /// EnemyBulletYellow.Draw copies the width and height of the texture it is given into static
       /// fields shared by all yellow bullets. The texture drawn last therefore sets the size of
       /// every bullet's BoundingBox.
       /// </summary>
       Texture2D t2dEnemyBulletsYellow;
       Texture2D t2dEnemyBulletsPink;

       #endregion
   }
}

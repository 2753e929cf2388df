using Microsoft.Xna.Framework.Graphics;

namespace Overdriven
{
    public partial class GameManager
    {
        // The EnemyTimer value the world script saw on its last step.
        int LastWorldTimer;

        /// <summary>
        /// The script of the arcade worlds, run on every step of play while no mini-boss is up.
        /// EnemyTimer counts the scrolled pixels: one row of a world is 128, and every row value
        /// below is 128 * row. Each event fires once, on the step that reaches its value, whatever
        /// the scroll step. The intros of worlds 1 and 4 run below 0, and the challenge starts
        /// (40574, 10750, 33150, 43646) land 2 before rows 317, 84, 259 and 341.
        /// </summary>
        public void ArcadeGameWorlds(float elapsed2)
        {
            // Any other move of the timer (a new game, NextWorld, Enter/Back skipping an intro to
            // 0) starts the script again from the value reached: the events jumped over are dropped.
            if (EnemyTimer - LastWorldTimer != EnemyTimerUnit * EnemyTimerCoeff)
                LastWorldTimer = EnemyTimer - EnemyTimerUnit * EnemyTimerCoeff;
            // The row that begins on this step, or -1.
            int row = EnemyTimer >= 0 && EnemyTimer / 128 * 128 > LastWorldTimer ? EnemyTimer / 128 : -1;
            bool tick = elapsed2 == 0; // once a second

            if (World == 1)
            {
                if (At(-3600))
                {
                    soundManager.PlayIntroMapSounds();
                    backgroundManager.SpaceBackground.Activate();
                    backgroundManager.StarsBackground.Activate();
                    storyText.Character = 2;
                    PrintStoryText("An Unknown Enemy Has Attacked The Human Space Station On PX735");
                }
                if (At(-2960)) PrintStoryText("Take The Overdriven : The Ultimate Space Battleship");
                if (At(-2320)) PrintStoryText("And Become The Last Human Hope !");
                if (At(-1680))
                {
                    storyText.Character = 1;
                    PrintStoryText("Left-Stick");
                }
                if (At(-1040)) PrintStoryText("A");
                if (At(-400)) PrintStoryText("X");
                if (At(2))
                {
                    WorldStart("THE SPACE STATION", "TheSpaceStation");
                    backgroundManager.SpaceBackground.Activate();
                    backgroundManager.StarsBackground.Activate();
                }
                if (row == 10) PrintStoryText("RT");
                Waves(row, 4, 114, Block_D, ENMY1R, ENMY1L, ENMY2R, ENMY2L, RBG, RBD, ENMY3R, ENMY3L, ENMYMINE1, ENMYMINE1);
                WorldKeys(row, 6, 24);
                if (row == 40) secretCow.Activate(-64, 0);
                if (tick && EnemyTimer >= 128 * 40 && EnemyTimer < 128 * 58) GenerateStars();
                if (row == 62) GenerateMiniBosses(1);
                BossRows(row, 120, 1, null);
            }
            else if (World == 2)
            {
                if (At(2))
                {
                    WorldStart("OVER THE OCEAN", "Conviction");
                    parallaxEffects.WaterEffect.Activate();
                    BackgroundEarth.Activate();
                }
                if (row == 20) ActivateRain();
                if (row >= 20 && row < 120 && row % 8 == 4) ActivateThunder();
                if (row == 100) QTE.ActiveY_ButtonSpam();
                if (row == 120) DeactivateRain();
                Waves(row, 4, 292, Ground_Block, ENMY4R, ENMY4L, ENMY5R, ENMY5L, ENMY6R, ENMY6L, ENMYMINE2, ENMYMINE2,
                    ENMY7R, ENMY7L, ENMY8R, ENMY8L, ENMY9R, ENMY9L);
                WorldKeys(row, 30, 56);
                if (row == 150) GenerateMiniBosses(2);
                if (row == 170) secretCow.Activate(1344, 0);
                // The frozen approach to the boss; challenge 2 starts with this background on.
                if (row == 296)
                {
                    parallaxEffects.WaterEffect.Deactivate();
                    backgroundManager.FrozenBackground.Activate();
                }
                Waves(row, 296, 312, Frozen_Block, FROZEN5R, FROZEN5L);
                BossRows(row, 317, 2, "Crazy Bomb"); // challenge 2: 40574 + 2
            }
            else if (World == 3)
            {
                if (At(2))
                {
                    WorldStart("THE FROZEN LANDS", "TheHeroOfTheSituation");
                    backgroundManager.FrozenBackground.Activate();
                    ActivateSnow();
                }
                Waves(row, 4, 144, Frozen_Block, FROZEN5R, FROZEN5L, ENMY10R, ENMY10L, FROZEN6R, FROZEN6L, FROZEN17, FROZEN17BIG,
                    ENMY11R, ENMY11L, Frozen_Destructible_D, Frozen_Destructible_D, ENMY12R, ENMY12L, ENMY13R, ENMY13L);
                WorldKeys(row, 10, 28);
                if (row == 60) secretCow.Activate(-64, 0);
                if (row == 80) GenerateMiniBosses(7);
                BossRows(row, 150, 7, null);
            }
            else if (World == 4)
            {
                if (At(-1080))
                {
                    soundManager.PlayIntroMapSounds();
                    storyText.Character = 1;
                    PrintStoryText("RB");
                }
                if (At(2))
                {
                    WorldStart("THE FORGOTTEN WORLD", "MysteriousPlace");
                    parallaxEffects.AlveolesEffect.Activate();
                }
                if (row == 9) GenerateWorldLine(null, null, null, null, RedPuzzle, BluePuzzle, GreenPuzzle, YellowPuzzle, RedPuzzle, BluePuzzle, null, null, null, null);
                if (row < 84 || row >= 164)
                    Waves(row, 4, 224, Dark_Block, ENMY14R, ENMY14L, ENMY15R, ENMY15L, ENMY16R, ENMY16L, ENMY18R2, ENMY18L2,
                        ENMY19R, ENMY19L, ENMY20R, ENMY20L, Destructible_D, Destructible_H);
                WorldKeys(row, 26, 36);
                // The gate: two rows of walls that slide only once the "Shoot Here" button is shot on.
                if (row == 40) gpeButton[0].Generate(576);
                if (row == 40 || row == 41) GenerateWorldLine(null, null, null, null, null, Block_I, null, null, Block_J, null, null, null, null, null);
                // The asteroid field, rows 84 to 160; challenge 4 starts at 10750 + 2 and is decided at 20480.
                if (row == 84)
                {
                    Warning("Asteroids Rush");
                    soundManager.ReinitBackgroundMusic("Racing", game);
                    parallaxEffects.AlveolesEffect.Deactivate();
                    backgroundManager.StarsBackground.Activate();
                }
                Waves(row, 84, 156, null, ASTEROID7, ENMY17, ENMY17BIG, ASTEROID7);
                if (tick && EnemyTimer >= 128 * 84 && EnemyTimer < 128 * 160)
                {
                    GenerateAsteroid();
                    GenerateAsteroid();
                }
                if (row == 160)
                {
                    GreatMessage();
                    soundManager.ReinitBackgroundMusic("MysteriousPlace", game);
                    backgroundManager.StarsBackground.Deactivate();
                    parallaxEffects.AlveolesEffect.Activate();
                }
                if (row == 180) GenerateMiniBosses(3);
                if (row == 200) secretCow.Activate(1344, 0);
                BossRows(row, 230, 3, null);
            }
            else if (World == 5)
            {
                if (At(2))
                {
                    WorldStart("ENEMY TERRITORY", "RocknRollDestruction");
                    parallaxEffects.TrueCloudsEffect.Activate();
                }
                Waves(row, 4, 236, Violet_Block, ENMY21R, ENMY21L, ENMY22R, ENMY22L, ENMY25R, ENMY25L, ENMY26R, ENMY26L,
                    ENMYMINE3, ENMYMINE3, ENMY27R, ENMY27L, ENMY28R, ENMY28L);
                WorldKeys(row, 22, 44);
                if (row == 100) secretCow.Activate(-64, 0);
                if (row == 120) GenerateMiniBosses(4);
                // Challenge 5 starts with this background and effect on.
                if (row == 240)
                {
                    parallaxEffects.TrueCloudsEffect.Deactivate();
                    backgroundManager.RedBackground.Activate();
                    parallaxEffects.LiquidEffect.Activate();
                }
                BossRows(row, 259, 4, "Ghost Defender"); // challenge 5: 33150 + 2
            }
            else if (World == 6)
            {
                if (At(2))
                {
                    WorldStart("RESCUE MISSION", "StressZone");
                    backgroundManager.SpaceBackground.Activate();
                    // Terri, the escort: every enemy aims at her, and losing her ends the game.
                    player[0].Reset();
                    player[0].IsActive = true;
                }
                Waves(row, 4, 192, BlackBlock, ENMY29R, ENMY29L, EVENT_HUNTER, EVENT_HUNTER, ENMY30R, ENMY30L, ENMY31R, ENMY31L, ENMY32R, ENMY32L);
                if ((row >= 20 && row <= 60 || row >= 120 && row <= 160) && row % 2 == 0) GenerateHunter();
                WorldKeys(row, 14, 36);
                if (row == 90) secretCow.Activate(1344, 0);
                if (row == 100) GenerateMiniBosses(3);
                BossRows(row, 200, 3, null);
            }
            else if (World == 7)
            {
                if (At(2))
                {
                    WorldStart("THE IRON STAR", "ISeeTheLight");
                    backgroundManager.StarsBackground.Activate();
                }
                Waves(row, 4, 316, Block_B, ENMY33R, ENMY33L, ROUAGE64A, ROUAGE64B, ENMY34L, ENMY34L, ROUAGE128A, ROUAGE128B,
                    ENMY35R, ENMY35L, ROUAGE32A, ROUAGE32B);
                if (row >= 10 && row <= 310 && row % 20 == 10) GenerateBigRouages(7, row % 40 == 10 ? ROUAGEBIGA : ROUAGEBIGB);
                if (row == 122 || row == 242)
                    GenerateWorldLine(null, null, LazerCanon01, Lazer01, Lazer01, Lazer01, Lazer01, Lazer01, Lazer01, Lazer01, Lazer01, LazerCanon02, null, null);
                WorldKeys(row, 38, 60);
                if (row == 150) secretCow.Activate(-64, 0);
                if (row == 160) GenerateMiniBosses(5);
                // Challenge 7 starts with these on and the music playing.
                if (row == 320)
                {
                    backgroundManager.AlienStation.Activate();
                    parallaxEffects.CloudsEffect.Activate();
                }
                if (row == 330) QTE.ActiveB_ButtonSpam();
                BossRows(row, 341, 5, "Last Kruthian"); // challenge 7: 43646 + 2
            }

            LastWorldTimer = EnemyTimer;
        }

        // True on the one step that reaches the EnemyTimer value T.
        bool At(int T)
        {
            return LastWorldTimer < T && EnemyTimer >= T;
        }

        void WorldStart(string Name, string Music)
        {
            Title(Name);
            soundManager.ReinitBackgroundMusic(Music, game);
            // MusicUpdate stops the intro loops only on EnemyTimer 0, which a skip passes by.
            soundManager.BlackHole.Stop();
            soundManager.Ship.Stop();
            storyText.Character = 1;
            // StartNewGame places the level bonus of worlds 2 to 7, NextWorld doesn't.
            if (World > 1) levelbonus.Activate(640, -128);
        }

        /// <summary>
        /// One row of a world's waves from row From to row To: Wall in the four side slots every 2
        /// rows, and every 4 rows a line of the next pair of Pairs, its first (R) kind on the left
        /// half and its second (L) kind on the mirrored slots, in one of three formations.
        /// </summary>
        void Waves(int Row, int From, int To, Texture2D Wall, params Texture2D[] Pairs)
        {
            int n = Row - From;
            if (Row < From || Row > To || n % 2 != 0) return;
            Texture2D[] T = new Texture2D[14];
            T[0] = T[1] = T[12] = T[13] = Wall;
            if (n % 4 == 0)
            {
                int k = n / 4;
                int[] left = k % 3 == 0 ? new[] { 5 } : k % 3 == 1 ? new[] { 4, 6 } : new[] { 3, 7 };
                foreach (int s in left)
                {
                    T[s - 1] = Pairs[k * 2 % Pairs.Length];
                    T[14 - s] = Pairs[(k * 2 + 1) % Pairs.Length];
                }
            }
            GenerateWorldLine(T[0], T[1], T[2], T[3], T[4], T[5], T[6], T[7], T[8], T[9], T[10], T[11], T[12], T[13]);
        }

        // Keys 5n-4 to 5n of world n, one every Gap rows from row First, in slots 4, 6, 8, 10, 12.
        void WorldKeys(int Row, int First, int Gap)
        {
            int j = (Row - First) / Gap;
            if (Row >= First && (Row - First) % Gap == 0 && j < 5)
                GenerateWorldKey(5 * World - 4 + j, 4 + 2 * j);
        }

        // The warning (it stops the music, but in world 7) at row Row0, the boss 3 rows later.
        void BossRows(int Row, int Row0, int BossNumber, string Name)
        {
            if (Row == Row0) Warning();
            if (Row == Row0 + 3)
            {
                GenerateBoss(BossNumber);
                if (Name != null) TitleBoss(Name);
            }
        }
    }
}

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Overdriven
{
#if WINDOWS || LINUX

    public partial class GameManager

    {

        // Used to use the Instanciated Generators

        public void UseSlot(int x, int Slot)
        {
            if (OccludersAndEnemies[x].IsOccluder == true)
                UsedSlot[Slot] = true;
            else
                UsedSlot[Slot] = false;
        }


        public void GenerateWorldLine(Texture2D T1,Texture2D T2,Texture2D T3,Texture2D T4,Texture2D T5,Texture2D T6,Texture2D T7,Texture2D T8,Texture2D T9,
                                      Texture2D T10,Texture2D T11,Texture2D T12,Texture2D T13,Texture2D T14)
        {
            for (int i = 0; i < 15; i++)
            {
                UsedSlot[i] = false;
            }

            for (int y = 0; y < MaxOccludersAndEnemies; y++)
            {
                if (T1 != null)
                {
                    if (T1 == RBG)
                    {
                        if (LazerBlocksLeft[y].IsActive == false)
                        {
                            LazerBlocksLeft[y].Generate(-256, T1);
                            break;
                        }
                    }
                    else if (T1 == RBD)
                    {
                        if (LazerBlocksRight[y].IsActive == false)
                        {
                            LazerBlocksRight[y].Generate(-256, T1);
                            break;
                        }
                    }
                    else if (OccludersAndEnemies[y].IsActive == false)
                    {
                        OccludersAndEnemies[y].Generate(-256, T1);
                        ChoseAPlayer(y);
                        ChoseEnemyType(y, T1);
                        UseSlot(y, 1);
                        OccludersAndEnemies[y].EnemyTimerID = EnemyTimer;
                        OccludersAndEnemies[y].SlotId = 1;
                        break;
                    }
                }
            }
            for (int y = 0; y < MaxOccludersAndEnemies; y++)
            {
                if (T2 != null)
                {
                    if (T2 == RBG)
                    {
                        if (LazerBlocksLeft[y].IsActive == false)
                        {
                            LazerBlocksLeft[y].Generate(-128, T2);
                            break;
                        }
                    }
                    else if (T2 == RBD)
                    {
                        if (LazerBlocksRight[y].IsActive == false)
                        {
                            LazerBlocksRight[y].Generate(-128, T2);
                            break;
                        }
                    }
                    else if (OccludersAndEnemies[y].IsActive == false)
                    {
                        OccludersAndEnemies[y].Generate(-128, T2);
                        ChoseAPlayer(y);
                        ChoseEnemyType(y, T2);
                        UseSlot(y, 2);
                        OccludersAndEnemies[y].EnemyTimerID = EnemyTimer;
                        OccludersAndEnemies[y].SlotId = 2;
                        break;
                    }
                }
            }
            for (int y = 0; y < MaxOccludersAndEnemies; y++)
            {
                if (T3 != null)
                {
                    if (T3 == RBG)
                    {
                        if (LazerBlocksLeft[y].IsActive == false)
                        {
                            LazerBlocksLeft[y].Generate(0, T3);
                            break;
                        }
                    }
                    else if (T3 == RBD)
                    {
                        if (LazerBlocksRight[y].IsActive == false)
                        {
                            LazerBlocksRight[y].Generate(0, T3);
                            break;
                        }
                    }
                    else if (OccludersAndEnemies[y].IsActive == false)
                    {
                        OccludersAndEnemies[y].Generate(0, T3);
                        ChoseAPlayer(y);
                        ChoseEnemyType(y, T3);
                        UseSlot(y, 3);
                        OccludersAndEnemies[y].EnemyTimerID = EnemyTimer;
                        OccludersAndEnemies[y].SlotId = 3;
                        break;
                    }
                }
            }
            for (int y = 0; y < MaxOccludersAndEnemies; y++)
            {
                if (T4 != null)
                {
                    if (T4 == RBG)
                    {
                        if (LazerBlocksLeft[y].IsActive == false)
                        {
                            LazerBlocksLeft[y].Generate(128, T4);
                            break;
                        }
                    }
                    else if (T4 == RBD)
                    {
                        if (LazerBlocksRight[y].IsActive == false)
                        {
                            LazerBlocksRight[y].Generate(128, T4);
                            break;
                        }
                    }
                    else if (OccludersAndEnemies[y].IsActive == false)
                    {
                        OccludersAndEnemies[y].Generate(128, T4);
                        ChoseAPlayer(y);
                        ChoseEnemyType(y, T4);
                        UseSlot(y, 4);
                        OccludersAndEnemies[y].EnemyTimerID = EnemyTimer;
                        OccludersAndEnemies[y].SlotId = 4;
                        break;
                    }
                }
            }
            for (int y = 0; y < MaxOccludersAndEnemies; y++)
            {
                if (T5 != null)
                {
                    if (T5 == RBG)
                    {
                        if (LazerBlocksLeft[y].IsActive == false)
                        {
                            LazerBlocksLeft[y].Generate(256, T5);
                            break;
                        }
                    }
                    else if (T5 == RBD)
                    {
                        if (LazerBlocksRight[y].IsActive == false)
                        {
                            LazerBlocksRight[y].Generate(256, T5);
                            break;
                        }
                    }
                    else if (OccludersAndEnemies[y].IsActive == false)
                    {
                        OccludersAndEnemies[y].Generate(256, T5);
                        ChoseAPlayer(y);
                        ChoseEnemyType(y, T5);
                        UseSlot(y, 5);
                        OccludersAndEnemies[y].EnemyTimerID = EnemyTimer;
                        OccludersAndEnemies[y].SlotId = 5;
                        break;
                    }
                }
            }
            for (int y = 0; y < MaxOccludersAndEnemies; y++)
            {
                if (T6 != null)
                {
                    if (T6 == RBG)
                    {
                        if (LazerBlocksLeft[y].IsActive == false)
                        {
                            LazerBlocksLeft[y].Generate(384, T6);
                            break;
                        }
                    }
                    else if (T6 == RBD)
                    {
                        if (LazerBlocksRight[y].IsActive == false)
                        {
                            LazerBlocksRight[y].Generate(384, T6);
                            break;
                        }
                    }
                    else if (OccludersAndEnemies[y].IsActive == false)
                    {
                        OccludersAndEnemies[y].Generate(384, T6);
                        ChoseAPlayer(y);
                        ChoseEnemyType(y, T6);
                        UseSlot(y, 6);
                        OccludersAndEnemies[y].EnemyTimerID = EnemyTimer;
                        OccludersAndEnemies[y].SlotId = 6;
                        break;
                    }
                }
            }
            for (int y = 0; y < MaxOccludersAndEnemies; y++)
            {
                if (T7 != null)
                {
                    if (T7 == RBG)
                    {
                        if (LazerBlocksLeft[y].IsActive == false)
                        {
                            LazerBlocksLeft[y].Generate(512, T7);
                            break;
                        }
                    }
                    else if (T7 == RBD)
                    {
                        if (LazerBlocksRight[y].IsActive == false)
                        {
                            LazerBlocksRight[y].Generate(512, T7);
                            break;
                        }
                    }
                    else if (OccludersAndEnemies[y].IsActive == false)
                    {
                        OccludersAndEnemies[y].Generate(512, T7);
                        ChoseAPlayer(y);
                        ChoseEnemyType(y, T7);
                        UseSlot(y, 7);
                        OccludersAndEnemies[y].EnemyTimerID = EnemyTimer;
                        OccludersAndEnemies[y].SlotId = 7;
                        break;
                    }
                }
            }
            for (int y = 0; y < MaxOccludersAndEnemies; y++)
            {
                if (T8 != null)
                {
                    if (T8 == RBG)
                    {
                        if (LazerBlocksLeft[y].IsActive == false)
                        {
                            LazerBlocksLeft[y].Generate(640, T8);
                            break;
                        }
                    }
                    else if (T8 == RBD)
                    {
                        if (LazerBlocksRight[y].IsActive == false)
                        {
                            LazerBlocksRight[y].Generate(640, T8);
                            break;
                        }
                    }
                    else if (OccludersAndEnemies[y].IsActive == false)
                    {
                        OccludersAndEnemies[y].Generate(640, T8);
                        ChoseAPlayer(y);
                        ChoseEnemyType(y, T8);
                        UseSlot(y, 8);
                        OccludersAndEnemies[y].EnemyTimerID = EnemyTimer;
                        OccludersAndEnemies[y].SlotId = 8;
                        break;
                    }
                }

            }
            for (int y = 0; y < MaxOccludersAndEnemies; y++)
            {
                if (T9 != null)
                {
                    if (T9 == RBG)
                    {
                        if (LazerBlocksLeft[y].IsActive == false)
                        {
                            LazerBlocksLeft[y].Generate(768, T9);
                            break;
                        }
                    }
                    else if (T9 == RBD)
                    {
                        if (LazerBlocksRight[y].IsActive == false)
                        {
                            LazerBlocksRight[y].Generate(768, T9);
                            break;
                        }
                    }
                    else if (OccludersAndEnemies[y].IsActive == false)
                    {
                        OccludersAndEnemies[y].Generate(768, T9);
                        ChoseAPlayer(y);
                        ChoseEnemyType(y, T9);
                        UseSlot(y, 9);
                        OccludersAndEnemies[y].EnemyTimerID = EnemyTimer;
                        OccludersAndEnemies[y].SlotId = 9;
                        break;
                    }
                }
            }
            for (int y = 0; y < MaxOccludersAndEnemies; y++)
            {
                if (T10 != null)
                {
                    if (T10 == RBG)
                    {
                        if (LazerBlocksLeft[y].IsActive == false)
                        {
                            LazerBlocksLeft[y].Generate(896, T10);
                            break;
                        }
                    }
                    else if (T10 == RBD)
                    {
                        if (LazerBlocksRight[y].IsActive == false)
                        {
                            LazerBlocksRight[y].Generate(896, T10);
                            break;
                        }
                    }
                    else if (OccludersAndEnemies[y].IsActive == false)
                    {
                        OccludersAndEnemies[y].Generate(896, T10);
                        ChoseAPlayer(y);
                        ChoseEnemyType(y, T10);
                        UseSlot(y, 10);
                        OccludersAndEnemies[y].EnemyTimerID = EnemyTimer;
                        OccludersAndEnemies[y].SlotId = 10;
                        break;
                    }
                }
            }
            for (int y = 0; y < MaxOccludersAndEnemies; y++)
            {
                if (T11 != null)
                {
                    if (T11 == RBG)
                    {
                        if (LazerBlocksLeft[y].IsActive == false)
                        {
                            LazerBlocksLeft[y].Generate(1024, T11);
                            break;
                        }
                    }
                    else if (T11 == RBD)
                    {
                        if (LazerBlocksRight[y].IsActive == false)
                        {
                            LazerBlocksRight[y].Generate(1024, T11);
                            break;
                        }
                    }
                    else if (OccludersAndEnemies[y].IsActive == false)
                    {
                        OccludersAndEnemies[y].Generate(1024, T11);
                        ChoseAPlayer(y);
                        ChoseEnemyType(y, T11);
                        UseSlot(y, 11);
                        OccludersAndEnemies[y].EnemyTimerID = EnemyTimer;
                        OccludersAndEnemies[y].SlotId = 11;
                        break;
                    }
                }
            }
            for (int y = 0; y < MaxOccludersAndEnemies; y++)
            {
                if (T12 != null)
                {
                    if (T12 == RBG)
                    {
                        if (LazerBlocksLeft[y].IsActive == false)
                        {
                            LazerBlocksLeft[y].Generate(1152, T12);
                            break;
                        }
                    }
                    else if (T12 == RBD)
                    {
                        if (LazerBlocksRight[y].IsActive == false)
                        {
                            LazerBlocksRight[y].Generate(1152, T12);
                            break;
                        }
                    }
                    else if (OccludersAndEnemies[y].IsActive == false)
                    {
                        OccludersAndEnemies[y].Generate(1152, T12);
                        ChoseAPlayer(y);
                        ChoseEnemyType(y, T12);
                        UseSlot(y, 12);
                        OccludersAndEnemies[y].EnemyTimerID = EnemyTimer;
                        OccludersAndEnemies[y].SlotId = 12;
                        break;
                    }
                }
            }
            for (int y = 0; y < MaxOccludersAndEnemies; y++)
            {
                if (T13 != null)
                {
                    if (T13 == RBG)
                    {
                        if (LazerBlocksLeft[y].IsActive == false)
                        {
                            LazerBlocksLeft[y].Generate(1280, T13);
                            break;
                        }
                    }
                    else if (T13 == RBD)
                    {
                        if (LazerBlocksRight[y].IsActive == false)
                        {
                            LazerBlocksRight[y].Generate(1280, T13);
                            break;
                        }
                    }
                    else if (OccludersAndEnemies[y].IsActive == false)
                    {
                        OccludersAndEnemies[y].Generate(1280, T13);
                        ChoseAPlayer(y);
                        ChoseEnemyType(y, T13);
                        UseSlot(y, 13);
                        OccludersAndEnemies[y].EnemyTimerID = EnemyTimer;
                        OccludersAndEnemies[y].SlotId = 13;
                        break;
                    }
                }
            }

            for (int y = 0; y < MaxOccludersAndEnemies; y++)
            {
                if (T14 != null)
                {
                    if (T14 == RBG)
                    {
                        if (LazerBlocksLeft[y].IsActive == false)
                        {
                            LazerBlocksLeft[y].Generate(1408, T14);
                            break;
                        }
                    }
                    else if (T14 == RBD)
                    {
                        if (LazerBlocksRight[y].IsActive == false)
                        {
                            LazerBlocksRight[y].Generate(1408, T14);
                            break;
                        }
                    }
                    else if (OccludersAndEnemies[y].IsActive == false)
                    {
                        OccludersAndEnemies[y].Generate(1408, T14);
                        ChoseAPlayer(y);
                        ChoseEnemyType(y, T14);
                        UseSlot(y, 14);
                        OccludersAndEnemies[y].EnemyTimerID = EnemyTimer;
                        OccludersAndEnemies[y].SlotId = 14;
                        break;
                    }
                }
            }
        }


        public void GenerateWorldKey(int KeyNbr, int Slot)
        {
            #region Key Position
            {
                if (Slot == 1)
                    ItemKeys[KeyNbr].Activate(-192, -280);

                else if (Slot == 2)
                    ItemKeys[KeyNbr].Activate(-64, -280);

                else if (Slot == 3)
                    ItemKeys[KeyNbr].Activate(64, -280);

                else if (Slot == 4)
                    ItemKeys[KeyNbr].Activate(192, -280);

                else if (Slot == 5)
                    ItemKeys[KeyNbr].Activate(320, -280);

                else if (Slot == 6)
                    ItemKeys[KeyNbr].Activate(448, -280);

                else if (Slot == 7)
                    ItemKeys[KeyNbr].Activate(576, -280);

                else if (Slot == 8)
                    ItemKeys[KeyNbr].Activate(704, -280);

                else if (Slot == 9)
                    ItemKeys[KeyNbr].Activate(832, -280);

                else if (Slot == 10)
                    ItemKeys[KeyNbr].Activate(960, -280);

                else if (Slot == 11)
                    ItemKeys[KeyNbr].Activate(1088, -280);

                else if (Slot == 12)
                    ItemKeys[KeyNbr].Activate(1216, -280);

                else if (Slot == 13)
                    ItemKeys[KeyNbr].Activate(1344, -280);

                else if (Slot == 14)
                    ItemKeys[KeyNbr].Activate(1472, -280);
            }
            #endregion
        }

        public void ChangeGamePhase(int X)
        {
            if (X == 1)
            {
                EnemyTimerUnit = 2;
            }
            if (X == 2)
            {
                EnemyTimerUnit = 4;
            }
            if (X == 3)
            {
                EnemyTimerUnit = 8;
            }

            secretCow.Speed = EnemyTimerUnit;
            safeArea.Speed = EnemyTimerUnit;

            for (int y = 0; y < MaxOccludersAndEnemies; y++)
            {
                OccludersAndEnemies[y].Speed = EnemyTimerUnit;
                LazerBlocksLeft[y].Speed = EnemyTimerUnit;
                LazerBlocksRight[y].Speed = EnemyTimerUnit;
                LazerBlocksLeft[y].Speed = EnemyTimerUnit;
                LazerBlocksRight[y].Speed = EnemyTimerUnit;

            }
            for (int y = 0; y < 2; y++)
            {
                gpeButton[y].Speed = EnemyTimerUnit;
            }
        }

        public void Warning()
        {
            #region Warning
            CenterText.IsWarning = true;
            CenterText.IsTitle = false;
            CenterText.IsStoryTelling = false;

            CenterText.Print(GameWidth / 2, GameHeight / 2, "Incoming Boss");
            PlayAlarmSound();
            if (World != 7)
                soundManager.StopMusic();
            #endregion
        }

        public void Warning(string Str)
        {
            #region Warning
            CenterText.IsWarning = true;
            CenterText.IsTitle = false;
            CenterText.IsStoryTelling = false;

            CenterText.Print(GameWidth / 2, GameHeight / 2, Str);
            PlayAlarmSound();
            #endregion
        }

        public void StoryTelling(string Str)
        {
            #region StoryTelling
            CenterText.IsWarning = false;
            CenterText.IsTitle = false;
            CenterText.IsStoryTelling = false;

            CenterText.Print(GameWidth / 2, GameHeight / 2, Str);
            #endregion
        }

        public void Title(string Str)
        {
            #region Title
            CenterText.IsWarning = false;
            CenterText.IsStoryTelling = false;
            CenterText.IsTitle = true;

            CenterText.Print(GameWidth * 18 / 20, GameHeight * 18 / 20, Str);
            #endregion
        }

        public void TitleBoss(string Str)
        {
            #region Title
            CenterText.IsWarning = false;
            CenterText.IsStoryTelling = false;
            CenterText.IsTitle = true;

            CenterText.Print(GameWidth * 18 / 20, GameHeight * 17 / 20, Str);
            #endregion
        }

        public void GreatMessage()
        {
            #region Great
            PrintStoryText("GREAT !");
            #endregion
        }
        
        public void GenerateBoss(int BossNumber)
        {
            #region Generate Bosses
            if (DifficultyLevel >= 5)
                ChangeGamePhase(2);
            else
                ChangeGamePhase(1);

            if (BossNumber == 1)
            {
                WorldBoss.Generate(GameWidth / 2, Boss1Part1, Boss1Part2, Boss1Part2, Boss1Part4, Boss1Part4
                , 1, BossLifeBar);
                soundManager.ReinitBackgroundMusic("MusicBosses", game);
            }

            else if (BossNumber == 2)
            {
                WorldBoss.Generate(GameWidth / 2, Boss2Part1, Boss2Part2, Boss2Part2, Boss2Part2, Boss2Part2
                , 2, BossLifeBar);
                soundManager.ReinitBackgroundMusic("MusicBosses", game);
            }

            else if (BossNumber == 3)
            {
                WorldBoss.Generate(GameWidth / 2, Boss3Part1, Boss3Part2, Boss3Part3, Boss3Part2, Boss3Part3
                , 3, BossLifeBar);
                soundManager.ReinitBackgroundMusic("MusicBosses", game);
            }

            else if (BossNumber == 4)
            {
                WorldBoss.Generate(GameWidth / 2, Boss4Part1, Boss4Part2, Boss4Part1, Boss4Part1, 
                Boss4Part1, 4, BossLifeBar);
                soundManager.ReinitBackgroundMusic("MusicBosses", game);
            }

            else if (BossNumber == 5)
            {
                WorldBoss.Generate(GameWidth / 2, Boss5Part1, Boss5Part2, Boss5Part3, Boss5Part4, Boss5Part5
                , 5, BossLifeBar);
            }
            else if (BossNumber == 7)
            {
                WorldBoss.Generate(GameWidth / 2, Boss7Part1, Boss7Part2, Boss7Part3, Boss7Part4, Boss7Part4, 7, BossLifeBar);
                soundManager.ReinitBackgroundMusic("MusicBosses", game);
            }
            #endregion
        }

        public void ActivatePlayer()
        {
            #region Activate P1 if press space or button A
            for (int j = 1; j < 5; j++)
            {
                if (player[j].IsKeyboard)
                {
                    if (keystate.IsKeyDown(Keys.Space))
                        player[j].IsActive = true;
                }

                if (gamepadstate[j].Buttons.A == ButtonState.Pressed)
                    player[j].IsActive = true;
            }
            #endregion
        }

        public void ActivateScreenShake()
        {
            #region ScreenShake
            ScreenShaking = true;
            ScreenShakeCounter = 40;
            soundManager.PlaySound(soundManager.Bizarre01Sound);
            #endregion
        }

        public void ActivateScreenShakeMuted()
        {
            #region ScreenShake
            ScreenShaking = true;
            ScreenShakeCounter = 40;
            #endregion
        }

        public void ActivateLittleScreenShake()
        {
            #region ScreenShake
            ScreenShaking = true;
            ScreenShakeCounter = 10;
            #endregion
        }

        public void ScreenShake()
        {
            #region ScreenShake
            if (ScreenShaking == true)
            {
                if(ScreenShakeCounter>0)
                {
                    ScreenY = rndGen.Next(-6,6);
                    ScreenX = rndGen.Next(-6,6);
                    ScreenShakeCounter--;
                }
                else
                {
                    ScreenShaking = false;
                }
            }
            else
            {
                ScreenY = 0;
                ScreenX = 0;
            }
            #endregion
        }
        
        public void PrintStoryText(string str)
        {
            #region StoryText
            storyText.PrintText(str);
            soundManager.PlaySound(soundManager.StoryMessageSound);
            #endregion
        }

        public void PrintIdentifiedText(string str)
        {
            #region StoryText
            storyText.IdentifiedText(str);
            soundManager.PlaySound(soundManager.StoryMessageSound);
            #endregion
        }
    }
        #endif
}

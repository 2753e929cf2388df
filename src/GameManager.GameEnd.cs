/*
 * Handles the end of a stage plus several per-frame helpers that share GameManager state.
 * EndGameManager checks win and loss conditions and calls Wingame or GameOver. Both of those stop
 * rumble and looping sounds, record the run in the eight-slot best-score table through
 * ScoreManager, save through savesAndAchievements, and switch gameState.State to a menu state.
 * Wingame also pays out hit bonuses and unlocks stages, challenges and achievements before saving,
 * so the save includes them. The other methods spawn enemies, bonuses, explosions and mini-bosses
 * into fixed-size pools by taking the first inactive slot, and handle player death, the super bomb
 * and the alarm sound.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices; 




namespace Overdriven
{

    public partial class GameManager
    {

        //***************************************************

        public void ScoreManager()
        {
            
            PlayerIndex PI=PlayerIndex.One;         // use player1's profile name to report score
            
            if (player[1].IsActive == true) { PI = PlayerIndex.One; }
            else if (player[2].IsActive == true) { PI = PlayerIndex.One; }
            else if (player[3].IsActive == true) { PI = PlayerIndex.One; }
            else if (player[4].IsActive == true) { PI = PlayerIndex.One; }
           
            //This involves inserting this score into Best Scores array.
            if (Score > savesAndAchievements.WorldScores.BestScores[1])
            {
                // Score beats the top entry, so every entry from slot 1 to 7 moves down one place
                // and the old slot 8 falls off the table. The copies run from the bottom up so
                // each slot is read before it is overwritten; running them top down would copy one
                // value into every slot below. Only slots 1 to 8 are used here; slot 0 is never
                // touched.
                savesAndAchievements.WorldScores.BestScores[8] = savesAndAchievements.WorldScores.BestScores[7];
                savesAndAchievements.WorldScores.BestPlayers[8] = savesAndAchievements.WorldScores.BestPlayers[7];

                savesAndAchievements.WorldScores.BestScores[7] = savesAndAchievements.WorldScores.BestScores[6];
                savesAndAchievements.WorldScores.BestPlayers[7] = savesAndAchievements.WorldScores.BestPlayers[6];

                savesAndAchievements.WorldScores.BestScores[6] = savesAndAchievements.WorldScores.BestScores[5];
                savesAndAchievements.WorldScores.BestPlayers[6] = savesAndAchievements.WorldScores.BestPlayers[5];

                savesAndAchievements.WorldScores.BestScores[5] = savesAndAchievements.WorldScores.BestScores[4];
                savesAndAchievements.WorldScores.BestPlayers[5] = savesAndAchievements.WorldScores.BestPlayers[4];

                savesAndAchievements.WorldScores.BestScores[4] = savesAndAchievements.WorldScores.BestScores[3];
                savesAndAchievements.WorldScores.BestPlayers[4] = savesAndAchievements.WorldScores.BestPlayers[3];

                savesAndAchievements.WorldScores.BestScores[3] = savesAndAchievements.WorldScores.BestScores[2];
                savesAndAchievements.WorldScores.BestPlayers[3] = savesAndAchievements.WorldScores.BestPlayers[2];
                
                savesAndAchievements.WorldScores.BestScores[2] = savesAndAchievements.WorldScores.BestScores[1];
                savesAndAchievements.WorldScores.BestPlayers[2] = savesAndAchievements.WorldScores.BestPlayers[1];
               
                // The new score and the gamer tag looked up for PI go into the freed top slot.
                savesAndAchievements.WorldScores.BestScores[1] = Score;
                savesAndAchievements.WorldScores.BestPlayers[1] = savesAndAchievements.GetGamerTag(PI);
            }
            else if (Score > savesAndAchievements.WorldScores.BestScores[2])
            {
                // Same pattern one rank lower: slots 2 to 7 shift down and slot 1 stays. Example:
                // with slots 1 to 8 holding 900, 800, 700, 600, 500, 400, 300, 200 and Score 850,
                // the first test fails because 850 is not above 900, this one passes, and the
                // table becomes 900, 850, 800, 700, 600, 500, 400, 300.
                savesAndAchievements.WorldScores.BestScores[8] = savesAndAchievements.WorldScores.BestScores[7];
                savesAndAchievements.WorldScores.BestPlayers[8] = savesAndAchievements.WorldScores.BestPlayers[7];

                savesAndAchievements.WorldScores.BestScores[7] = savesAndAchievements.WorldScores.BestScores[6];
                savesAndAchievements.WorldScores.BestPlayers[7] = savesAndAchievements.WorldScores.BestPlayers[6];

                savesAndAchievements.WorldScores.BestScores[6] = savesAndAchievements.WorldScores.BestScores[5];
                savesAndAchievements.WorldScores.BestPlayers[6] = savesAndAchievements.WorldScores.BestPlayers[5];

                savesAndAchievements.WorldScores.BestScores[5] = savesAndAchievements.WorldScores.BestScores[4];
                savesAndAchievements.WorldScores.BestPlayers[5] = savesAndAchievements.WorldScores.BestPlayers[4];

                savesAndAchievements.WorldScores.BestScores[4] = savesAndAchievements.WorldScores.BestScores[3];
                savesAndAchievements.WorldScores.BestPlayers[4] = savesAndAchievements.WorldScores.BestPlayers[3];

                savesAndAchievements.WorldScores.BestScores[3] = savesAndAchievements.WorldScores.BestScores[2];
                savesAndAchievements.WorldScores.BestPlayers[3] = savesAndAchievements.WorldScores.BestPlayers[2];

                
                savesAndAchievements.WorldScores.BestScores[2] = Score;
                savesAndAchievements.WorldScores.BestPlayers[2] = savesAndAchievements.GetGamerTag(PI);

            }
            else if (Score > savesAndAchievements.WorldScores.BestScores[3])
            {
                // Each later branch shifts only the entries below its rank. Because every test is
                // a strict greater-than, a score equal to an existing entry lands below it, and a
                // score equal to or below slot 8 leaves the table unchanged.
                savesAndAchievements.WorldScores.BestScores[8] = savesAndAchievements.WorldScores.BestScores[7];
                savesAndAchievements.WorldScores.BestPlayers[8] = savesAndAchievements.WorldScores.BestPlayers[7];

                savesAndAchievements.WorldScores.BestScores[7] = savesAndAchievements.WorldScores.BestScores[6];
                savesAndAchievements.WorldScores.BestPlayers[7] = savesAndAchievements.WorldScores.BestPlayers[6];

                savesAndAchievements.WorldScores.BestScores[6] = savesAndAchievements.WorldScores.BestScores[5];
                savesAndAchievements.WorldScores.BestPlayers[6] = savesAndAchievements.WorldScores.BestPlayers[5];

                savesAndAchievements.WorldScores.BestScores[5] = savesAndAchievements.WorldScores.BestScores[4];
                savesAndAchievements.WorldScores.BestPlayers[5] = savesAndAchievements.WorldScores.BestPlayers[4];

                savesAndAchievements.WorldScores.BestScores[4] = savesAndAchievements.WorldScores.BestScores[3];
                savesAndAchievements.WorldScores.BestPlayers[4] = savesAndAchievements.WorldScores.BestPlayers[3];

                savesAndAchievements.WorldScores.BestScores[3] = Score;
                savesAndAchievements.WorldScores.BestPlayers[3] = savesAndAchievements.GetGamerTag(PI);
            }
            else if (Score > savesAndAchievements.WorldScores.BestScores[4])
            {
                savesAndAchievements.WorldScores.BestScores[8] = savesAndAchievements.WorldScores.BestScores[7];
                savesAndAchievements.WorldScores.BestPlayers[8] = savesAndAchievements.WorldScores.BestPlayers[7];

                savesAndAchievements.WorldScores.BestScores[7] = savesAndAchievements.WorldScores.BestScores[6];
                savesAndAchievements.WorldScores.BestPlayers[7] = savesAndAchievements.WorldScores.BestPlayers[6];

                savesAndAchievements.WorldScores.BestScores[6] = savesAndAchievements.WorldScores.BestScores[5];
                savesAndAchievements.WorldScores.BestPlayers[6] = savesAndAchievements.WorldScores.BestPlayers[5];

                savesAndAchievements.WorldScores.BestScores[5] = savesAndAchievements.WorldScores.BestScores[4];
                savesAndAchievements.WorldScores.BestPlayers[5] = savesAndAchievements.WorldScores.BestPlayers[4];

                savesAndAchievements.WorldScores.BestScores[4] = Score;
                savesAndAchievements.WorldScores.BestPlayers[4] = savesAndAchievements.GetGamerTag(PI);

            }
            else if (Score > savesAndAchievements.WorldScores.BestScores[5])
            {
                savesAndAchievements.WorldScores.BestScores[8] = savesAndAchievements.WorldScores.BestScores[7];
                savesAndAchievements.WorldScores.BestPlayers[8] = savesAndAchievements.WorldScores.BestPlayers[7];

                savesAndAchievements.WorldScores.BestScores[7] = savesAndAchievements.WorldScores.BestScores[6];
                savesAndAchievements.WorldScores.BestPlayers[7] = savesAndAchievements.WorldScores.BestPlayers[6];

                savesAndAchievements.WorldScores.BestScores[6] = savesAndAchievements.WorldScores.BestScores[5];
                savesAndAchievements.WorldScores.BestPlayers[6] = savesAndAchievements.WorldScores.BestPlayers[5];

                savesAndAchievements.WorldScores.BestScores[5] = Score;
                savesAndAchievements.WorldScores.BestPlayers[5] = savesAndAchievements.GetGamerTag(PI);

            }
            else if (Score > savesAndAchievements.WorldScores.BestScores[6])
            {
                savesAndAchievements.WorldScores.BestScores[8] = savesAndAchievements.WorldScores.BestScores[7];
                savesAndAchievements.WorldScores.BestPlayers[8] = savesAndAchievements.WorldScores.BestPlayers[7];

                savesAndAchievements.WorldScores.BestScores[7] = savesAndAchievements.WorldScores.BestScores[6];
                savesAndAchievements.WorldScores.BestPlayers[7] = savesAndAchievements.WorldScores.BestPlayers[6];

                savesAndAchievements.WorldScores.BestScores[6] = Score;
                savesAndAchievements.WorldScores.BestPlayers[6] = savesAndAchievements.GetGamerTag(PI);

            }
            else if (Score > savesAndAchievements.WorldScores.BestScores[7])
            {
                savesAndAchievements.WorldScores.BestScores[8] = savesAndAchievements.WorldScores.BestScores[7];
                savesAndAchievements.WorldScores.BestPlayers[8] = savesAndAchievements.WorldScores.BestPlayers[7];

                savesAndAchievements.WorldScores.BestScores[7] = Score;
                savesAndAchievements.WorldScores.BestPlayers[7] = savesAndAchievements.GetGamerTag(PI);

            }
            else if (Score > savesAndAchievements.WorldScores.BestScores[8])
            {
                // Only the last slot is replaced, so nothing needs to move.
                savesAndAchievements.WorldScores.BestScores[8] = Score;
                savesAndAchievements.WorldScores.BestPlayers[8] = savesAndAchievements.GetGamerTag(PI);

            }
        }

        //**************************************************
       

        public void BossExplosion()
        {
            // Picks a random point inside the boss frame, centred on MovingXPart1 and YPart1.
            // Random.Next excludes its upper bound, so X runs from centre minus half the width to
            // one less than centre plus half the width. Example: centre 640 and width 200 give X
            // from 540 to 739.
            int tempExplosionX = rndGen.Next(WorldBoss.MovingXPart1 - (WorldBoss.FrameWidth / 2), WorldBoss.MovingXPart1 + (WorldBoss.FrameWidth / 2));
            int tempExplosionY = rndGen.Next(WorldBoss.YPart1 - (WorldBoss.FrameHeight / 2), WorldBoss.YPart1 + (WorldBoss.FrameHeight / 2));

            // Uses the first inactive explosion in the pool and stops; if every slot is busy, this
            // call shows no explosion.
            for (int i = 0; i < MaxOccludersAndEnemies; i++)
            {
                if (!Explosions[i].IsActive)
                {   
                    Explosions[i].Activate(tempExplosionX, tempExplosionY);
                    break;
                }
            }
        }
        //*********Game Win!***********
        //**************************************************
        public void Wingame()
        {

            
            // Turn off vibration when game is over
            GamePad.SetVibration(PlayerIndex.One, 0.0f, 0.0f);
            GamePad.SetVibration(PlayerIndex.Two, 0.0f, 0.0f);
            GamePad.SetVibration(PlayerIndex.Three, 0.0f, 0.0f);
            GamePad.SetVibration(PlayerIndex.Four, 0.0f, 0.0f);
            
            FlashBackgroundFX.Activate();
            

            // Players 1 to 4 each earn 10 points per hit on their HitsCounter, and the same amount
            // is added to the shared Score, so the best-score table sees the bonus. Example: 250
            // hits adds 2500 to that player and 2500 to Score. Player 0 is left out.
            for (int i = 1; i < 5; i++)
            {
                player[i].Score += player[i].HitsCounter * 10;
                Score += player[i].HitsCounter * 10;
            }
            
            // Clears every enemy bullet of all four colours so none stay live after the win.
            for (int i = 0; i < iMaxEnemyBullets; i++)
            {
                EnemyBulletsBlue[i].IsActive = false;
                EnemyBulletsGreen[i].IsActive = false;
                EnemyBulletsYellow[i].IsActive = false;
                EnemyBulletsPink[i].IsActive = false;
            }

            // Achievement 9 needs WorldCows 1 to 7 all set; index 0 is not checked.
            if (savesAndAchievements.WorldCows[1] == true
                && savesAndAchievements.WorldCows[2] == true
                && savesAndAchievements.WorldCows[3] == true
                && savesAndAchievements.WorldCows[4] == true
                && savesAndAchievements.WorldCows[5] == true
                && savesAndAchievements.WorldCows[6] == true
                && savesAndAchievements.WorldCows[7] == true) savesAndAchievements.Achievements[9] = true;

            // Marks the current world's challenge as done when it is won in challenge mode.
            if (World == 2 && IsChallengeMode) savesAndAchievements.Challenges[2] = true;
            if (World == 3 && IsChallengeMode) savesAndAchievements.Challenges[3] = true;
            if (World == 4 && IsChallengeMode) savesAndAchievements.Challenges[4] = true;
            if (World == 5 && IsChallengeMode) savesAndAchievements.Challenges[5] = true;
            if (World == 6 && IsChallengeMode) savesAndAchievements.Challenges[6] = true;
            if (World == 7 && IsChallengeMode) savesAndAchievements.Challenges[7] = true;
            
            // Merges keys collected during this stage into the saved key list; keys already saved
            // stay set, and this loop never clears a saved key.
            for (int i = 0; i < iMaxKeys; i++)
            {
                if (TempWorldKey[i] && !savesAndAchievements.WorldKey[i]) savesAndAchievements.WorldKey[i] = true;
            }
            // Give players who didn't max out, experience points for winning
            for (int i = 1; i < 5; i++)
            {
                // Only players below level 10 get the 2000 experience bonus.
                if (player[i].Level < 10) player[i].Experience += 2000;
            }

            // unlock stages and achievements depending on the number of keys collected
            int TempNumberOfKeys = 0;
            // Counts all saved keys, covering earlier runs and the ones merged just above, so the
            // thresholds below see the running total.
            for (int i = 0; i < iMaxKeys; i++)
            {
                if (savesAndAchievements.WorldKey[i]) TempNumberOfKeys++;
            }
            // The thresholds are nested, so each unlock also requires every lower one. Example: 12
            // keys unlock stages 4, 5 and 6 but not 7; 15 keys add achievement 10; 16 keys add
            // stage 7.
            if (TempNumberOfKeys >= 6)
            {
                savesAndAchievements.StageIsUnlocked[4] = true; //	Mech
                if (TempNumberOfKeys >= 8)
                {
                    savesAndAchievements.StageIsUnlocked[5] = true; //	Neo Empire
                    if (TempNumberOfKeys >= 12)
                    {
                        savesAndAchievements.StageIsUnlocked[6] = true; //	Space Station
                        if (TempNumberOfKeys >= 15)
                        {
                            savesAndAchievements.Achievements[10] = true;
                            if (TempNumberOfKeys >= 16)
                            {
                                savesAndAchievements.StageIsUnlocked[7] = true; //	Bologna Abduction
                                if (TempNumberOfKeys >= 35)
                                {
                                    savesAndAchievements.Achievements[11] = true;
                                }
                            }
                        }
                    }
                }
            }
            // Per-world rewards: a challenge-mode win sets that world's challenge flag and one
            // achievement. A win on DifficultyLevel 3 or higher sets one of achievements 12 to 18.
            // Worlds 1 and 2 unlock stages 2 and 3 in any mode.
            if (World == 1)
            {
                if (IsChallengeMode)
                {
                   savesAndAchievements.Achievements[2] = true;
                   savesAndAchievements.Challenges[1] = true;
                }
                savesAndAchievements.StageIsUnlocked[2] = true;
                if (DifficultyLevel >= 3) savesAndAchievements.Achievements[12] = true;
            }
            else if (World == 2)
            {
                if (IsChallengeMode)
                {
                    savesAndAchievements.Challenges[2] = true;
                    savesAndAchievements.Achievements[3] = true;
                }
                savesAndAchievements.StageIsUnlocked[3] = true;
                if (DifficultyLevel >= 3) savesAndAchievements.Achievements[13] = true;
            }
            else if (World == 3)
            {
                if (IsChallengeMode)
                {
                    savesAndAchievements.Challenges[3] = true;
                    savesAndAchievements.Achievements[4] = true;
                }
                if (DifficultyLevel >= 3) savesAndAchievements.Achievements[14] = true;
            }
            else if (World == 4)
            {
                if (IsChallengeMode)
                {
                    savesAndAchievements.Challenges[4] = true;
                    savesAndAchievements.Achievements[5] = true;
                }
                if (DifficultyLevel >= 3) savesAndAchievements.Achievements[15] = true;
            }
            else if (World == 5)
            {
                if (IsChallengeMode)
                {
                    savesAndAchievements.Challenges[5] = true;
                    savesAndAchievements.Achievements[6] = true;
                }
                if (DifficultyLevel >= 3) savesAndAchievements.Achievements[16] = true;
            }
            else if (World == 6)
            {
                if (IsChallengeMode)
                {
                    savesAndAchievements.Challenges[6] = true;
                    savesAndAchievements.Achievements[7] = true;
                }
                if (DifficultyLevel >= 3) savesAndAchievements.Achievements[17] = true;
            }
            else if (World == 7)
            {
                if (IsChallengeMode)
                {
                    savesAndAchievements.Challenges[7] = true;
                    savesAndAchievements.Achievements[8] = true;
                }
                // Winning world 7 sets achievement 1 whatever the mode.
                savesAndAchievements.Achievements[1] = true;
                if (DifficultyLevel >= 3) savesAndAchievements.Achievements[18] = true;
            }
            // Achievement 19 is set once the difficulty achievements 12 to 18 are all held.
            if (savesAndAchievements.Achievements[12] == true 
                && savesAndAchievements.Achievements[13] == true 
                && savesAndAchievements.Achievements[14] == true 
                && savesAndAchievements.Achievements[15] == true 
                && savesAndAchievements.Achievements[16] == true 
                && savesAndAchievements.Achievements[17] == true 
                && savesAndAchievements.Achievements[18] == true)
                savesAndAchievements.Achievements[19] = true;

            // Achievement 20 needs 1 to 19. Because 19 is settled just above, a win that completes
            // 19 can also grant 20 in the same call.
            if (savesAndAchievements.Achievements[1] == true 
                && savesAndAchievements.Achievements[2] == true
                && savesAndAchievements.Achievements[3] == true
                && savesAndAchievements.Achievements[4] == true
                && savesAndAchievements.Achievements[5] == true
                && savesAndAchievements.Achievements[6] == true
                && savesAndAchievements.Achievements[7] == true
                && savesAndAchievements.Achievements[8] == true
                && savesAndAchievements.Achievements[9] == true
                && savesAndAchievements.Achievements[10] == true 
                && savesAndAchievements.Achievements[11] == true
                && savesAndAchievements.Achievements[12] == true 
                && savesAndAchievements.Achievements[13] == true
                && savesAndAchievements.Achievements[14] == true
                && savesAndAchievements.Achievements[15] == true
                && savesAndAchievements.Achievements[16] == true
                && savesAndAchievements.Achievements[17] == true
                && savesAndAchievements.Achievements[18] == true
                && savesAndAchievements.Achievements[19] == true)
                savesAndAchievements.Achievements[20] = true;

            // Save Game
            ScoreManager();
            // ScoreManager runs first so the updated best-score table, with the hit bonus already
            // in Score, is part of this save. SaveState runs while gameState.State still holds its
            // value from before the win.
            savesAndAchievements.SaveState(this, gameState);
            // Switches from the stage music to the win music and silences the looping effects.
            soundManager.StopMusic();
            soundManager.StopMusicToWinMusic(game);
            soundManager.Alarm.Stop();
            soundManager.BlackHole.Stop();
            soundManager.DroneSpatial.Stop();
            soundManager.Ship.Stop();
            // Stopping BossExplosion before playing it makes the sound start over from its
            // beginning even if it was already playing.
            soundManager.BossExplosion.Stop();
            soundManager.playSoundEffectInstance(soundManager.BossExplosion);  

            // The stage-clear voice line plays only when EnableFemaleVoice is set.
            if (EnableFemaleVoice) soundManager.PlaySound(soundManager.StageClearSound);




            // Setting Stage Clear here also makes any GameOver call that follows return at once.
            gameState.State = "Stage Clear";

            //re arm the option screen after win
            player[1].ButtonTimer = 0; // Used for delay between option menu selections on menu screens
            player[2].ButtonTimer = 0; // Used for delay between option menu selections on menu screens
            player[3].ButtonTimer = 0; // Used for delay between option menu selections on menu screens
            player[4].ButtonTimer = 0; // Used for delay between option menu selections on menu screens
        }

        //**************************************************
        public void GameOver()
        {
            // A run ends once: a second loss check, or one after a win, in the same step does nothing.
            if (gameState.State == "Stage Clear" || gameState.State == "Game Over") return;
            // Turn off vibration when game is over
            GamePad.SetVibration(PlayerIndex.One, 0.0f, 0.0f);
            GamePad.SetVibration(PlayerIndex.Two, 0.0f, 0.0f);
            GamePad.SetVibration(PlayerIndex.Three, 0.0f, 0.0f);
            GamePad.SetVibration(PlayerIndex.Four, 0.0f, 0.0f);
            FlashBackgroundFX.Activate();
            
            // Play Sounds

            soundManager.StopMusic();
            // Same shutdown as a win, but with game-over music and without replaying the boss
            // explosion.
            soundManager.StopMusicToGameOver(game);
            soundManager.Alarm.Stop();
            soundManager.BlackHole.Stop();
            soundManager.DroneSpatial.Stop();
            soundManager.Ship.Stop();
            soundManager.BossExplosion.Stop();


            // Save Game
            ScoreManager();
            // A loss adds no hit bonus, so only the Score earned in play reaches the best-score
            // table before the save.
            savesAndAchievements.SaveState(this, gameState);

            gameState.State = "Game Over";

            //re arm the option screen after game over
            player[1].ButtonTimer = 0; // Used for delay between option menu selections on menu screens
            player[2].ButtonTimer = 0; // Used for delay between option menu selections on menu screens
            player[3].ButtonTimer = 0; // Used for delay between option menu selections on menu screens
            player[4].ButtonTimer = 0; // Used for delay between option menu selections on menu screens
        }
        //**************************************************
        
        public void EndGameManager()
        {
            //win
            if (IsChallengeMode)
            {
                // In challenge mode, a win is either the boss dying in any world but 7, or, in
                // world 4, EnemyTimer reaching 20480 with Score of at least 3,000,000, even if the
                // boss is still alive. Since && binds tighter than ||, these are separate cases.
                // World 7 also needs some player from 1 to 4 with more than 5000 hits when the
                // boss dies. Example: in world 4 at EnemyTimer 20480 with Score 2,900,000, this
                // test fails and the loss test below fires instead.
                if (WorldBoss.IsDead && World != 7 
                    || IsChallengeMode && World == 4 && EnemyTimer >= 20480 && Score >= 3000000) Wingame();
                else if (WorldBoss.IsDead && IsChallengeMode && World == 7
                    && (player[1].HitsCounter > 5000
                      || player[2].HitsCounter > 5000
                      || player[3].HitsCounter > 5000
                      || player[4].HitsCounter > 5000)) Wingame();

                //lose
                if (((player[1].IsDead || !player[1].IsActive)
                    && (player[2].IsDead || !player[2].IsActive)
                    && (player[3].IsDead || !player[3].IsActive)
                    && (player[4].IsDead || !player[4].IsActive))
                    || player[0].IsDead     //SURVIVAL MODE
                    || (World == 6 && player[0].IsMorfling)
                  //challenge score and time restrictions
                    || IsChallengeMode && World == 4 && EnemyTimer >= 20480 && Score < 3000000
                    || IsChallengeMode && (World == 2 || World == 1 
                    || World == 5) && SecondToShow <= 0
                    || WorldBoss.IsDead && IsChallengeMode && World == 7
                    && player[1].HitsCounter < 5000
                    && player[2].HitsCounter < 5000
                    && player[3].HitsCounter < 5000
                    && player[4].HitsCounter < 5000)
                    GameOver();
            }
            else if (WorldBoss.IsDead) Wingame(); 
                      
            // This check runs in every mode after the challenge tests. The run ends when players 1
            // to 4 are all dead or inactive, or when survival player 0 is dead. The challenge
            // block adds losses for a morphed player 0 in world 6, the world 4 score shortfall,
            // SecondToShow reaching 0 in worlds 1, 2 and 5, and a world 7 boss kill with every
            // player under 5000 hits. If Wingame or GameOver already ran, GameOver returns at
            // once, so a run never ends twice.
            if (((player[1].IsDead || !player[1].IsActive)
                  && (player[2].IsDead || !player[2].IsActive)
                  && (player[3].IsDead || !player[3].IsActive)
                  && (player[4].IsDead || !player[4].IsActive))
                  || player[0].IsDead)    //SURVIVAL MODE
                GameOver();
        }

        //***************************************************
        public void PlayerCounter()
        {
            // PlayerNbr is refreshed only during play and keeps its last value in other states. It
            // counts active players 1 to 4, so it ranges from 0 to 4 and ignores player 0.
            if (gameState.State == "In Game Mode")
            {
                int temp = 0;

                if (player[1].IsActive == true) temp++;
                if (player[2].IsActive == true) temp++;
                if (player[3].IsActive == true) temp++;
                if (player[4].IsActive == true) temp++;

                PlayerNbr = temp;
            }
        }


        //***************************************************

        //***************************************************
        public void CheckMustDie(int i)
        {

            // The death sequence runs only when Life has dropped to 0 or below; a living player is
            // left untouched.
            if (player[i].Life <= 0)
            {
                // Death Explosion;
                int tempNumberOfExplosionsGenerated = 0;


                // Tries to spawn six explosions, taking the first free pool slot each time. If the
                // pool runs out, the loop stops early with fewer.
                while (tempNumberOfExplosionsGenerated < 6)
                {
                    bool tempSlotFound = false;
                    for (int j = 0; j < MaxOccludersAndEnemies; j++)
                    {
                        // Offsets are drawn fresh for each slot checked. The upper bound is
                        // exclusive, so X falls from X-32 to X+31 and Y from Y-31 to Y+30.
                        int tempExplosionX = rndGen.Next(player[i].X - 32, player[i].X + 32);  //generates explosions around players X,Y
                        int tempExplosionY = rndGen.Next(player[i].Y - 31, player[i].Y + 31); //generates explosions around players X,Y
                        if (!Explosions[j].IsActive)
                        {
                            Explosions[j].PlayerDeathActivate(tempExplosionX, tempExplosionY, 2.5f);
                            tempNumberOfExplosionsGenerated++;
                            tempSlotFound = true;
                            break;
                        }
                    }
                    // tempSlotFound stays false only when a full scan found no free slot. Breaking
                    // out then keeps the while loop from spinning forever.
                    if (!tempSlotFound) break;
                }
                player[i].Die();

                //Resurrect player next closest to the game window to not go off vertical limits
                if (player[i].Y > (GameHeight - (32)))
                {
                    player[i].Y = GameHeight - (32);
                }
                // A player above the top edge is placed at 32, not 0, which matches the 32-unit
                // margin kept at the bottom edge.
                if (player[i].Y < 0)
                {
                    player[i].Y = (32);
                }

                int tempLocatePlayerY = player[i].Y; //set up a temporary variable used to retain PlayerY location used in while loop
                // For each obstacle slot in turn, the player moves one unit per step diagonally
                // until CheckPlayerHitsToRespawn reports no overlap. X moves toward the horizontal
                // centre, and Y toward the vertical centre as judged from the saved Y, so the
                // vertical direction does not flip while the player crosses the middle. Example:
                // with GameWidth 1280 and GameHeight 720, a player at X 900, Y 500 steps to 899,
                // 499, then 898, 498, and so on.
                for (int j = 0; j < MaxOccludersAndEnemies; j++)
                {
                    bool isThereIntersection = CheckPlayerHitsToRespawn(i, j);

                    while (isThereIntersection == true)
                    {
                        //X movement
                        if (player[i].X > (GameWidth / 2))
                        {
                            player[i].X--;
                            if (tempLocatePlayerY > (GameHeight / 2))
                            {
                                player[i].Y--;
                            }
                            else
                            {
                                player[i].Y++;
                            }
                        }
                        else
                        {
                            player[i].X++;
                            if (tempLocatePlayerY > (GameHeight / 2))
                            {
                                player[i].Y--;
                            }
                            else
                            {
                                player[i].Y++;
                            }
                        }
                        isThereIntersection = CheckPlayerHitsToRespawn(i, j);
                    }
                }
                
                // The shake and the explosion sound play once per death, after the respawn
                // position is settled.
                ActivateScreenShake();
                soundManager.PlaySound(soundManager.ExplosionPlayerSound);
               
                // Game Over for Not enough Points and Damage
                if (IsChallengeMode && World == 3) GameOver(); 
            }
        }
    

        public void ExecuteSuperBomb()
        {
          
            // Destroys every active enemy whose bounding box touches the screen rectangle, except
            // types 53 to 57 and 60 to 65. Explosions is indexed by the same slot as the enemy, so
            // it needs at least MaxOccludersAndEnemies entries. That explosion slot is activated
            // without checking whether it is already active.
            for (int i = 0; i < MaxOccludersAndEnemies; i++)
            {
                if (Intersects(OccludersAndEnemies[i].BoundingBox, new Rectangle(0, 0, GameWidth, GameHeight))
                    && OccludersAndEnemies[i].IsActive && OccludersAndEnemies[i].IsEnemy && OccludersAndEnemies[i].Type != 53
                    && OccludersAndEnemies[i].Type != 54 && OccludersAndEnemies[i].Type != 55 && OccludersAndEnemies[i].Type != 56
                    && OccludersAndEnemies[i].Type != 57 && OccludersAndEnemies[i].Type != 60 && OccludersAndEnemies[i].Type != 61
                    && OccludersAndEnemies[i].Type != 62 && OccludersAndEnemies[i].Type != 63 && OccludersAndEnemies[i].Type != 64
                    && OccludersAndEnemies[i].Type != 65)
                {
                    Explosions[i].Activate(OccludersAndEnemies[i].X, OccludersAndEnemies[i].Y);
                    //a bonus may fall
                    for (int j = 0; j < MaxOccludersAndEnemies; j++)
                    {
                        // Each destroyed enemy drops one bonus into the first free bonus slot; if
                        // none is free, no bonus drops.
                        if (!Bonuses[j].IsActive)
                        {
                            Bonuses[j].Activate(OccludersAndEnemies[i].X, OccludersAndEnemies[i].Y);
                            break;
                        }
                    }
                    OccludersAndEnemies[i].Reset();
                    // ActivateLittleScreenShake is called once per destroyed enemy, not once per
                    // bomb.
                    ActivateLittleScreenShake();
                }
            }
            soundManager.PlaySound(soundManager.OverkillEffectSound);
            FlashBackgroundFX.Activate();
            
            // As on a win, the bomb also clears every enemy bullet of all four colours.
            for (int i = 0; i < iMaxEnemyBullets; i++)
            {
                EnemyBulletsBlue[i].IsActive = false;
                EnemyBulletsGreen[i].IsActive = false;
                EnemyBulletsYellow[i].IsActive = false;
                EnemyBulletsPink[i].IsActive = false;
            }
        }


        //***************************************************
        public void PlaySoundForChangingState()
        {
            for (int i = 1; i < 5; i++)
            {

                if (player[i].StateChanged == true)
                {
                }
            }
        }


   

        //*****Generators for enemies & obstacles plus player bombs ************


        public void GenerateStars()
        {
            int tempX;
            // Next excludes its upper bound, so the +1 lets X reach GameWidth itself. The bonus
            // starts at Y -128, above the visible top edge. Only the first free bonus slot is
            // used; with none free, nothing spawns.
            tempX = rndGen.Next(0, GameWidth + 1);
            for (int i = 0; i < MaxOccludersAndEnemies; i++)
            {
                if (!Bonuses[i].IsActive)
                {
                    Bonuses[i].Activate(tempX, -128);
                    break;
                }
            }
        }
        //**************************************************

        public void GenerateHunter()
        {
            int tempX;
            // Takes the first free enemy slot at a random X from 0 to GameWidth. Generate runs
            // before ChoseAPlayer and ChoseEnemyType, so those two act on the slot after Generate
            // has filled it.
            tempX = rndGen.Next(0, GameWidth + 1);
            for (int i = 0; i < MaxOccludersAndEnemies; i++)
            {
                if (!OccludersAndEnemies[i].IsActive)
                {
                    OccludersAndEnemies[i].Generate(tempX, HUNTER);
                    ChoseAPlayer(i);
                    ChoseEnemyType(i, HUNTER);
                    break;
                }
            }
        }

        //***************************************************

        public void GenerateAsteroid()
        {
            int tempX;
            // X spans -256 to 1535 whatever GameWidth is.
            tempX = rndGen.Next(-256, 1536);
            int tempAsteroid;
            // Next(1, 7) yields 1 to 6, so exactly one of the six branches below always matches.
            tempAsteroid = rndGen.Next(1, 7);
            int tempDistanceFromPlayer;
            tempDistanceFromPlayer = rndGen.Next(1, 4);

            // Each branch uses the first free slot and breaks, so a call spawns at most one
            // asteroid, and none when the pool is full.
            for (int i = 0; i < MaxOccludersAndEnemies; i++)
            {
                if (!OccludersAndEnemies[i].IsActive)
                {
                    if (tempAsteroid == 1)
                    {
                        OccludersAndEnemies[i].Generate(tempX, ASTEROID1);
                        ChoseAPlayer(i);
                        ChoseEnemyType(i, ASTEROID1);
                        break;
                    }
                    else if (tempAsteroid == 2)
                    {
                        OccludersAndEnemies[i].Generate(tempX, ASTEROID2);
                        ChoseAPlayer(i);
                        ChoseEnemyType(i, ASTEROID2);
                        break;
                    }
                    else if (tempAsteroid == 3)
                    {
                        OccludersAndEnemies[i].Generate(tempX, ASTEROID3);
                        ChoseAPlayer(i);
                        ChoseEnemyType(i, ASTEROID3);
                        break;
                    }
                    else if (tempAsteroid == 4)
                    {
                        OccludersAndEnemies[i].Generate(tempX, ASTEROID4);
                        ChoseAPlayer(i);
                        ChoseEnemyType(i, ASTEROID4);
                        break;
                    }
                    else if (tempAsteroid == 5)
                    {
                        OccludersAndEnemies[i].Generate(tempX, ASTEROID5);
                        ChoseAPlayer(i);
                        ChoseEnemyType(i, ASTEROID5);
                        break;
                    }
                    else if (tempAsteroid == 6)
                    {
                        OccludersAndEnemies[i].Generate(tempX, ASTEROID6);
                        ChoseAPlayer(i);
                        ChoseEnemyType(i, ASTEROID6);
                        break;
                    }
                }
            }
        }
        //***************************************************

        public void GenerateMiniBosses(int X)
        {
            // Generate only one MiniBoss at a time
            if (!miniboss.IsActive)
            {
                // X picks the mini-boss set and type, and the mini-boss spawns at 640. A value of
                // 6, or any value outside 1 to 5 and 7, spawns nothing.
                if (X == 1)
                {
                    miniboss.Generate(640, MiniBoss1Part1, MiniBoss1Part2, MiniBoss1Part3);
                    miniboss.SetType(1);
                }
                else if (X == 2)
                {
                    miniboss.Generate(640, MiniBoss2Part1, MiniBoss2Part2, MiniBoss2Part3);
                    miniboss.SetType(2);
                }
                else if (X == 3)
                {
                    miniboss.Generate(640, MiniBoss3Part1, MiniBoss3Part2, MiniBoss3Part3);
                    miniboss.SetType(3);
                }
                else if (X == 4)
                {
                    miniboss.Generate(640, MiniBoss4Part1, MiniBoss4Part2, MiniBoss4Part2);
                    miniboss.SetType(4);
                }
                else if (X == 5)
                {
                    miniboss.Generate(640, MiniBoss5Part1, MiniBoss5Part1, MiniBoss5Part1);
                    miniboss.SetType(5);
                }
                else if (X == 7)
                {
                    miniboss.Generate(640, MiniBoss7Part1, MiniBoss7Part2, MiniBoss7Part3);
                    miniboss.SetType(7);
                }
            }
        }
        //**************************************************
        public void UpdateBoard()
        {
            // Background and parallax scroll only during play, so they stay frozen on menus, Stage
            // Clear and Game Over. Both advance by the same EnemyTimerUnit, which keeps the layers
            // in step.
            if (gameState.State == "In Game Mode")
            {
                backgroundManager.UpdateScrolling(EnemyTimerUnit);
                parallaxEffects.UpdateScrolling(EnemyTimerUnit);
            }
        }
        //*****************************************************

        public void PlayAlarmSound()
        {
            // A stopped alarm starts, and a paused one resumes where it left off. One already
            // playing, the only other SoundState, is stopped and started again from the beginning.
            SoundState alarmSound = soundManager.Alarm.State;
            if (alarmSound == SoundState.Stopped)
            {
                soundManager.playSoundEffectInstance(soundManager.Alarm);
            }
            else if (alarmSound == SoundState.Paused)
            {
                soundManager.Alarm.Resume();
            }
            else
            {
                soundManager.Alarm.Stop();
                soundManager.playSoundEffectInstance(soundManager.Alarm);
            }
        }

        //*****************************************************





    }

}

namespace Overdriven
{
    public partial class GameManager
    {
        /// <summary>
        /// Brings the play field back to an empty, clean state and ends the run: nothing of the
        /// lost or left game stays (keys taken, scores, levels). The music and the game state are
        /// left to the caller.
        /// </summary>
        public void DeactivateAll()
        {
            ClearWorld();
            for (int i = 0; i < iMaxKeys; i++)
                TempWorldKey[i] = false;
            for (int P = 0; P < 5; P++)
            {
                player[P].EndGame();
                player[P].Score = 0;
            }
            Score = 0;
        }

        /// <summary>
        /// The same clean-up between two worlds of one run: the players keep their run (active,
        /// score, lives, level) and the fade to black that NextWorld starts is left alone.
        /// </summary>
        public void DeactivateAllToNext()
        {
            ClearWorld();
            soundManager.StopMusic();
        }

        /// <summary>
        /// While RemovePinkBulletsTimer runs after a mini-boss dies, its fuchsia bullets are removed.
        /// </summary>
        public void DeactiveMiniBossBullets(int i)
        {
            if (RemovePinkBulletsTimer > 0 && EnemyBulletsPink[i].IsActive && EnemyBulletsPink[i].IsFuschia)
                RemoveEnemyBulletPink(i);
        }

        /// <summary>
        /// Empties every pool, the bosses, pickups, weather, scenery, scroll and looping sounds of
        /// the world being left.
        /// </summary>
        void ClearWorld()
        {
            for (int i = 0; i < MaxOccludersAndEnemies; i++)
            {
                OccludersAndEnemies[i].Reset();
                LazerBlocksLeft[i].Reset();
                LazerBlocksRight[i].Reset();
                Explosions[i].Reset();
                explosionBigCircle[i].IsActive = false;
                Bonuses[i].Reset();
                RewardsText[i].Reset();
            }
            for (int i = 0; i < iMaxEnemyBullets; i++)
            {
                EnemyBulletsBlue[i].IsActive = false;
                EnemyBulletsGreen[i].IsActive = false;
                EnemyBulletsYellow[i].IsActive = false;
                EnemyBulletsPink[i].IsActive = false;
            }
            RemovePinkBulletsTimer = 0;
            for (int P = 0; P < 5; P++)
                for (int B = 0; B < iMaxBullets; B++)
                    player[P].Bullets[B].Reset();
            for (int i = 0; i < iMaxPowerups; i++)
                powerups[i].Reset();
            for (int i = 0; i < iMaxKeys; i++)
                ItemKeys[i].Reset();
            for (int i = 0; i < 2; i++)
                gpeButton[i].Reset();

            WorldBoss.Reset();
            miniboss.Reset();
            safeArea.IsActive = false;
            secretCow.Reset();
            levelbonus.Reset();
            QTE.Reset();
            CenterText.Reset();
            storyText.Reset();
            player[0].IsActive = false;

            DeactivateRain();
            DeactivateSnow();
            StopExplosions();
            BackgroundEarth.Deactivate();
            backgroundManager.ResetAll();
            parallaxEffects.ResetAll();

            // The scroll offsets go back to 0 and are pushed into every object's Z.
            OccludersAndEnemiesMovingX = 0;
            OccludersAndEnemiesMovingY = 0;
            MoveOccludersAndEnemiesX(0);
            MoveOccludersAndEnemiesY(0);
            bMoveCameraL = false;
            bMoveCameraR = false;
            ScreenShaking = false;
            ScreenX = 0;
            ScreenY = 0;

            EnemyTimer = 0;
            Elapsed2 = 0;

            soundManager.Alarm.Stop();
            soundManager.BlackHole.Stop();
            soundManager.DroneSpatial.Stop();
            soundManager.Ship.Stop();
            soundManager.ElectricWave.Stop();
        }
    }
}

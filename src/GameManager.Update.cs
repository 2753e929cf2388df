/*
 * Advances the whole game by one frame. Keyboard and gamepad state are polled on every call, but
 * the rest only runs as a tick once the accumulated time passes fGameUpdateInterval. Each tick
 * branches on the string in gameState.State. "In Game Mode" updates effects, enemies, players,
 * bullets, scenery and bosses, then lets EndGameManager decide whether play goes on. "Game Over"
 * and "Stage Clear" keep the visuals running and wait for a button press, gated by a two-second
 * board delay, before moving to a menu, a new game or the next world. The branches are tested one
 * after another, so a state change made late in one branch is seen by the later tests in the same
 * tick.
 */
namespace Overdriven
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Media;

    /// <summary>
    /// Classe Gerant Tout le jeu. Les personnages, les armes, les ennemis, les sprites, le temps de jeu, le son... Mis à Jour et appelé dans Game1. Cette classe n'est instancié que une fois.
    /// </summary>
    public partial class GameManager
    {
        /// <summary>
        /// Mise à jour du jeu. La partie "dessin" commence dans Game1 mais c'est tout.
        /// </summary>
        /// <param name="gameTime">Temps de jeu.</param>
        public void Update(GameTime gameTime)
        {
            // elapsed is in fractional seconds; elapsedMs takes only the Milliseconds component of
            // the frame time as a float, so both describe the same frame in different units.
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            float elapsedMs = (float)gameTime.ElapsedGameTime.Milliseconds;
            this.keystate = Keyboard.GetState();
            // Gamepad states are stored at indices 1 to 4 so they line up with player[1] to
            // player[4]; index 0 is not filled here.
            this.gamepadstate[1] = GamePad.GetState(PlayerIndex.One);
            this.gamepadstate[2] = GamePad.GetState(PlayerIndex.Two);
            this.gamepadstate[3] = GamePad.GetState(PlayerIndex.Three);
            this.gamepadstate[4] = GamePad.GetState(PlayerIndex.Four);
            // The power-up spawn delay grows with difficulty: level 1 gives 4, level 2 gives 6,
            // level 3 or more gives 8. A level of 0 or below leaves the previous value untouched.
            if (this.DifficultyLevel == 1)
            {
                this.fPowerUpSpawnDelay = 4f;
            }
            else if (this.DifficultyLevel == 2)
            {
                this.fPowerUpSpawnDelay = 6f;
            }
            else if (this.DifficultyLevel >= 3)
            {
                this.fPowerUpSpawnDelay = 8f;
            }

            this.PlayerControllerVibration();
            // Frame time accumulates here on every call; the tick below only fires once the total
            // exceeds fGameUpdateInterval, and the total is reset to 0 at its end, so any extra
            // time is dropped.
            this.fGameUpdateDelay += elapsed;

            if (this.fGameUpdateDelay > this.fGameUpdateInterval)
            {
                // Counts down once per tick rather than per second, and stops at 0.
                if (this.RemovePinkBulletsTimer > 0)
                {
                    this.RemovePinkBulletsTimer--;
                }

                if (this.gameState.State == "In Game Mode")
                {
                    this.ElapsedSeconds = gameTime.ElapsedGameTime.Milliseconds / 1000;
                    // In challenge mode the countdown always runs in world 1, and in worlds 2 and
                    // 5 only while WorldBoss.YPart1 is above 0.
                    if ((this.IsChallengeMode && this.World == 1) || (this.IsChallengeMode && this.World == 2 && this.WorldBoss.YPart1 > 0) || (this.IsChallengeMode && this.World == 5 && this.WorldBoss.YPart1 > 0))
                    {
                        this.SecondToShow -= elapsedMs / 1000;
                    }

                    // Makes MenuBarAlpha go back and forth in steps of 10. The direction is
                    // checked before the step is added, so it can pass a bound by one step: 250
                    // becomes 260, and the next tick turns it back to 250.
                    if (this.MenuBarAlpha <= 20)
                    {
                        this.iMenuBarSens = 10;
                    }
                    else if (this.MenuBarAlpha >= 255)
                    {
                        this.iMenuBarSens = -10;
                    }

                    this.MenuBarAlpha += this.iMenuBarSens;

                    this.PlayerCounter();
                    this.levelbonus.Update(gameTime);
                    this.ExplodeSomeWhere();
                    for (int i = 0; i < iMaxPowerups; i++)
                    {
                        this.powerups[i].Update(gameTime);
                    }

                    this.UpdateEnemyBullets(gameTime);
                    // Explosions, big circles, bonuses, reward texts and both lazer block arrays
                    // are indexed by the same enemyIndex, so each must hold at least
                    // MaxOccludersAndEnemies entries.
                    for (int enemyIndex = 0; enemyIndex < MaxOccludersAndEnemies; enemyIndex++)
                    {
                        // Si le joueur meurt alors chosenplayer se décale d'un joueur et ainsi de suite.
                        if (!this.player[this.OccludersAndEnemies[enemyIndex].ChosenPlayer].IsActive)
                        {
                            // Re-targets before the enemy Update below reads the chosen player's X
                            // and Y, so an enemy never aims at a player who is no longer active.
                            this.ChoseAPlayer(enemyIndex);
                        }

                            this.OccludersAndEnemies[enemyIndex].Update(gameTime, this.player[this.OccludersAndEnemies[enemyIndex].ChosenPlayer].X, this.player[this.OccludersAndEnemies[enemyIndex].ChosenPlayer].Y, this.DifficultyLevel, this.soundManager);
                            this.EnmiesFiring(enemyIndex);
                            this.LazerBlocksLeft[enemyIndex].Update();
                            this.LazerBlocksRight[enemyIndex].Update();
                            if (this.Explosions[enemyIndex].IsActive)
                            {
                                this.Explosions[enemyIndex].Update(gameTime, this.EnemyTimerUnit);
                            }

                            if (this.explosionBigCircle[enemyIndex].IsActive)
                            {
                                this.explosionBigCircle[enemyIndex].Update(gameTime, this.EnemyTimerUnit);
                            }

                            if (this.Bonuses[enemyIndex].IsActive)
                            {
                                this.Bonuses[enemyIndex].Update(gameTime);
                            }

                            if (this.RewardsText[enemyIndex].IsActive)
                            {
                                this.RewardsText[enemyIndex].Update(gameTime);
                            }
                    }

                    // Only active keys are updated, and they are driven by EnemyTimerUnit like the
                    // other timed effects.
                    for (int i = 0; i < iMaxKeys; i++)
                    {
                        if (this.ItemKeys[i].IsActive)
                        {
                            this.ItemKeys[i].Update(gameTime, this.EnemyTimerUnit);
                        }
                    }                   

                    // Walks player slots 0 to 4. Slot 0 reads no input but still gets its impact
                    // explosions, update, timers and hit checks.
                    for (int playerIndex = 0; playerIndex < 5; playerIndex++)
                    {
                        if (playerIndex != 0)
                        {
                            // Gamepad players read their own pad state. Movement is only read once
                            // the matching change counter exceeds the delay, which spaces out
                            // direction changes; the counters grow by elapsed further down in this
                            // loop.
                            if (!this.player[playerIndex].IsKeyboard)
                            {
                                if (this.player[playerIndex].VerticalChangeCount > this.player[playerIndex].HorizontalChangeDelay)
                                {
                                    this.CheckVerticalMovementKeys(this.gamepadstate[playerIndex], playerIndex);
                                }

                                if (this.player[playerIndex].HorizontalChangeCount > this.player[playerIndex].HorizontalChangeDelay)
                                {
                                    this.CheckHorizontalMovementKeys(this.gamepadstate[playerIndex], playerIndex);
                                }

                                this.CheckOtherKeys(this.gamepadstate[playerIndex], playerIndex);
                            }
                            else
                            {
                                // Keyboard players all read the one shared keystate, so several
                                // keyboard players in the same tick see the same keys.
                                if (this.player[playerIndex].VerticalChangeCount > this.player[playerIndex].HorizontalChangeDelay)
                                {
                                    this.CheckHorizontalMovementKeys(this.keystate, playerIndex);
                                }

                                if (this.player[playerIndex].HorizontalChangeCount > this.player[playerIndex].HorizontalChangeDelay)
                                {
                                    this.CheckVerticalMovementKeys(this.keystate, playerIndex);
                                }

                                this.CheckOtherKeysKeyboard(this.keystate, playerIndex);
                            }
                        }

                        // Each player owns iMaxBullets impact explosions, and only the active ones
                        // are advanced.
                        for (int i = 0; i < iMaxBullets; i++)
                        {
                            if (this.player[playerIndex].BulletImpactExplosions[i].IsActive)
                            {
                                this.player[playerIndex].BulletImpactExplosions[i].Update(gameTime);
                            }
                        }

                        // The player is updated and its state refreshed before its timers advance.
                        // Hits are then checked before CheckMustDie, so a hit taken this tick can
                        // be acted on in the same tick.
                        this.player[playerIndex].Update(gameTime);
                        this.player[playerIndex].UpdateState();
                            this.player[playerIndex].TimerHit += elapsed;
                            this.player[playerIndex].BulletDelayTimer += elapsed;
                            this.player[playerIndex].VerticalChangeCount += elapsed;
                            this.player[playerIndex].HorizontalChangeCount += elapsed;
                            this.BigZoomingText[playerIndex].Update();
                            this.CheckPlayerHits(playerIndex);
                            this.CheckBulletHits(playerIndex);
                            this.CheckMustDie(playerIndex);
                            this.LevelUpIndication(playerIndex);
                            this.IfDisconnected(playerIndex);
                    }

                    this.UpdateBullets(gameTime);
                    this.CenterText.Update(gameTime, this.World);
                    this.fadetoblack.Update();
                    this.storyText.Update(this.player[1], this.player[2], this.player[3], this.player[4]);
                    this.backgroundManager.Update();
                    this.parallaxEffects.Update();
                    this.QTE.Update(gameTime);
                    // The shared score is rebuilt every tick as the sum of players 1 to 4; slot 0
                    // is never counted.
                    this.Score = this.player[1].Score + this.player[2].Score + this.player[3].Score + this.player[4].Score;

                    for (int numberRange = 0; numberRange < 2; numberRange++)
                    {
                        this.gpeButton[numberRange].Update();
                    }

                        // The four weather and star arrays are indexed together and must each hold
                        // MaxGouttes entries. They all scroll with OccludersAndEnemiesMovingX.
                        for (int i = 0; i < MaxGouttes; i++)
                        {
                            this.GouttesImpacts[i].Update(gameTime, this.EnemyTimerUnit, this.OccludersAndEnemiesMovingX);
                            this.GouttesTombantes[i].Update(gameTime, this.EnemyTimerUnit, this.OccludersAndEnemiesMovingX);
                            this.ShiningStars[i].Update(gameTime, this.EnemyTimerUnit, this.OccludersAndEnemiesMovingX);
                            this.fallingsnow[i].Update(gameTime, this.EnemyTimerUnit, this.OccludersAndEnemiesMovingX);
                        }

                    // Update Game Stuff
                    this.UpdateBoard();
                    this.BackgroundEarth.Update();
                        // The power-up spawn counter only builds up while EnemyTimer is positive,
                        // and is held at 0 otherwise.
                        if (this.EnemyTimer > 0)
                        {
                            this.PowerUpSpawnCounter += elapsed;
                        }
                        else
                        {
                            this.PowerUpSpawnCounter = 0;
                        }

                        // Keeps a millisecond counter that wraps to 0 once it reaches 1000. This
                        // value, not real time, is what ArcadeGameWorlds receives; any overshoot
                        // past 1000 is thrown away.
                        this.Elapsed2 += elapsedMs;
                        if (this.Elapsed2 >= 1000)
                        {
                            this.Elapsed2 = 0;
                        }

                        bool minibossIsActive = false;
                        if (this.miniboss.IsActive)
                        {
                            minibossIsActive = true;
                        }

                        // While a miniboss is active EnemyTimer stands still, and the arcade world
                        // script below is skipped too, so the level pauses until the miniboss is
                        // gone.
                        if (!minibossIsActive)
                        {
                            this.EnemyTimer += this.EnemyTimerUnit * this.EnemyTimerCoeff;
                        }

                        this.safeArea.Update(gameTime, this.EnemyTimerUnit);
                        if (this.secretCow.IsActive)
                        {
                            this.secretCow.Update(gameTime);
                        }

                        if (this.GameMode == "Arcade" && !minibossIsActive)
                        {
                            this.ArcadeGameWorlds(this.Elapsed2);
                        }

                    this.UpdateButtonAndWall();
                    // Only resets fBoardUpdateDelay once it has passed its interval; nothing in
                    // this branch adds to it.
                    if (this.fBoardUpdateDelay > this.fBoardUpdateInterval)
                    {
                        this.fBoardUpdateDelay = 0;
                    }

                    // These two texts show only on a tick where EnemyTimer equals 2 or 100
                    // exactly, so they depend on the timer's steps landing on those values.
                    if (this.EnemyTimer == 2)
                    {
                        this.BigZoomingText[0].PrintText("READY");
                    }

                    if (this.EnemyTimer == 100)
                    {
                        this.BigZoomingText[0].PrintText("GO");
                    }

                    if (this.miniboss.IsActive)
                    {
                        // The miniboss and the world boss receive this manager, so during their
                        // update they can read and change game state.
                        this.miniboss.Update(gameTime, this, this.soundManager);
                    }

                    if (this.WorldBoss.IsActive)
                    {
                        // Movement is updated before behaviour, and part explosions come last, all
                        // in the same tick.
                        this.WorldBoss.Update(gameTime, this);
                        this.WorldBoss.BossBehaviour(this, this.soundManager, gameTime);
                        this.WorldBoss.BossPartsExplosions(this, this.soundManager);
                    }

                    // Runs last in the in-game branch. If it switches the state to "Game Over" or
                    // "Stage Clear", the tests below run that state's code in this same tick.
                    this.EndGameManager();
                }

                // Screen shake and the weather effects keep running behind the end screens, so the
                // scene does not freeze.
                if (this.gameState.State == "In Game Mode" || this.gameState.State == "Game Over" || this.gameState.State == "Stage Clear")
                {
                    this.ScreenShake();
                    this.Rain();
                    this.Snow();
                    this.ShineStars();
                }

                // On the game over screen the texts, background and explosions keep animating.
                // EnemyTimer still advances by its unit, without the coefficient used in play.
                if (this.gameState.State == "Game Over")
                {
                    this.CenterText.Update(gameTime, this.World);
                    this.storyText.Update(this.player[1], this.player[2], this.player[3], this.player[4]);
                    this.BigZoomingText[0].Update();

                    this.backgroundManager.Update();
                    this.parallaxEffects.Update();

                    this.UpdateBoard();
                    // fBoardUpdateDelay only grows here and in Stage Clear. This makes the
                    // two-second wait before any button on the end screens is accepted.
                    this.fBoardUpdateDelay += elapsed;
                    this.EnemyTimer += this.EnemyTimerUnit;
                    for (int i = 0; i < MaxOccludersAndEnemies; i++)
                    {
                        if (this.Explosions[i].IsActive)
                        {
                            this.Explosions[i].Update(gameTime, this.EnemyTimerUnit);
                        }
                    }

                    // Return To Menu
                    if (this.keystate.IsKeyDown(Keys.Escape) || this.gamepadstate[1].Buttons.B == ButtonState.Pressed || this.gamepadstate[2].Buttons.B == ButtonState.Pressed || this.gamepadstate[3].Buttons.B == ButtonState.Pressed || this.gamepadstate[4].Buttons.B == ButtonState.Pressed)
                    {
                        // Input is accepted only after more than 2 seconds, and the delay is reset
                        // at once. If both the return and the new-game buttons are held in one
                        // tick, only the return branch acts.
                        if (this.fBoardUpdateDelay > 2)
                        {
                            this.fBoardUpdateDelay = 0;
                            if (this.IsChallengeMode)
                            {
                                this.gameState.State = "Challenges";
                                this.soundManager.ReinitBackgroundMusic("MainTheme", this.game);
                            }
                            else
                            {
                                this.gameState.State = "Arcade Game Menu";
                                this.soundManager.ReinitBackgroundMusic("MainTheme", this.game);
                            }

                            // Clears the active game objects once the menu and main theme are set.
                            // Each player's ButtonTimer is reset to 0 as the screen is left.
                            this.DeactivateAll();
                            this.soundManager.PlaySound(this.soundManager.Selector03reverseSound);
                            this.player[1].ButtonTimer = 0f;
                            this.player[2].ButtonTimer = 0f;
                            this.player[3].ButtonTimer = 0f;
                            this.player[4].ButtonTimer = 0f;
                        }
                    }

                    // new game
                    if (this.keystate.IsKeyDown(Keys.Q) || this.gamepadstate[1].Buttons.A == ButtonState.Pressed || this.gamepadstate[2].Buttons.A == ButtonState.Pressed || this.gamepadstate[3].Buttons.A == ButtonState.Pressed || this.gamepadstate[4].Buttons.A == ButtonState.Pressed)
                    {
                        // Same two-second gate as the return branch. The game is restarted in the
                        // current mode, challenge or arcade.
                        if (this.fBoardUpdateDelay > 2)
                        {
                            this.fBoardUpdateDelay = 0;
                            this.DeactivateAll();
                            this.StartNewGame(this.IsChallengeMode);

                            this.soundManager.PlaySound(this.soundManager.Selector03reverseSound);
                            this.player[1].ButtonTimer = 0f;
                            this.player[2].ButtonTimer = 0f;
                            this.player[3].ButtonTimer = 0f;
                            this.player[4].ButtonTimer = 0f;
                        }
                    }
                }

                if (this.gameState.State == "Stage Clear")
                {
                    // The boss explosion keeps running on the stage clear screen while the texts
                    // and scenery keep animating.
                    this.BossExplosion();
                    this.CenterText.Update(gameTime, this.World);
                    this.storyText.Update(this.player[1], this.player[2], this.player[3], this.player[4]);
                    this.BigZoomingText[0].Update();

                    this.backgroundManager.Update();
                    this.parallaxEffects.Update();

                    this.UpdateBoard();
                    this.fBoardUpdateDelay += elapsed;
                    this.EnemyTimer += this.EnemyTimerUnit;
                    for (int i = 0; i < MaxOccludersAndEnemies; i++)
                    {
                        if (this.Explosions[i].IsActive)
                        {
                            this.Explosions[i].Update(gameTime, this.EnemyTimerUnit);
                        }
                    }

                    if (this.keystate.IsKeyDown(Keys.Q) || this.gamepadstate[1].Buttons.A == ButtonState.Pressed || this.gamepadstate[2].Buttons.A == ButtonState.Pressed || this.gamepadstate[3].Buttons.A == ButtonState.Pressed || this.gamepadstate[4].Buttons.A == ButtonState.Pressed)
                    {
                        if (this.fBoardUpdateDelay > 2)
                        {
                            this.fBoardUpdateDelay = 0;
                            this.soundManager.PlaySound(this.soundManager.Selector03reverseSound);
                            // Stops the boss explosion sound if it is playing or paused, so it
                            // does not carry over into the next screen.
                            if (this.soundManager.BossExplosion.State == SoundState.Playing || this.soundManager.BossExplosion.State == SoundState.Paused)
                            {
                                this.soundManager.BossExplosion.Stop();
                            }

                            // The next screen is picked in order. Demo mode always goes to the buy
                            // screen. World 7 goes to Challenges in challenge mode, or otherwise
                            // to the ending with its own theme. A lower world with the next stage
                            // unlocked goes on to the next world, or to Challenges in challenge
                            // mode. Any other case returns to Challenges or the arcade menu.
                            if (this.DemoMode)
                            {
                                this.gameState.State = "Demo Buy Screen";
                            }
                            else if (this.World == 7)
                            {
                                if (this.IsChallengeMode)
                                {
                                    this.gameState.State = "Challenges";
                                }
                                else
                                {
                                    this.gameState.State = "End Game";
                                    this.soundManager.StopMusic();
                                    this.soundManager.ReinitBackgroundMusic("MainThemeEnd", this.game);
                                }
                                
                            }
                            else if (this.World < 7 && this.savesAndAchievements.StageIsUnlocked[this.World + 1])
                            {
                                if (this.IsChallengeMode)
                                {
                                    this.gameState.State = "Challenges";
                                }
                                else
                                {
                                    this.NextWorld();
                                }
                            }
                            else if (this.IsChallengeMode)
                            {
                                this.gameState.State = "Challenges";
                            }
                            else
                            {
                                this.gameState.State = "Arcade Game Menu";
                            }
                        }
                    }
                }

                // Resets the accumulator only when a tick has run, so the next tick again waits a
                // full interval.
                this.fGameUpdateDelay = 0;
            }
        }
    }
}

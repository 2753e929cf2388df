/*
 * Turns each player's keyboard or gamepad state into one frame of play: vertical moves inside the
 * play area, firing, overdrive, super bombs, quick-time answers, pause, joining and colour
 * changes. In side-scroll mode a vertical move latches bMoveCameraL or bMoveCameraR and shifts the
 * backgrounds, the parallax layers and, through MoveOccludersAndEnemiesY, the shared world offset.
 * MoveOccludersAndEnemiesX and MoveOccludersAndEnemiesY keep OccludersAndEnemiesMovingX and
 * OccludersAndEnemiesMovingY near a band, carry players and bullets along, and copy the offset
 * into each world object's Z, so whichever ran last sets Z. Button actions are paced by per-player
 * timers that are reset to 0 on use.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Overdriven
{
    public partial class GameManager
    {
        #region Methods
        
        /// <summary>
        /// Reads one gamepad's vertical input for player P, but only in "In Game Mode" and only
        /// while the player is active and alive. A stick Y above 0.2 or D-pad up moves up. A stick
        /// Y below -0.2 or D-pad down moves down. Up wins when both apply, and the band from -0.2
        /// to 0.2 is a dead zone.
        /// </summary>
        public void CheckVerticalMovementKeys(GamePadState gsPad, int P)
        {
            if (gameState.State == "In Game Mode" && player[P].IsActive && !player[P].IsDead)
            {
                #region joystick and dpad tests for Y axis
                if ((gsPad.ThumbSticks.Left.Y > 0.2) ||
                    (gsPad.DPad.Up == ButtonState.Pressed))
                {
                    {
                        // The bound is tested before the step is taken, so Y can end up to one
                        // VerticalMovementRate past iPlayAreaTop.
                        if (player[P].Y > iPlayAreaTop)
                        {                          
                            #region player Y movement
                            // From 0.4 up, or with D-pad up, the full VerticalMovementRate is
                            // used. Between 0.2 and 0.4 the step is scaled by the stick and
                            // truncated; for example, a rate of 10 at 0.3 gives (int)3.0 = 3.
                            if ((gsPad.ThumbSticks.Left.Y >= 0.4) ||
                                (gsPad.DPad.Up == ButtonState.Pressed))
                                player[P].Y -= player[P].VerticalMovementRate;
                            else
                                player[P].Y -= (int)(player[P].VerticalMovementRate * gsPad.ThumbSticks.Left.Y);
                            #endregion

                            // In side-scroll mode, up sets Facing to 1, Thrusting and GoL.
                            // MoveOccludersAndEnemiesX and MoveOccludersAndEnemiesY read GoL to
                            // decide whom to carry and whether to keep the camera latch.
                            if (SideScrollGame)
                            {
                                player[P].Facing = 1;
                                player[P].Thrusting = true;
                                player[P].GoL = true;

                                #region camera and Occludersrs pos Y
                                // The latch stops this block from scrolling again.
                                // MoveOccludersAndEnemiesY clears it at once unless players 1 to 4
                                // all have GoL set, so it only holds while all four travel that
                                // way.
                                if (!bMoveCameraL)
                                {
                                    bMoveCameraL = true;
                                    // At full deflection the backgrounds and parallax move 2 and
                                    // the world moves 4. Below 0.4 both are scaled and truncated;
                                    // for example, 0.3 gives (int)0.6 = 0 for the layers and
                                    // (int)1.2 = 1 for the world.
                                    if (gsPad.ThumbSticks.Left.Y >= 0.4)
                                    {
                                        backgroundManager.MoveBackgroundsY(2);
                                        parallaxEffects.MoveBackgroundsY(2);

                                        MoveOccludersAndEnemiesY(4);
                                    }
                                    else
                                    {
                                        backgroundManager.MoveBackgroundsY((int)(2 * gsPad.ThumbSticks.Left.Y));
                                        parallaxEffects.MoveBackgroundsY((int)(2 * gsPad.ThumbSticks.Left.Y));

                                        MoveOccludersAndEnemiesY((int)(4 * gsPad.ThumbSticks.Left.Y));
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                }
                #endregion

                #region joystick and dpad tests for Y axis
                else if ((gsPad.ThumbSticks.Left.Y < -0.2) ||
                    (gsPad.DPad.Down == ButtonState.Pressed))
                {
                    {
                        // This mirrors the up branch: the bound is checked before the step, so Y
                        // can pass iPlayAreaBottom by up to one step.
                        if (player[P].Y < iPlayAreaBottom)
                        {
                            #region player Y movement
                            // At -0.4 or below, or with D-pad down, the full rate applies.
                            // Otherwise the step is the rate times the negated stick value,
                            // truncated toward zero; for example, rate 10 at -0.3 gives 3.
                            if ((gsPad.ThumbSticks.Left.Y <= -0.4) ||
                                (gsPad.DPad.Down == ButtonState.Pressed))
                                player[P].Y += player[P].VerticalMovementRate;
                            else
                                player[P].Y += (int)(player[P].VerticalMovementRate * -gsPad.ThumbSticks.Left.Y);
                            #endregion

                            // Down sets Facing to 0, Thrusting and GoR. It uses the bMoveCameraR
                            // latch, which MoveOccludersAndEnemiesY keeps only while players 1 to
                            // 4 all have GoR.
                            if (SideScrollGame)
                            {
                                player[P].Facing = 0;
                                player[P].Thrusting = true;
                                player[P].GoR = true;

                                #region camera and Occludersrs pos Y
                                if (!bMoveCameraR)
                                {
                                    bMoveCameraR = true;
                                    // At full deflection the layers shift by -2 and the world by
                                    // -4, the opposite of the up branch.
                                    if (gsPad.ThumbSticks.Left.Y <= -0.4)
                                    {
                                        backgroundManager.MoveBackgroundsY(-2);
                                        parallaxEffects.MoveBackgroundsY(-2);

                                        MoveOccludersAndEnemiesY(-4);
                                    }
                                    else
                                    {
                                        backgroundManager.MoveBackgroundsY((int)(-2 * gsPad.ThumbSticks.Left.Y));
                                        parallaxEffects.MoveBackgroundsY((int)(-2 * gsPad.ThumbSticks.Left.Y));

                                        MoveOccludersAndEnemiesY((int)(-4 * gsPad.ThumbSticks.Left.Y));
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                }
                else if (SideScrollGame)
                {
                    // With the stick in the dead zone and no D-pad, side-scroll mode clears the
                    // travel flags and thrust. Later calls to MoveOccludersAndEnemiesX then carry
                    // this player again, and MoveOccludersAndEnemiesY drops both camera latches.
                    player[P].GoL = false;
                    player[P].GoR = false;

                    player[P].Thrusting = false;
                }
                #endregion
            }
        }
        /// <summary>
        /// Keyboard counterpart for player P, with the same game-mode and alive gate. Up or Down
        /// moves by the full VerticalMovementRate with no analog scaling, and Up wins when both are
        /// held. In side-scroll mode the scroll uses the fixed 2 layer and 4 world steps.
        /// </summary>
        public void CheckVerticalMovementKeys(KeyboardState ksKeys, int P)
        {
            if (gameState.State == "In Game Mode" && player[P].IsActive && !player[P].IsDead)
            {
                #region keyboard test for joystick Y axis
                if (ksKeys.IsKeyDown(Keys.Up))
                {
                    // As with the pad, the bound is checked before moving, so Y may overshoot
                    // iPlayAreaTop by one step.
                    if (player[P].Y > iPlayAreaTop)
                    {
                        player[P].Y -= player[P].VerticalMovementRate;

                        if (SideScrollGame)
                        {
                            player[P].Facing = 1;
                            player[P].Thrusting = true;
                            player[P].GoL = true;

                            #region camera and Occluders and Enemies pos Y
                            // The scroll runs only when the left latch is free.
                            // MoveOccludersAndEnemiesY frees it again unless players 1 to 4 all
                            // have GoL.
                            if (!bMoveCameraL)
                            {
                                bMoveCameraL = true;
                                backgroundManager.MoveBackgroundsY(2);
                                parallaxEffects.MoveBackgroundsY(2);

                                MoveOccludersAndEnemiesY(4);
                            }
                            #endregion
                        }
                    }
                }
                #endregion

                #region keyboard test for joystick Y axis
                else if (ksKeys.IsKeyDown(Keys.Down))
                {
                    // The bound is checked before moving, so Y may overshoot iPlayAreaBottom by
                    // one step.
                    if (player[P].Y < iPlayAreaBottom)
                    {
                        player[P].Y += player[P].VerticalMovementRate;

                        if (SideScrollGame)
                        {
                            player[P].Facing = 0;
                            player[P].Thrusting = true;
                            player[P].GoR = true;

                            #region camera and Occluders and Enemies pos Y
                            if (!bMoveCameraR)
                            {
                                bMoveCameraR = true;
                                backgroundManager.MoveBackgroundsY(-2);
                                parallaxEffects.MoveBackgroundsY(-2);

                                MoveOccludersAndEnemiesY(-4);
                            }
                            #endregion
                        }
                    }
                }
                else if (SideScrollGame)
                {
                    // With neither arrow held, side-scroll mode stops thrust and clears both
                    // travel flags, which lets the X scroll carry this player again.
                    player[P].Thrusting = false;
                    player[P].GoL = false;
                    player[P].GoR = false;
                }
                #endregion
            }
        }

        /// <summary>
        /// Reads the non-movement keys for player P on every call, with no game-state check.
        /// ButtonTimer debounces each action: the story skip and colour change need more than half
        /// of ButtonTimerDelay, while pause and join need more than the full delay. Each action
        /// resets the timer to 0, so the next press waits again.
        /// </summary>
        public void CheckOtherKeysKeyboard(KeyboardState ksKeys, int P)
        {
            #region keyboard test for show messages
            // Enter skips the story text only while EnemyTimer is negative. Setting EnemyTimer to
            // 0 ends that condition, so a second press does nothing until EnemyTimer is negative
            // again.
            if (ksKeys.IsKeyDown(Keys.Enter))
            {
                if ((player[P].IsActive) &&
                    (!player[P].IsDead))
                    if (player[P].ButtonTimer > player[P].ButtonTimerDelay / 2 && EnemyTimer < 0)
                    {
                        #region
                        EnemyTimer = 0;
                        player[P].ButtonTimer = 0;
                        storyText.Reset();
                        #endregion
                    }
            }
            #endregion

            #region keyboard test for change colors
            // C cycles the player's colours through ChangePlayersColors, paced at half the button
            // delay.
            if (ksKeys.IsKeyDown(Keys.C))
                if ((player[P].IsActive) &&
                    (!player[P].IsDead))
                    if (player[P].ButtonTimer > player[P].ButtonTimerDelay / 2)
                    {
                        #region
                        ChangePlayersColors(P);
                        player[P].ButtonTimer = 0;
                        #endregion
                    }
            #endregion

            #region keyboard test for Start button
            // Escape pauses from any slot, active or not, and sets menuManager.Choice to 1.
            if (ksKeys.IsKeyDown(Keys.Escape))
                if ((player[P].ButtonTimer > player[P].ButtonTimerDelay))
                {
                    #region
                    gameState.State = "Pause";
                    menuManager.Choice = 1;
                    player[P].ButtonTimer = 0;
                    #endregion
                }
            #endregion

            #region keyboard test for A button
            // Enter also joins an inactive, living player and marks that player's colour slot in
            // UsedPlayerColor as taken. The skip check above requires IsActive, so one press
            // cannot both skip the story and join.
            if (ksKeys.IsKeyDown(Keys.Enter))
                if ((!player[P].IsActive) &&
                    (!player[P].IsDead) &&
                    (player[P].ButtonTimer > player[P].ButtonTimerDelay))
                {
                    #region
                    player[P].IsActive = true;
                    UsedPlayerColor[player[P].ChosenColorNbr] = true;
                    player[P].ButtonTimer = 0;
                    #endregion
                }
            #endregion

            #region keyboard test for right trigger
            // All of the actions below need the player to be active and alive.
            if (player[P].IsActive &&
                    !player[P].IsDead)
            {

                // While X is held, AugmentCapsuleDistance is set; on release it is cleared, so the
                // flag follows the key on each call.
                if (ksKeys.IsKeyDown(Keys.X))
                {
                    player[P].AugmentCapsuleDistance = true;
                }
                else if (ksKeys.IsKeyUp(Keys.X))
                {
                    player[P].AugmentCapsuleDistance = false;
                }
            #endregion

            #region keyboard test for A button
                // Q fires once BulletDelayTimer has reached FireDelay, and the reset to 0 spaces
                // shots by FireDelay.
                if (ksKeys.IsKeyDown(Keys.Q))
                    if (player[P].BulletDelayTimer >= player[P].FireDelay)
                    {
                    #region
                        FireBullet(0, P);
                        player[P].BulletDelayTimer = 0;
                    #endregion
                    }
            #endregion

            #region keyboard test for X button
                // Holding S sets IsOverdriven, calls Charge(80) on every call and fires at the
                // FireDelay pace. Q and S share BulletDelayTimer, so holding both fires only once
                // per delay unless FireDelay is 0.
                if (ksKeys.IsKeyDown(Keys.S))
                {
                    {
                        player[P].IsOverdriven = true;
                        player[P].Charge(80);

                        if (player[P].BulletDelayTimer >= player[P].FireDelay)
                        {
                            FireBullet(0, P);
                            player[P].BulletDelayTimer = 0;
                        }
                    }
                }
                else if (!player[P].IsMorfling)
                {
                    // On release, overdrive ends and UnCharge runs only when the player is not
                    // morphing. While IsMorfling is set, the overdrive and charge state keep their
                    // values.
                    player[P].IsOverdriven = false;
                    player[P].UnCharge();
                }
            #endregion

            #region keyboard test for B or Y button
                if (ksKeys.IsKeyDown(Keys.W))
                {
                    // When a quick-time event asks for B, W answers it with a super bomb that
                    // spends no bomb and ignores SuperBombDelay. QTE.Reset then ends the event.
                    if ((QTE.IsActive) && (QTE.ButtonName == "B"))
                    {
                        #region
                        ExecuteSuperBomb();
                        player[P].SuperBombTimer = 0;
                        QTE.Reset();
                        #endregion
                    }
                    else
                    {
                        #region
                        // Otherwise a bomb needs SuperBombTimer past SuperBombDelay and at least
                        // one bomb left. It shows the ship electricity effect, spends one bomb and
                        // resets the timer before detonating.
                        if ((player[P].SuperBombTimer > player[P].SuperBombDelay)
                            && (player[P].SuperBombs > 0))
                        {
                            player[P].shipelectricityanimation.Activate(
                                player[P].X, player[P].Y, player[P].ChosenColor);
                            player[P].SuperBombs--;
                            player[P].SuperBombTimer = 0;

                            ExecuteSuperBomb();

                            // The first inactive explosionBigCircle slot is started at the ship,
                            // and ExecuteSuperBomb runs once more. If every slot is busy, no
                            // circle starts and the bomb has run once.
                            for (int i = 0; i < MaxOccludersAndEnemies; i++)
                            {
                                if (!explosionBigCircle[i].IsActive)
                                {
                                    explosionBigCircle[i].Activate(player[P].X, player[P].Y);
                                    ExecuteSuperBomb();
                                    break;
                                }
                            }
                        }
                        #endregion
                    }
                }

                // D answers a quick-time event whose ButtonName is "Y". It sends enemies away with
                // EnemiesGetOut, starts the thunder, then resets the event.
                if (QTE.ButtonName == "Y")
                {
                    if (ksKeys.IsKeyDown(Keys.D))
                    {
                        #region
                        EnemiesGetOut();
                        ActivateThunder();
                        QTE.Reset();
                        #endregion
                    }
                }
            #endregion
            }
        }  
      
        /// <summary>
        /// Gamepad counterpart of CheckOtherKeysKeyboard, with the same timers and order. Back
        /// skips the story, RightShoulder changes colours, Start pauses, A joins and fires, the
        /// right trigger sets AugmentCapsuleDistance, X overdrives, B bombs and Y answers the
        /// quick-time event.
        /// </summary>
        public void CheckOtherKeys(GamePadState gsPad, int P)
        {
            #region joystick test for show messages
            // Back skips the story only while EnemyTimer is negative, and setting it to 0 blocks a
            // repeat.
            if (gsPad.Buttons.Back == ButtonState.Pressed)
                if ((player[P].IsActive) &&
                    (!player[P].IsDead))
                    if (player[P].ButtonTimer > player[P].ButtonTimerDelay / 2 && EnemyTimer < 0)
                    {
                        #region
                        EnemyTimer = 0;
                        player[P].ButtonTimer = 0;
                        storyText.Reset();
                        #endregion
                    }
            #endregion

            #region joystick test for change colors
            if (gsPad.Buttons.RightShoulder == ButtonState.Pressed)
                if ((player[P].IsActive) &&
                        (!player[P].IsDead))
                    if (player[P].ButtonTimer > player[P].ButtonTimerDelay / 2)
                    {
                        #region
                        ChangePlayersColors(P);
                        player[P].ButtonTimer = 0;
                        #endregion
                    }
            #endregion

            #region joystick test for Start button
            // Start pauses from any slot, including an inactive one, once the full button delay
            // has passed.
            if (gsPad.Buttons.Start == ButtonState.Pressed)
                if ((player[P].ButtonTimer > player[P].ButtonTimerDelay))
                {
                    #region
                    gameState.State = "Pause";
                    menuManager.Choice = 1;
                    player[P].ButtonTimer = 0;
                    #endregion
                }
            #endregion

            #region joystick test for A button
            // A joins an inactive, living player. The fire check below runs later in the same call
            // and only needs IsActive, so the same press can also fire a shot once
            // BulletDelayTimer has reached FireDelay.
            if (gsPad.Buttons.A == ButtonState.Pressed)
                if ((!player[P].IsActive) &&
                    (!player[P].IsDead) &&
                    (player[P].ButtonTimer > player[P].ButtonTimerDelay))
                {
                    #region
                    player[P].IsActive = true;
                    UsedPlayerColor[player[P].ChosenColorNbr] = true;
                    player[P].ButtonTimer = 0;
                    #endregion
                }
            #endregion

            #region joystick test for right trigger
            // The trigger is read before the active check, so it also sets the flag for inactive
            // or dead players. A value of exactly 0.1 matches neither branch and leaves the flag
            // as it was.
            if (gsPad.Triggers.Right > 0.1f)
            {
                player[P].AugmentCapsuleDistance = true;
            }
            else if (gsPad.Triggers.Right < 0.1f)
            {
                player[P].AugmentCapsuleDistance = false;
            }
            #endregion


            if (player[P].IsActive &&
                    !player[P].IsDead)
            {
            #region joystick test for A button
                if (gsPad.Buttons.A == ButtonState.Pressed)
                    if (player[P].BulletDelayTimer >= player[P].FireDelay)
                    {
                    #region
                        FireBullet(0, P);
                        player[P].BulletDelayTimer = 0;
                    #endregion
                    }
            #endregion

            #region joystick test for X button
                // X behaves like the S key: it sets overdrive, calls Charge(80) on every call and
                // fires on the shared BulletDelayTimer.
                if (gsPad.Buttons.X == ButtonState.Pressed)
                {
                    {
                        player[P].IsOverdriven = true;
                        player[P].Charge(80);

                        if (player[P].BulletDelayTimer >= player[P].FireDelay)
                        {
                            FireBullet(0, P);
                            player[P].BulletDelayTimer = 0;
                        }
                    }
                }
                else if (!player[P].IsMorfling)
                {
                    // Releasing X ends overdrive only when the player is not morphing.
                    player[P].IsOverdriven = false;
                    player[P].UnCharge();
                }
            #endregion

            #region joystick test for B or Y button
                // B answers a pending B quick-time event for free; otherwise it spends a bomb
                // under the same timer and stock rules as the W key.
                if (gsPad.IsButtonDown(Buttons.B))
                {
                    if ((QTE.IsActive) && (QTE.ButtonName == "B"))
                    {
                        #region
                        ExecuteSuperBomb();
                        player[P].SuperBombTimer = 0;
                        QTE.Reset();
                        #endregion
                    }
                    else
                    {
                        #region
                        if ((player[P].SuperBombTimer > player[P].SuperBombDelay)
                                && (player[P].SuperBombs > 0))
                        {
                            player[P].shipelectricityanimation.Activate(
                                player[P].X, player[P].Y, player[P].ChosenColor);
                            player[P].SuperBombs--;
                            player[P].SuperBombTimer = 0;

                            ExecuteSuperBomb();

                            // The first free big-circle explosion starts at the ship with a second
                            // ExecuteSuperBomb. With no free slot, the bomb has run once.
                            for (int i = 0; i < MaxOccludersAndEnemies; i++)
                            {
                                if (!explosionBigCircle[i].IsActive)
                                {
                                    explosionBigCircle[i].Activate(player[P].X, player[P].Y);
                                    ExecuteSuperBomb();
                                    break;
                                }
                            }
                        }
                        #endregion
                    }
                }

                // Y acts only when the quick-time event's ButtonName is "Y".
                if (gsPad.Buttons.Y == ButtonState.Pressed)
                {
                    if (QTE.ButtonName == "Y")
                    {
                        #region
                        EnemiesGetOut();
                        ActivateThunder();
                        QTE.Reset();
                        #endregion
                    }
                }

            #endregion
            }
        }

        /// <summary>
        /// Sets rumble for pads One to Four from players 1 to 4; player[0] is not read. In game, a
        /// pad rumbles fully while its player is morphing or has DurationTimer above 0, is not on
        /// the keyboard and is alive. It stops when the player is neither morphing nor on the
        /// keyboard. A dead player who is still morphing matches neither test, so that pad keeps
        /// its last setting.
        /// </summary>
        public void PlayerControllerVibration()
        {
            if (gameState.State == "In Game Mode")
            {
                #region P1
                if (((player[1].IsMorfling) || (player[1].DurationTimer > 0)) &&
                    (!player[1].IsKeyboard) &&
                    (!player[1].IsDead))
                {
                    #region
                    GamePad.SetVibration(PlayerIndex.One, 1, 1);
                    // While the player is morphing, soundManager.NoSound is played on every call.
                    if (player[1].IsMorfling)
                        soundManager.PlaySound(soundManager.NoSound);
                    #endregion
                }
                else if ((!player[1].IsMorfling) &&
                        (!player[1].IsKeyboard))
                {
                    #region
                    GamePad.SetVibration(PlayerIndex.One, 0, 0);
                    #endregion
                }
                #endregion

                #region P2
                if (((player[2].IsMorfling) || (player[2].DurationTimer > 0)) &&
                        (!player[2].IsKeyboard) &&
                        (!player[2].IsDead))
                {
                    #region
                    GamePad.SetVibration(PlayerIndex.Two, 1, 1);
                    if (player[2].IsMorfling)
                        soundManager.PlaySound(soundManager.NoSound);
                #endregion
                }
                else if ((!player[2].IsMorfling) &&
                        (!player[2].IsKeyboard))
                {
                    #region
                    GamePad.SetVibration(PlayerIndex.Two, 0, 0);
                    #endregion
                }
                #endregion

                #region P3
                if (((player[3].IsMorfling) || (player[3].DurationTimer > 0)) &&
                        (!player[3].IsKeyboard) &&
                        (!player[3].IsDead))
                {
                    #region
                    GamePad.SetVibration(PlayerIndex.Three, 1, 1);
                    if (player[3].IsMorfling)
                        soundManager.PlaySound(soundManager.NoSound);
                #endregion
                }
                else if ((!player[3].IsMorfling) &&
                        (!player[3].IsKeyboard))
                {
                    #region
                    GamePad.SetVibration(PlayerIndex.Three, 0, 0);
                    #endregion
                }
                #endregion

                #region P4
                if (((player[4].IsMorfling) || (player[4].DurationTimer > 0)) &&
                        (!player[4].IsKeyboard) &&
                        (!player[4].IsDead))
                {
                    #region
                    GamePad.SetVibration(PlayerIndex.Four, 1, 1);
                    if (player[4].IsMorfling)
                        soundManager.PlaySound(soundManager.NoSound);
                #endregion
                }
                else if ((!player[4].IsMorfling) &&
                        (!player[4].IsKeyboard))
                {
                    #region
                    GamePad.SetVibration(PlayerIndex.Four, 0, 0);
                    #endregion
                }
                #endregion
            }
            else
            {
                #region put the haptics off
                // Outside "In Game Mode", all four pads are stopped whatever the players' state.
                GamePad.SetVibration(PlayerIndex.One, 0, 0);
                GamePad.SetVibration(PlayerIndex.Two, 0, 0);
                GamePad.SetVibration(PlayerIndex.Three, 0, 0);
                GamePad.SetVibration(PlayerIndex.Four, 0, 0);
                #endregion
            }
        }

        /// <summary>
        /// Applies a horizontal scroll step X to the world. OccludersAndEnemiesMovingX grows by X
        /// while strictly between -256 and 256. Once it reaches either bound it moves back by 2 per
        /// call; for example, 254 plus 4 gives 258, the next call gives 256, then 254, after which
        /// X is added again.
        /// </summary>
        public void MoveOccludersAndEnemiesX(int X)
        {
            // Each camera latch is cleared as soon as any one of players 1 to 4 is not travelling
            // that way.
            if (!player[1].GoL || !player[2].GoL || !player[3].GoL || !player[4].GoL)
                bMoveCameraL = false;

            if (!player[1].GoR || !player[2].GoR || !player[3].GoR || !player[4].GoR)
                bMoveCameraR = false;

            if (OccludersAndEnemiesMovingX < 256 && OccludersAndEnemiesMovingX > -256)
                OccludersAndEnemiesMovingX += X;
            else if (OccludersAndEnemiesMovingX >= 256)
                OccludersAndEnemiesMovingX -= 2;
            else if (OccludersAndEnemiesMovingX <= -256)
                OccludersAndEnemiesMovingX += 2;

            // Slots 0 to 4 are walked. Only players with neither GoL nor GoR are carried, using
            // the band test on the just-updated offset, and they are then clamped to the range
            // from iPlayAreaLeft to iPlayAreaRight.
            for (int Pl = 0; Pl < 5; Pl++)
            {
                if (!player[Pl].GoL && !player[Pl].GoR)
                {
                    if (OccludersAndEnemiesMovingX < 256 && OccludersAndEnemiesMovingX > -256)
                        player[Pl].X += X;
                    else if (OccludersAndEnemiesMovingX >= 256)
                        player[Pl].X -= 2;
                    else if (OccludersAndEnemiesMovingX <= -256)
                        player[Pl].X += 2;

                    if (player[Pl].X < iPlayAreaLeft)
                        player[Pl].X = iPlayAreaLeft;
                    else if (player[Pl].X > iPlayAreaRight)
                        player[Pl].X = iPlayAreaRight;
                }
            }

            // Active bullets of those non-travelling players move by X, but only while the offset
            // is inside the band. At the bounds they are not pulled back the way the players are.
            for (int B = 0; B < iMaxBullets; B++)
                for (int P = 0; P < 5; P++)
                    if (!player[P].GoL && !player[P].GoR &&
                        player[P].Bullets[B].IsActive &&
                        OccludersAndEnemiesMovingX < 256 && OccludersAndEnemiesMovingX > -256)
                        player[P].Bullets[B].X += X;

            // The offset is written into Z of the enemies, lazer blocks, bonuses, reward texts and
            // both explosion kinds. MoveOccludersAndEnemiesY writes its own offset to the same
            // fields.
            for (int i = 0; i < MaxOccludersAndEnemies; i++)
            {
                OccludersAndEnemies[i].Z = OccludersAndEnemiesMovingX;
                LazerBlocksLeft[i].Z = OccludersAndEnemiesMovingX;
                LazerBlocksRight[i].Z = OccludersAndEnemiesMovingX;

                Bonuses[i].Z = OccludersAndEnemiesMovingX;
                RewardsText[i].Z = OccludersAndEnemiesMovingX;
                Explosions[i].Z = OccludersAndEnemiesMovingX;
                explosionBigCircle[i].Z = OccludersAndEnemiesMovingX;
            }

            // Keys, enemy bullets of all four colours, the level bonus, powerups, both bosses, the
            // cow, the safe area and both gpeButton entries follow the same offset.
            for (int i = 0; i < iMaxKeys; i++)
                ItemKeys[i].Z = OccludersAndEnemiesMovingX;

            for (int i = 0; i < iMaxEnemyBullets; i++)
            {
                EnemyBulletsBlue[i].Z = OccludersAndEnemiesMovingX;
                EnemyBulletsGreen[i].Z = OccludersAndEnemiesMovingX;
                EnemyBulletsYellow[i].Z = OccludersAndEnemiesMovingX;
                EnemyBulletsPink[i].Z = OccludersAndEnemiesMovingX;
            }

            levelbonus.Z = OccludersAndEnemiesMovingX;

            for (int i = 0; i < iMaxPowerups; i++)
                powerups[i].Z = OccludersAndEnemiesMovingX;

            miniboss.Z = OccludersAndEnemiesMovingX;
            WorldBoss.Z = OccludersAndEnemiesMovingX;
            secretCow.Z = OccludersAndEnemiesMovingX;
            safeArea.Z = OccludersAndEnemiesMovingX;

            for (int i = 0; i < 2; i++)
                gpeButton[i].Z = OccludersAndEnemiesMovingX;
        }

        /// <summary>
        /// Vertical counterpart of MoveOccludersAndEnemiesX, using a band of 536 either way for
        /// OccludersAndEnemiesMovingY. Here players 1 to 4 are moved whatever their GoL or GoR
        /// flags, they are not clamped to the play area, and player[0] and its bullets are left
        /// alone.
        /// </summary>
        public void MoveOccludersAndEnemiesY(int Y)
        {
            if (!player[1].GoL || !player[2].GoL || !player[3].GoL || !player[4].GoL)
                bMoveCameraL = false;

            if (!player[1].GoR || !player[2].GoR || !player[3].GoR || !player[4].GoR)
                bMoveCameraR = false;

            // Inside the band the offset grows by Y. At 536 or beyond it steps back by 2 per call;
            // for example, 534 plus 4 gives 538, and the next call gives 536.
            if (OccludersAndEnemiesMovingY < 536 && OccludersAndEnemiesMovingY > -536)
                OccludersAndEnemiesMovingY += Y;
            else if (OccludersAndEnemiesMovingY >= 536)
                OccludersAndEnemiesMovingY -= 2;
            else if (OccludersAndEnemiesMovingY <= -536)
                OccludersAndEnemiesMovingY += 2;

            // Each of players 1 to 4 moves by Y while the offset is inside the band, or else by 2
            // back toward it; for example, an offset of 540 moves every player up by 2.
            if (OccludersAndEnemiesMovingY < 536 && OccludersAndEnemiesMovingY > -536)
                player[1].Y += Y;
            else if (OccludersAndEnemiesMovingY >= 536)
                player[1].Y -= 2;
            else if (OccludersAndEnemiesMovingY <= -536)
                player[1].Y += 2;

            if (OccludersAndEnemiesMovingY < 536 && OccludersAndEnemiesMovingY > -536)
                player[2].Y += Y;
            else if (OccludersAndEnemiesMovingY >= 536)
                player[2].Y -= 2;
            else if (OccludersAndEnemiesMovingY <= -536)
                player[2].Y += 2;

            if (OccludersAndEnemiesMovingY < 536 && OccludersAndEnemiesMovingY > -536)
                player[3].Y += Y;
            else if (OccludersAndEnemiesMovingY >= 536)
                player[3].Y -= 2;
            else if (OccludersAndEnemiesMovingY <= -536)
                player[3].Y += 2;

            if (OccludersAndEnemiesMovingY < 536 && OccludersAndEnemiesMovingY > -536)
                player[4].Y += Y;
            else if (OccludersAndEnemiesMovingY >= 536)
                player[4].Y -= 2;
            else if (OccludersAndEnemiesMovingY <= -536)
                player[4].Y += 2;

            // Active bullets of players 1 to 4 follow the same rule as their ships, including the
            // 2-step pull-back at the bounds.
            for (int B = 0; B < iMaxBullets; B++)
            {
                if (player[1].Bullets[B].IsActive)
                {
                    if (OccludersAndEnemiesMovingY < 536 && OccludersAndEnemiesMovingY > -536)
                        player[1].Bullets[B].Y += Y;
                    else if (OccludersAndEnemiesMovingY >= 536)
                        player[1].Bullets[B].Y -= 2;
                    else if (OccludersAndEnemiesMovingY <= -536)
                        player[1].Bullets[B].Y += 2;
                }

                if (player[2].Bullets[B].IsActive)
                {
                    if (OccludersAndEnemiesMovingY < 536 && OccludersAndEnemiesMovingY > -536)
                        player[2].Bullets[B].Y += Y;
                    else if (OccludersAndEnemiesMovingY >= 536)
                        player[2].Bullets[B].Y -= 2;
                    else if (OccludersAndEnemiesMovingY <= -536)
                        player[2].Bullets[B].Y += 2;
                }

                if (player[3].Bullets[B].IsActive)
                {
                    if (OccludersAndEnemiesMovingY < 536 && OccludersAndEnemiesMovingY > -536)
                        player[3].Bullets[B].Y += Y;
                    else if (OccludersAndEnemiesMovingY >= 536)
                        player[3].Bullets[B].Y -= 2;
                    else if (OccludersAndEnemiesMovingY <= -536)
                        player[3].Bullets[B].Y += 2;
                }

                if (player[4].Bullets[B].IsActive)
                {
                    if (OccludersAndEnemiesMovingY < 536 && OccludersAndEnemiesMovingY > -536)
                        player[4].Bullets[B].Y += Y;
                    else if (OccludersAndEnemiesMovingY >= 536)
                        player[4].Bullets[B].Y -= 2;
                    else if (OccludersAndEnemiesMovingY <= -536)
                        player[4].Bullets[B].Y += 2;
                }
            }

            // Z receives the Y offset, replacing whatever MoveOccludersAndEnemiesX last wrote.
            for (int i = 0; i < MaxOccludersAndEnemies; i++)
            {
                OccludersAndEnemies[i].Z = OccludersAndEnemiesMovingY;
                LazerBlocksLeft[i].Z = OccludersAndEnemiesMovingY;
                LazerBlocksRight[i].Z = OccludersAndEnemiesMovingY;

                Bonuses[i].Z = OccludersAndEnemiesMovingY;
                RewardsText[i].Z = OccludersAndEnemiesMovingY;
                Explosions[i].Z = OccludersAndEnemiesMovingY;
                explosionBigCircle[i].Z = OccludersAndEnemiesMovingY;
            }

            for (int i = 0; i < iMaxKeys; i++)
                ItemKeys[i].Z = OccludersAndEnemiesMovingY;

            for (int i = 0; i < iMaxEnemyBullets; i++)
            {
                EnemyBulletsBlue[i].Z = OccludersAndEnemiesMovingY;
                EnemyBulletsGreen[i].Z = OccludersAndEnemiesMovingY;
                EnemyBulletsYellow[i].Z = OccludersAndEnemiesMovingY;
                EnemyBulletsPink[i].Z = OccludersAndEnemiesMovingY;
            }

            levelbonus.Z = OccludersAndEnemiesMovingY;

            for (int i = 0; i < iMaxPowerups; i++)
                powerups[i].Z = OccludersAndEnemiesMovingY;

            miniboss.Z = OccludersAndEnemiesMovingY;
            WorldBoss.Z = OccludersAndEnemiesMovingY;
            secretCow.Z = OccludersAndEnemiesMovingY;
            safeArea.Z = OccludersAndEnemiesMovingY;

            for (int i = 0; i < 2; i++)
                gpeButton[i].Z = OccludersAndEnemiesMovingY;
        }

        /// <summary>
        /// Used by the Y quick-time answer: it plays StormSound through soundManager, then
        /// activates Thunder.
        /// </summary>
        public void ActivateThunder()
        {
            soundManager.PlaySound(soundManager.StormSound);
            Thunder.Activate();
        }

        /// <summary>
        /// AlphaMoveBloody bounces between 0 and 255: AlphaMoveBloodySens turns to 1 or -1 at the
        /// ends and is added on every call.
        /// </summary>
        public void UpdateAlphaBloody()
        {

            // A start value above 255 walks back one step per call, so 300 becomes 299. A negative
            // start climbs by one per call until it reaches the range.
            if (AlphaMoveBloody <= 0)
                AlphaMoveBloodySens = 1;
            else if (AlphaMoveBloody >= 255)
                AlphaMoveBloodySens = -1;

            AlphaMoveBloody += AlphaMoveBloodySens;
        }

        /// <summary>
        /// Keeps enemy i aimed at a usable player. If player[0] is active, the enemy is pointed at
        /// slot 0. Otherwise the current ChosenPlayer is kept while that player is active and
        /// alive.
        /// </summary>
        public void ChoseAPlayer(int i)
        {
            if (player[0].IsActive)
                OccludersAndEnemies[i].ChosenPlayer = 0;
            else
            {
                int ChosenOne = OccludersAndEnemies[i].ChosenPlayer;
                if (!player[ChosenOne].IsActive ||
                    player[ChosenOne].IsDead)
                {
                    // rndGen.Next(0, 5) draws a slot from 0 to 4, since the upper bound is
                    // exclusive. The loop redraws up to 30 more times while the draw is inactive
                    // or dead and any of players 1 to 4 is active. The last draw is stored even if
                    // it failed; for example, with every active player dead, all 30 redraws run
                    // and a dead slot may be kept.
                    ChosenOne = rndGen.Next(0, 5);
                    for (int j = 0; (!player[ChosenOne].IsActive || player[ChosenOne].IsDead) &&
                        (player[1].IsActive || player[2].IsActive || player[3].IsActive || player[4].IsActive) && j < 30; j++)
                        ChosenOne = rndGen.Next(0, 5);
                    OccludersAndEnemies[i].ChosenPlayer = ChosenOne;
                }
            }
        }
        #endregion
    }
}

/*
 * Runs the GameManager steps that deal with weapons, enemy movement switches, screen-wide
 * explosions, side-scrolling flags, world changes, lobby colours and horizontal steering. Every
 * bullet and explosion list is a fixed pool. A shot or effect takes the first inactive slot, and
 * it is skipped when no slot is free. FireBullet only raises PlayersAreShootingBeam or
 * PlayersAreShootingLazer. UpdateBullets turns each raised flag into one sound and clears it, so
 * many shots in one update give one sound. ExplodeEveryWhere arms a countdown that
 * ExplodeSomeWhere spends one step per call, until the count ends or StopExplosions clears it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace Overdriven
{
    public partial class GameManager //Center of all game logic here.
    {
        /// <summary>
        /// Puts slots 1..4 back on pad control, then gives the keyboard to the first slot whose pad
        /// is not connected. Slot 0 is not touched.
        /// </summary>
        public void RefreshControllers()
        {
            // KeyboardPlayer = 0 means no slot holds the keyboard yet, and the second loop stops
            // as soon as it turns non-zero. Slot P reads pad PlayerIndex P - 1, so slot 1 pairs
            // with PlayerOne. Example: pads one and two are connected and pad three is absent, so
            // slot 3 takes the keyboard and slot 4 stays on pad control. With all four pads
            // connected KeyboardPlayer stays 0 and no slot gets the keyboard.
            KeyboardPlayer = 0;
            for (int P = 1; P < 5; P++)
            {
                player[P].Controls = "X360 Controller";
                player[P].IsKeyboard = false;
            }
            // The first slot without a connected pad takes the keyboard.
            for (int P = 1; P < 5 && KeyboardPlayer == 0; P++)
                if (GamePad.GetState((PlayerIndex)(P - 1)).IsConnected == false)
                {
                    player[P].Controls = "Keyboard";
                    player[P].IsKeyboard = true;
                    KeyboardPlayer = P;
                }
        }

        /// <summary>
        /// Sends each active, enemy-flagged, non-occluder entry onto trajectory 22. Inactive
        /// entries and occluders keep their trajectory.
        /// </summary>
        public void EnemiesGetOut()
        {
            for (int i = 0; i < MaxOccludersAndEnemies; i++)
                if (OccludersAndEnemies[i].IsActive && OccludersAndEnemies[i].IsEnemy && !OccludersAndEnemies[i].IsOccluder)
                    OccludersAndEnemies[i].Trajectoire = 22; //GoOutLeft
        }

        /// <summary>
        /// Switches active non-occluders to trajectory 1 unless they already use it or show the
        /// ENMY23L texture. Unlike EnemiesGetOut, IsEnemy is not checked here, so any active
        /// non-occluder entry qualifies.
        /// </summary>
        public void EnemiesGetDown()
        {
            for (int i = 0; i < MaxOccludersAndEnemies; i++)
                if (OccludersAndEnemies[i].IsActive && OccludersAndEnemies[i].Trajectoire != 1 && OccludersAndEnemies[i].texture != ENMY23L && !OccludersAndEnemies[i].IsOccluder)
                    OccludersAndEnemies[i].Trajectoire = 1; // Down.
        }

        /// <summary>
        /// Freezes only active occluders on trajectory 1 by putting them on 0; occluders on any
        /// other trajectory keep moving. UnStopOccluders is the matching undo.
        /// </summary>
        public void StopOccluders()
        {
            for (int i = 0; i < MaxOccludersAndEnemies; i++)
                if (OccludersAndEnemies[i].IsActive && OccludersAndEnemies[i].Trajectoire == 1 && OccludersAndEnemies[i].IsOccluder)
                    OccludersAndEnemies[i].Trajectoire = 0; // Stoppé
        }

        /// <summary>
        /// Sets every active occluder found on trajectory 0 back to 1, including any put on 0 by
        /// something other than StopOccluders.
        /// </summary>
        public void UnStopOccluders()
        {
            for (int i = 0; i < MaxOccludersAndEnemies; i++)
                if (OccludersAndEnemies[i].IsActive && OccludersAndEnemies[i].Trajectoire == 0 && OccludersAndEnemies[i].IsOccluder)
                    OccludersAndEnemies[i].Trajectoire = 1;
        }

        /// <summary>
        /// Clearing both the flag and the counter makes the next ExplodeSomeWhere call do nothing.
        /// The boss explosion sound is stopped at once rather than when ExplodeSomeWhere's count
        /// runs out.
        /// </summary>
        public void StopExplosions()
        {
            ExplosionSomeWhere = false;
            ExplosionSomeWhereCount = 0;
            soundManager.BossExplosion.Stop();
        }

        /// <summary>
        /// Arms ExplodeSomeWhere for 256 calls and starts the boss explosion sound. Calling it
        /// again while armed restarts the count at 256.
        /// </summary>
        public void ExplodeEveryWhere()
        {
            ExplosionSomeWhere = true;
            ExplosionSomeWhereCount = 256;
            soundManager.playSoundEffectInstance(soundManager.BossExplosion);
        }

        public void ExplodeSomeWhere()
        {
            // Nothing happens unless ExplodeEveryWhere armed the effect, and the count is spent
            // only inside this branch.
            if (ExplosionSomeWhere)
            {
                // Next(0, 10) returns 0 to 9, so BOOM > 6 holds for 7, 8 or 9. That gives each
                // armed call three chances in ten to spawn blasts.
                int BOOM = rndGen.Next(0, 10);
                if (BOOM > 6)
                {
                    // A firing call shakes the screen, puts one blast near each side of the play
                    // area and removes at most one ENMY17 or ENMY17BIG enemy. Example: with
                    // OccludersAndEnemiesMovingX = 10 the left blast gets X in 74..137 and the
                    // right one X in 1162..1225, both with Y in 64..655, because Next's upper
                    // bound is exclusive.
                    ActivateScreenShakeMuted();
                    for (int i = 0; i < MaxOccludersAndEnemies; i++)
                    {
                        if (!Explosions[i].IsActive)
                        {
                            Explosions[i].Activate(rndGen.Next(64 + OccludersAndEnemiesMovingX, 128 + OccludersAndEnemiesMovingX), rndGen.Next(64, 656));
                            break;
                        }
                    }
                    for (int i = 0; i < MaxOccludersAndEnemies; i++)
                    {
                        if (!Explosions[i].IsActive)
                        {
                            Explosions[i].Activate(rndGen.Next(1152 + OccludersAndEnemiesMovingX, 1216 + OccludersAndEnemiesMovingX), rndGen.Next(64, 656));
                            break;
                        }
                    }
                    // Only the first active ENMY17 or ENMY17BIG entry is removed per firing call.
                    // Its blast uses the Explosions entry at the enemy's own index, so Explosions
                    // must hold at least MaxOccludersAndEnemies entries, as the two loops above
                    // also require.
                    for (int i = 0; i < MaxOccludersAndEnemies; i++)
                    {
                        if (OccludersAndEnemies[i].IsActive)
                            if (OccludersAndEnemies[i].texture == ENMY17 || OccludersAndEnemies[i].texture == ENMY17BIG)
                            {
                                OccludersAndEnemies[i].Reset();
                                Explosions[i].Activate(OccludersAndEnemies[i].X, OccludersAndEnemies[i].Y);
                                break;
                            }
                    }
                }
                // The count drops on every armed call, whether or not BOOM fired. After
                // ExplodeEveryWhere, the 256th call ends the effect and stops the sound.
                ExplosionSomeWhereCount--;
                if (ExplosionSomeWhereCount <= 0)
                {
                    ExplosionSomeWhere = false;
                    soundManager.BossExplosion.Stop();
                }
            }
        }

        public void SideScrollingManager()
        {
            // Copies the SideScrollGame flag into every object that moves with the world:
            // background, parallax, powerups, bonuses, enemies, miniboss, all five player slots
            // including slot 0, the four enemy bullet pools, the secret cow and the world boss.
            // Both branches touch the same set, so a new scrolling object must be added to each
            // branch.
            if (!SideScrollGame)
            {
                backgroundManager.SideScroll = false;
                for (int i = 0; i < iMaxPowerups; i++)
                    powerups[i].SideScroll = false;
                for (int i = 0; i < MaxOccludersAndEnemies; i++)
                {
                    Bonuses[i].SideScroll = false;
                    OccludersAndEnemies[i].SideScroll = false;
                }
                miniboss.SideScroll = false;
                for (int j = 0; j < 5; j++)
                {
                    player[j].SideScroll = false;
                    // SetBulletScrolling is called for each player only after that player's
                    // SideScroll is set, and the other branch keeps the same order.
                    player[j].SetBulletScrolling();
                }
                for (int i = 0; i < iMaxEnemyBullets; i++)
                {
                    EnemyBulletsBlue[i].SideScroll = false;
                    EnemyBulletsGreen[i].SideScroll = false;
                    EnemyBulletsYellow[i].SideScroll = false;
                    EnemyBulletsPink[i].SideScroll = false;
                }
                secretCow.SideScroll = false;
                backgroundManager.SideScroll = false;
                parallaxEffects.SideScroll = false;
                WorldBoss.SideScroll = false;
            }
            else if (SideScrollGame)
            {
                backgroundManager.SideScroll = true;
                for (int i = 0; i < iMaxPowerups; i++)
                    powerups[i].SideScroll = true;
                for (int i = 0; i < MaxOccludersAndEnemies; i++)
                {
                    Bonuses[i].SideScroll = true;
                    OccludersAndEnemies[i].SideScroll = true;
                }
                miniboss.SideScroll = true;
                for (int j = 0; j < 5; j++)
                {
                    player[j].SideScroll = true;
                    player[j].SetBulletScrolling();
                }
                for (int i = 0; i < iMaxEnemyBullets; i++)
                {
                    EnemyBulletsBlue[i].SideScroll = true;
                    EnemyBulletsGreen[i].SideScroll = true;
                    EnemyBulletsYellow[i].SideScroll = true;
                    EnemyBulletsPink[i].SideScroll = true;
                }
                secretCow.SideScroll = true;
                backgroundManager.SideScroll = true;
                parallaxEffects.SideScroll = true;
                WorldBoss.SideScroll = true;
            }
        }

        public void UpdateEnemyBullets(GameTime gameTime)
        {
            // One pass moves the four colour pools together by index. Blue, yellow and pink
            // bullets receive EnemyTimerUnit, while green bullets update with gameTime alone.
            for (int i = 0; i < iMaxEnemyBullets; i++)
            {
                if (EnemyBulletsBlue[i].IsActive)
                {
                    EnemyBulletsBlue[i].Update(gameTime, EnemyTimerUnit);
                }
                if (EnemyBulletsGreen[i].IsActive)
                {
                    EnemyBulletsGreen[i].Update(gameTime);
                }
                if (EnemyBulletsYellow[i].IsActive)
                {
                    EnemyBulletsYellow[i].Update(gameTime, EnemyTimerUnit);
                }
                if (EnemyBulletsPink[i].IsActive)
                {
                    EnemyBulletsPink[i].Update(gameTime, EnemyTimerUnit);
                    // DeactiveMiniBossBullets runs only for a pink bullet that was active at the
                    // start of this step, right after it moves.
                    DeactiveMiniBossBullets(i);
                }
                // The hit check runs for every index, after all four bullets at that index have
                // moved, even when none of them is active.
                CheckEnemyBulletsHits(i);
            }
        }

        /// <summary>
        /// Removes a blue bullet by placing a translucent blue shield flash at its MovingX and Y in
        /// the first free explosion slot, then resetting it. When every explosion slot is busy
        /// nothing happens and the bullet stays active. The other three colours behave the same
        /// way.
        /// </summary>
        public void RemoveEnemyBulletBlue(int iEnemyBullet)
        {

            for (int i = 0; i < MaxOccludersAndEnemies; i++)
                if (!Explosions[i].IsActive)
                {
                    Explosions[i].ShieldActivate(EnemyBulletsBlue[iEnemyBullet].MovingX, EnemyBulletsBlue[iEnemyBullet].Y, new Color(0, 0, 255, 100));
                    EnemyBulletsBlue[iEnemyBullet].Reset();
                    break;
                }
        }
        /// <summary>
        /// Green bullets leave a flash in their own Tint and are only marked inactive, whereas blue
        /// bullets call Reset.
        /// </summary>
        public void RemoveEnemyBulletGreen(int iEnemyBullet)
        {
            for (int i = 0; i < MaxOccludersAndEnemies; i++)
                if (!Explosions[i].IsActive)
                {
                    Explosions[i].ShieldActivate(EnemyBulletsGreen[iEnemyBullet].MovingX, EnemyBulletsGreen[iEnemyBullet].Y, EnemyBulletsGreen[iEnemyBullet].Tint);
                    EnemyBulletsGreen[iEnemyBullet].IsActive = false;
                    break;
                }
        }

        /// <summary>
        /// Yellow bullets flash in Color.Yellow, which is fully opaque, unlike the alpha of 100
        /// used for blue and pink.
        /// </summary>
        public void RemoveEnemyBulletYellow(int iEnemyBullet)
        {
            for (int i = 0; i < MaxOccludersAndEnemies; i++)
                if (!Explosions[i].IsActive)
                {
                    Explosions[i].ShieldActivate(EnemyBulletsYellow[iEnemyBullet].MovingX, EnemyBulletsYellow[iEnemyBullet].Y, Color.Yellow);
                    EnemyBulletsYellow[iEnemyBullet].IsActive = false;
                    break;
                }
        }

        /// <summary>
        /// Pink bullets flash in a translucent dark red and are only marked inactive.
        /// </summary>
        public void RemoveEnemyBulletPink(int iEnemyBullet)
        {
            for (int i = 0; i < MaxOccludersAndEnemies; i++)
                if (!Explosions[i].IsActive)
                {
                    Explosions[i].ShieldActivate(EnemyBulletsPink[iEnemyBullet].MovingX, EnemyBulletsPink[iEnemyBullet].Y, new Color(190, 20, 20, 100));
                    EnemyBulletsPink[iEnemyBullet].IsActive = false;
                    break;
                }
        }
        
        public void UpdateBullets(GameTime gameTime)
        {
            // FireBullet raises these two flags. Each flag becomes one sound here and is cleared,
            // so any number of shots since the last update gives at most one beam sound and one
            // laser sound.
            if (PlayersAreShootingBeam)
            {
                soundManager.PlaySound(soundManager.BeamSound);
                PlayersAreShootingBeam = false;
            }
            if (PlayersAreShootingLazer)
            {
                soundManager.PlaySound(soundManager.LazerShootSound);
                PlayersAreShootingLazer = false;
            }
            // All five slots are updated, including slot 0, and each active bullet receives its
            // owning player.
            for (int j = 0; j < 5; j++)
                for (int i = 0; i < iMaxBullets; i++)
                    if (player[j].Bullets[i].IsActive)
                    {
                        player[j].Bullets[i].Update(gameTime, player[j]);
                    }
        }       

        public void FireBullet(int iVerticalOffset, int P)
        {
            // Overdriven ships fire one centred bullet, and only once BulletScale reaches 4. The
            // beam flag is raised before that check, so UpdateBullets plays the beam sound even
            // when no bullet leaves.
            if (player[P].IsOverdriven)
            {
                PlayersAreShootingBeam = true;
                if (player[P].BulletScale >= 4)
                    for (int i = 0; i < iMaxBullets; i++)
                        if (!player[P].Bullets[i].IsActive)
                        {
                            player[P].Bullets[i].Fire(player[P].X,
                                               player[P].Y - 20, player[P].BulletScale);
                            break;
                        }
            }
            else
            {
                PlayersAreShootingLazer = true;
                // Normal fire takes up to two pool slots, at X - 20 and X + 20 with Y - 20. Each
                // shot scans from index 0 for the first free slot. A shot that finds no free slot
                // is dropped without affecting the others.
                for (int i = 0; i < iMaxBullets; i++)
                    if (!player[P].Bullets[i].IsActive)
                    {
                        player[P].Bullets[i].Fire(player[P].X - 20, player[P].Y - 20, player[P].BulletScale);
                        break;
                    }

                for (int i = 0; i < iMaxBullets; i++)
                    if (!player[P].Bullets[i].IsActive)
                    {
                        player[P].Bullets[i].Fire(player[P].X + 20, player[P].Y - 20, player[P].BulletScale);
                        break;
                    }

                // Quint fire adds three more shots: one at X - 40 and one at X + 40, both with Y -
                // 15, and a centre shot at Y - 25. That makes five in all.
                if (player[P].IsQuintFired)
                {
                    for (int i = 0; i < iMaxBullets; i++)
                        if (!player[P].Bullets[i].IsActive)
                        {
                            player[P].Bullets[i].Fire(player[P].X - 40, player[P].Y - 15, player[P].BulletScale);
                            break;
                        }

                    for (int i = 0; i < iMaxBullets; i++)
                        if (!player[P].Bullets[i].IsActive)
                        {
                            player[P].Bullets[i].Fire(player[P].X + 40, player[P].Y - 15, player[P].BulletScale);
                            break;
                        }

                    for (int i = 0; i < iMaxBullets; i++)
                        if (!player[P].Bullets[i].IsActive)
                        {
                            player[P].Bullets[i].Fire(player[P].X, player[P].Y - 25, player[P].BulletScale);
                            break;
                        }
                }

                // Wave fire adds two wave bullets at X + 20 and X - 20 on the ship's own Y, with
                // directions 1 and -1. With both quint and wave fire, one call can use seven slots
                // before the capsules fire.
                if (player[P].IsWavesFired)
                {
                    for (int i = 0; i < iMaxBullets; i++)
                        if (!player[P].Bullets[i].IsActive)
                        {
                            player[P].Bullets[i].FireWavesBullet(player[P].X + 20, player[P].Y, 1);
                            break;
                        }
                    for (int i = 0; i < iMaxBullets; i++)
                        if (!player[P].Bullets[i].IsActive)
                        {
                            player[P].Bullets[i].FireWavesBullet(player[P].X - 20, player[P].Y, -1);
                            break;
                        }
                }
            }
            // The capsule shots sit outside the overdrive branch, so they fire in both modes. Each
            // of the three capsules fires only while it is active and has a smaller Y than the
            // ship. It passes its index 0, 1 or 2 to FireCapsuleBullet, so at most three more
            // slots are used.
            if (player[P].capsules[0].IsActive)
                if (player[P].capsules[0].Y < player[P].Y)
                    for (int i = 0; i < iMaxBullets; i++)
                        if (!player[P].Bullets[i].IsActive)
                        {
                            player[P].Bullets[i].FireCapsuleBullet(player[P].capsules[0].X, player[P].capsules[0].Y, 0);
                            break;
                        }
            if (player[P].capsules[1].IsActive)
                if (player[P].capsules[1].Y < player[P].Y)
                    for (int i = 0; i < iMaxBullets; i++)
                        if (!player[P].Bullets[i].IsActive)
                        {
                            player[P].Bullets[i].FireCapsuleBullet(player[P].capsules[1].X, player[P].capsules[1].Y, 1);
                            break;
                        }
            if (player[P].capsules[2].IsActive)
                if (player[P].capsules[2].Y < player[P].Y)
                    for (int i = 0; i < iMaxBullets; i++)
                        if (!player[P].Bullets[i].IsActive)
                        {
                            player[P].Bullets[i].FireCapsuleBullet(player[P].capsules[2].X, player[P].capsules[2].Y, 2);
                            break;
                        }
        }

        /// <summary>
        /// Aims a blue bullet at player[Cible]'s current position. It starts from the enemy's X and
        /// from Y plus half of Frame. The laser sound plays only when a free slot was found.
        /// Example: an enemy at Y 100 with Frame 64 fires from Y 132.
        /// </summary>
        public void FireEnemyBulletBlue(int Cible, int iEnemy)
        {
            for (int i = 0; i < iMaxEnemyBullets; i++)
                if (!EnemyBulletsBlue[i].IsActive)
                {
                    EnemyBulletsBlue[i].Fire(OccludersAndEnemies[iEnemy].X,
                        OccludersAndEnemies[iEnemy].Y + OccludersAndEnemies[iEnemy].Frame / 2,
                        player[Cible].X,
                        player[Cible].Y);
                    soundManager.PlaySound(soundManager.EnemyLazerSound);
                    break;
                }
        }

        /// <summary>
        /// Same origin as FireEnemyBulletBlue, but the bullet takes the given XSpeed and YSpeed
        /// instead of being aimed at a player.
        /// </summary>
        public void FireEnemyBulletBlueMulti(int iEnemy, int XSpeed, int YSpeed)
        {
            for (int i = 0; i < iMaxEnemyBullets; i++)
                if (!EnemyBulletsBlue[i].IsActive)
                {
                    EnemyBulletsBlue[i].FireMulti(OccludersAndEnemies[iEnemy].X, OccludersAndEnemies[iEnemy].Y + OccludersAndEnemies[iEnemy].Frame / 2, XSpeed, YSpeed);
                    soundManager.PlaySound(soundManager.EnemyLazerSound);
                    break;
                }
        }

        /// <summary>
        /// Aimed green bullet with a caller-chosen scale, fired from the enemy's X and Y + Frame /
        /// 2.
        /// </summary>
        public void FireEnemyBulletGreen(int Cible, int iEnemy, int EnemyBulletScale)
        {
            for (int i = 0; i < iMaxEnemyBullets; i++)
                if (!EnemyBulletsGreen[i].IsActive)
                {
                    EnemyBulletsGreen[i].Fire(OccludersAndEnemies[iEnemy].X,
                        OccludersAndEnemies[iEnemy].Y + OccludersAndEnemies[iEnemy].Frame / 2,
                        player[Cible].X,
                        player[Cible].Y, EnemyBulletScale);
                    soundManager.PlaySound(soundManager.EnemyLazerSound);
                    break;
                }
        }

        /// <summary>
        /// Overload that shifts the muzzle by X and Y from the usual origin while still aiming at
        /// the player. Example: an enemy at (300, 100) with Frame 64 and offsets (10, 5) fires from
        /// (310, 137).
        /// </summary>
        public void FireEnemyBulletGreen(int Cible, int iEnemy, int EnemyBulletScale, int X, int Y)
        {
            for (int i = 0; i < iMaxEnemyBullets; i++)
                if (!EnemyBulletsGreen[i].IsActive)
                {
                    EnemyBulletsGreen[i].Fire(OccludersAndEnemies[iEnemy].X + X,
                        Y + OccludersAndEnemies[iEnemy].Y + OccludersAndEnemies[iEnemy].Frame / 2,
                        player[Cible].X,
                        player[Cible].Y, EnemyBulletScale);
                    soundManager.PlaySound(soundManager.EnemyLazerSound);
                    break;
                }
        }
        /// <summary>
        /// Yellow bullets start 40 further along Y than the other colours, at Y + Frame / 2 + 40.
        /// They use the ElectricWave instance sound instead of the laser sound.
        /// </summary>
        public void FireEnemyBulletYellow(int Cible, int iEnemy)
        {
            for (int i = 0; i < iMaxEnemyBullets; i++)
                if (!EnemyBulletsYellow[i].IsActive)
                {
                    EnemyBulletsYellow[i].Fire(OccludersAndEnemies[iEnemy].X,
                        OccludersAndEnemies[iEnemy].Y + (OccludersAndEnemies[iEnemy].Frame / 2 + 40),
                        player[Cible].X,
                        player[Cible].Y);
                    soundManager.playSoundEffectInstance(soundManager.ElectricWave);
                    break;
                }
        }
        /// <summary>
        /// Pink bullets fired with both Fire flags true. An enemy right of centre fires at
        /// BulletAngle + 180, and its bullet's AngleSens is negated, which mirrors the path.
        /// Example: with GameWidth 1280, an enemy at X 700 with BulletAngle 30 fires at 210, while
        /// an enemy at exactly X 640 takes the unmirrored branch. The Coil2 sound plays before the
        /// shot.
        /// </summary>
        public void FireEnemyBulletPink(int Cible, int iEnemy)
        {
            for (int i = 0; i < iMaxEnemyBullets; i++)
                if (!EnemyBulletsPink[i].IsActive)
                {
                    soundManager.PlaySound(soundManager.Coil2Sound);
                    if (OccludersAndEnemies[iEnemy].X > GameWidth / 2)
                    {
                        EnemyBulletsPink[i].Fire(OccludersAndEnemies[iEnemy].X,
                            OccludersAndEnemies[iEnemy].Y + (OccludersAndEnemies[iEnemy].Frame / 2),
                            OccludersAndEnemies[iEnemy].BulletAngle + 180,
                            true, true, this);
                        // Must follow Fire, because the negation applies to whatever AngleSens
                        // Fire leaves on the bullet.
                        EnemyBulletsPink[i].AngleSens = -EnemyBulletsPink[i].AngleSens;
                    }
                    else
                    {
                        EnemyBulletsPink[i].Fire(OccludersAndEnemies[iEnemy].X,
                            OccludersAndEnemies[iEnemy].Y + (OccludersAndEnemies[iEnemy].Frame / 2),
                            OccludersAndEnemies[iEnemy].BulletAngle,
                            true, true, this);
                    }
                    break;
                }
        }
        /// <summary>
        /// Fires a pink bullet from an explicit point at the given angle through FireFuschia, with
        /// flags true and false and no sound.
        /// </summary>
        public void FireEnemyBulletPinkNormal(int X, int Y, float AngleAlaCon)
        {
            for (int i = 0; i < iMaxEnemyBullets; i++)
                if (!EnemyBulletsPink[i].IsActive)
                {
                    EnemyBulletsPink[i].FireFuschia(X, Y, AngleAlaCon, true, false, this);
                    break;
                }
        }
        /// <summary>
        /// Pink bullet from the enemy's X and Y + Frame / 2 at a caller-given angle, with both Fire
        /// flags false. The sound plays after the shot.
        /// </summary>
        public void FireEnemyBulletPinkStable(int Cible, int iEnemy, float BulletAngle)
        {
            for (int i = 0; i < iMaxEnemyBullets; i++)
                if (!EnemyBulletsPink[i].IsActive)
                {
                    EnemyBulletsPink[i].Fire(OccludersAndEnemies[iEnemy].X,
                        OccludersAndEnemies[iEnemy].Y + OccludersAndEnemies[iEnemy].Frame / 2,
                        BulletAngle,
                        false, false, this);
                    soundManager.PlaySound(soundManager.Coil2Sound);
                    break;
                }
        }
        public void FireEnemyBulletPinkStableScrollable(int Cible, int iEnemy, float BulletAngle)
        {
            for (int i = 0; i < iMaxEnemyBullets; i++)
                if (!EnemyBulletsPink[i].IsActive)
                {
                    EnemyBulletsPink[i].Fire(OccludersAndEnemies[iEnemy].X,
                        OccludersAndEnemies[iEnemy].Y + OccludersAndEnemies[iEnemy].Frame / 2,
                        BulletAngle,
                        false, false, this);
                    // Set after Fire so the 5 replaces whatever Speed Fire assigned. Apart from
                    // that, this matches FireEnemyBulletPinkStable.
                    EnemyBulletsPink[i].Speed = 5;
                    soundManager.PlaySound(soundManager.Coil2Sound);
                    break;
                }
        }
        
        public void NextWorld()
        {
            // In demo mode, finishing a world clears everything and returns to the main menu
            // without advancing World.
            if (DemoMode)
            {
                DeactivateAll();
                Elapsed2 = 0;
                gameState.State = "Main Menu";
            }
            else
            {
                // Otherwise the field is cleared for the next world and a fade starts. Every slot
                // gets MaxLife 100 and full Life, with Credits and HitsCounter at 0. Lives,
                // Experience and SuperBombs are not touched here, unlike in StartNewGame.
                DeactivateAllToNext();
                fadetoblack.Activate();
                for (int i = 0; i < 5; i++)
                {
                    player[i].MaxLife = 100;
                    player[i].Life = player[i].MaxLife;
                    player[i].Credits = 0;
                    player[i].HitsCounter = 0;
                    PowerUpSpawnCounter = 0;
                }
                ChangeGamePhase(1);
                // World stops rising at 21, and a call at World 21 sets neither World nor
                // EnemyTimer. After the increment, worlds 1 and 4 get the same negative start
                // timers that StartNewGame gives them outside challenge mode, and every other
                // world starts at 0.
                if (World < 21)
                {
                    World++;
                    if (World == 1) EnemyTimer = -3602; else if (World == 4) EnemyTimer = -1082; else EnemyTimer = 0;
                }
                Elapsed2 = 0;
                gameState.State = "In Game Mode";
            }
        }

        /// <summary>
        /// UsedPlayerColor is indexed by colour number, and ChosenColorNbr 0 marks a slot with no
        /// colour. The first loop releases the colours held by idle slots 1-4 (inactive and not
        /// dead). This lets player P pick any colour not kept by a playing or dead slot. The last
        /// loop then hands the leftover colours back to those idle slots.
        /// </summary>
        public void ChangePlayersColors(int P)////This method have to be public for when it's called, the colors are succesfully changed.
        {
            for (int i = 1; i < 5; i++) //1st for(Players)
                if (!player[i].IsActive && !player[i].IsDead)
                {
                    UsedPlayerColor[player[i].ChosenColorNbr] = false;
                    player[i].ChosenColorNbr = 0;
                }
            // P moves to the next free colour above its current one. Example: P is on 2, 3 is
            // taken and 4 is free. NextColor becomes 3, which is taken but is not 4, so the search
            // starts at 3, picks 4 and releases colour 2. If NextColor is 4 and taken, the search
            // wraps to 1. When no candidate is free, P keeps its colour.
            int NextColor = player[P].ChosenColorNbr;
            if (NextColor < 4) //2nd if
            {
                NextColor++;
                if (UsedPlayerColor[NextColor] == true)
                    if (NextColor == 4)
                        NextColor = 1;
                for (int i = NextColor; i < 5; i++) //3rd for(Candidates color)
                    if (!UsedPlayerColor[i])
                    {
                        UsedPlayerColor[player[P].ChosenColorNbr] = false;
                        player[P].ChosenColorNbr = i;
                        UsedPlayerColor[player[P].ChosenColorNbr] = true;
                        break;
                    }
            }
            else // else 2nd if
            {
                // A current colour of 4 or above restarts the search at 1 and takes the lowest
                // free colour.
                NextColor = 1;
                for (int i = NextColor; i < 5; i++) //3rd for(Candidates color)
                    if (!UsedPlayerColor[i])
                    {
                        UsedPlayerColor[player[P].ChosenColorNbr] = false;
                        player[P].ChosenColorNbr = i;
                        UsedPlayerColor[player[P].ChosenColorNbr] = true;
                        break;
                    }
            }
            // Each idle slot releases its colour (colour 5 is skipped) and takes the lowest free
            // colour from 1 to 4, in slot order. Idle slots end up holding whatever colours P and
            // the playing slots left.
            for (int i = 1; i < 5; i++) //1st for(Players)
                if (!player[i].IsActive && !player[i].IsDead)
                {
                    if (player[i].ChosenColorNbr != 5) //5 = White, white is never used
                        UsedPlayerColor[player[i].ChosenColorNbr] = false;
                    for (int j = 1; j < 5; j++) //2nd for(Candidates color)
                        if (!UsedPlayerColor[j])
                        {
                            player[i].ChosenColorNbr = j;
                            UsedPlayerColor[player[i].ChosenColorNbr] = true;
                            break;
                        }
                }
        }

        public void StartNewGame(bool GameType)
        {
            // The bool selects challenge mode. Controllers are reassigned and the field is cleared
            // before any player is reset.
            IsChallengeMode = GameType;
            RefreshControllers();
            DeactivateAll();
            player[0].IsActive = false;
            for (int i = 0; i < 5; i++)
            {
                player[i].Reset();
                player[i].Experience = 0;
                if (i != 0)
                {
                    // Slots 1-4 get lives by difficulty: 1 gives 5, 2 gives 4, and 3 or more gives
                    // 3. Any lower value leaves MaxLives as it was. Slot 0 always gets a single
                    // life.
                    if (DifficultyLevel == 1) player[i].MaxLives = 5;
                    else if (DifficultyLevel == 2) player[i].MaxLives = 4;
                    else if (DifficultyLevel >= 3) player[i].MaxLives = 3;
                    player[i].Lives = player[i].MaxLives;
                }
                else player[i].Lives = 1;
                player[i].Life = player[i].MaxLife;
                player[i].IsDead = false;
                player[i].Credits = 0; 
                player[i].HitsCounter = 0; 
                PowerUpSpawnCounter = 0;
                player[i].SuperBombs = 0;
                // Active slots 1-4 mark their current colour as taken, so later colour changes
                // skip it.
                if (i != 0 && player[i].IsActive && UsedPlayerColor[player[i].ChosenColorNbr] == false) UsedPlayerColor[player[i].ChosenColorNbr] = true;
            }
            ChangeGamePhase(1);
            // In challenge mode EnemyTimer starts at a world-specific value, and that world's
            // backgrounds, effects or music are turned on directly. Outside challenge mode, worlds
            // 1 and 4 start at negative timers and the rest at 0. Worlds 3 and 6, and any world
            // outside 1-7, have no challenge setup. Every world except 1 gets the level bonus at
            // (640, -128).
            if (World == 1)
            {
                if (IsChallengeMode)
                {
                    ShowTimer = true;
                    MinutesTimer = 5;
                    SecondesTImer = 60;
                    EnemyTimer = 0;
                    SecondToShow = 360;
                }
                else
                    EnemyTimer = -3602; //just to tweak the time, since the first timer is only the opening statement lines.
            }
            else if (World == 2)
            {
                if (IsChallengeMode)
                {
                    EnemyTimer = 40574;
                    SecondToShow = 100;
                    backgroundManager.FrozenBackground.Activate();
                }
                else
                    EnemyTimer = 0;
                levelbonus.Activate(640, -128);
            }
            else if (World == 3)
            {
                EnemyTimer = 0;
                levelbonus.Activate(640, -128);
            }
            else if (World == 4)
            {
                if (IsChallengeMode)
                    EnemyTimer = 10750;
                else
                    EnemyTimer = -1082;
                levelbonus.Activate(640, -128);
            }
            else if (World == 5)
            {
                if (IsChallengeMode)
                {
                    EnemyTimer = 33150;
                    parallaxEffects.LiquidEffect.Activate();
                    backgroundManager.RedBackground.Activate();
                    SecondToShow = 60;
                }
                else
                    EnemyTimer = 0;
                levelbonus.Activate(640, -128);
            }
            else if (World == 6)
            {
                EnemyTimer = 0;
                levelbonus.Activate(640, -128);
            }
            else if (World == 7)
            {
                if (IsChallengeMode)
                {
                    EnemyTimer = 43646;
                    parallaxEffects.CloudsEffect.Activate();
                    backgroundManager.AlienStation.Activate();
                    soundManager.ReinitBackgroundMusic("ISeeTheLight", game);
                }
                else
                    EnemyTimer = 0;
                levelbonus.Activate(640, -128);
            }
            else
            {
                EnemyTimer = 0;
                levelbonus.Activate(640, -128);
            }
            Elapsed2 = 0;
            // WorldBoss.Type follows World for worlds 1-5, and any other world keeps the Type
            // already set.
            if (World == 1)
                WorldBoss.Type = 1;
            else if (World == 2)
                WorldBoss.Type = 2;
            else if (World == 3)
                WorldBoss.Type = 3;
            else if (World == 4)
                WorldBoss.Type = 4;
            else if (World == 5)
                WorldBoss.Type = 5;
            gameState.State = "In Game Mode";
        }

        public void IfDisconnected(int i)
        {
            // Pauses only for a live, active pad player in slots 1-4 whose gamepadstate entry
            // reports no connection. Keyboard players and slot 0 never pause this way, and nothing
            // here leaves the pause.
            if (player[i].IsActive == true && player[i].IsDead == false &&
                player[i].IsKeyboard == false && gamepadstate[i].IsConnected == false && i != 0)
                gameState.State = "Pause";
        }

        public void CheckHorizontalMovementKeys(GamePadState gsPad, int P)
        {
            // Input is ignored outside In Game Mode and for inactive or dead slots. Right is
            // tested first, so holding both directions moves right.
            if (gameState.State == "In Game Mode" && player[P].IsActive == true && player[P].IsDead == false)
            {
                if (gsPad.ThumbSticks.Left.X > 0.2f || gsPad.DPad.Right == ButtonState.Pressed)
                {
                    // Stick tilt under 0.2 counts as neutral. A tilt of 0.4 or more, or the D-pad,
                    // moves a full HorizontalMovementRate. Between 0.2 and 0.4 the rate is scaled
                    // by the tilt and truncated, so a rate of 8 with tilt 0.3 gives (int)2.4 = 2.
                    if (player[P].X < iPlayAreaRight)
                        if (gsPad.ThumbSticks.Left.X >= 0.4f || gsPad.DPad.Right == ButtonState.Pressed)
                            player[P].X += player[P].HorizontalMovementRate;
                        else
                            player[P].X += (int)((float)player[P].HorizontalMovementRate * gsPad.ThumbSticks.Left.X);
                    // When SideScrollGame is false, crossing X 640 also moves the camera:
                    // backgrounds shift by 1 and enemies by 2 in the opposite direction. Nothing
                    // here clears bMoveCameraR, so later calls do not shift again while it stays
                    // true. With partial tilt the casts truncate: a tilt of 0.3 gives (int)(-0.3)
                    // = 0 and (int)(-0.6) = 0, so the latch is set but nothing moves.
                    if (SideScrollGame == false)
                    {
                        player[P].Facing = 0; player[P].Thrusting = true;
                        if (player[P].X > 640)//This is 640 even if we don't divide the (800) by two. (640 = X  in 1280*800)
                        {
                            player[P].GoR = true;
                            if (bMoveCameraR == false)
                            {
                                bMoveCameraR = true;
                                if (gsPad.ThumbSticks.Left.X >= 0.4f || gsPad.DPad.Right == ButtonState.Pressed)
                                {
                                    backgroundManager.MoveBackgroundsX(-1);
                                    parallaxEffects.MoveBackgroundsX(-1);
                                    MoveOccludersAndEnemiesX(-2);
                                }
                                else
                                {
                                    backgroundManager.MoveBackgroundsX((int)(-1 * gsPad.ThumbSticks.Left.X));
                                    parallaxEffects.MoveBackgroundsX((int)(-1 * gsPad.ThumbSticks.Left.X));
                                    MoveOccludersAndEnemiesX((int)(-2 * gsPad.ThumbSticks.Left.X));
                                }
                            }
                        }
                    }
                }
                else if (gsPad.ThumbSticks.Left.X < -0.2f || gsPad.DPad.Left == ButtonState.Pressed)
                {
                    if (player[P].X > iPlayAreaLeft)
                        if (gsPad.ThumbSticks.Left.X <= -0.4f || gsPad.DPad.Left == ButtonState.Pressed)
                            player[P].X -= player[P].HorizontalMovementRate;
                        else
                            player[P].X -= (int)((float)player[P].HorizontalMovementRate * -gsPad.ThumbSticks.Left.X);
                    // Mirror of the right-hand case: Facing 1, the bMoveCameraL latch, backgrounds
                    // +1 and enemies +2. A partial tilt such as -0.3 again truncates both shifts
                    // to 0.
                    if (SideScrollGame == false)
                    {
                        player[P].Facing = 1; player[P].Thrusting = true;
                        if (player[P].X < 640)//This is 640 even if we don't divide the (800) by two. (640 = X  in 1280*800)
                        {
                            player[P].GoL = true;
                            if (bMoveCameraL == false)
                            {
                                bMoveCameraL = true;
                                if (gsPad.ThumbSticks.Left.X <= -0.4f || gsPad.DPad.Left == ButtonState.Pressed)
                                {
                                    backgroundManager.MoveBackgroundsX(1);
                                    parallaxEffects.MoveBackgroundsX(1);
                                    MoveOccludersAndEnemiesX(2);
                                }
                                else
                                {
                                    backgroundManager.MoveBackgroundsX((int)(1 * gsPad.ThumbSticks.Left.X));
                                    parallaxEffects.MoveBackgroundsX((int)(1 * gsPad.ThumbSticks.Left.X));
                                    MoveOccludersAndEnemiesX((int)(2 * gsPad.ThumbSticks.Left.X));
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With no horizontal input and side-scrolling off, GoR, GoL and Thrusting are
                    // cleared. Facing keeps its last value and the camera latches are not touched.
                    // In side-scroll mode these flags are left as they were.
                    if (SideScrollGame == false)
                    {
                        player[P].GoR = false;
                        player[P].GoL = false;
                        player[P].Thrusting = false;
                    }
                }
            }
        }

        /// <summary>
        /// Keyboard version of the gamepad check, with the same camera rules but no analog scaling.
        /// An arrow key gives a full HorizontalMovementRate step and full camera shifts, and Right
        /// wins when both arrows are held.
        /// </summary>
        public void CheckHorizontalMovementKeys(KeyboardState ksKeys, int P)
        {
            if (gameState.State == "In Game Mode" && player[P].IsActive == true && player[P].IsDead == false)
            {
                if (ksKeys.IsKeyDown(Keys.Right))
                {
                    if (player[P].X < iPlayAreaRight)
                        player[P].X += player[P].HorizontalMovementRate;
                    if (SideScrollGame == false)
                    {
                        player[P].Facing = 0; player[P].Thrusting = true;
                        if (player[P].X > 640)//This is 640 even if we don't divide the (800) by two. (640 = X  in 1280*800)
                        {
                            player[P].GoR = true;
                            if (bMoveCameraR == false)
                            {
                                bMoveCameraR = true;
                                backgroundManager.MoveBackgroundsX(-1);
                                parallaxEffects.MoveBackgroundsX(-1);
                                MoveOccludersAndEnemiesX(-2);
                            }
                        }
                    }
                }
                else if (ksKeys.IsKeyDown(Keys.Left))
                {
                    if (player[P].X > iPlayAreaLeft)
                        player[P].X -= player[P].HorizontalMovementRate;
                    if (SideScrollGame == false)
                    {
                        player[P].Facing = 1; player[P].Thrusting = true;
                        if (player[P].X < 640)//This is 640 even if we don't divide the (800) by two. (640 = X  in 1280*800)
                        {
                            player[P].GoL = true;
                            if (bMoveCameraL == false)
                            {
                                bMoveCameraL = true;
                                backgroundManager.MoveBackgroundsX(1);
                                parallaxEffects.MoveBackgroundsX(1);
                                MoveOccludersAndEnemiesX(2);
                            }
                        }
                    }
                }
                else
                {
                    if (SideScrollGame == false)
                    {
                        player[P].GoR = false;
                        player[P].GoL = false;
                        player[P].Thrusting = false;
                    }
                }
            }
        }
    }
}

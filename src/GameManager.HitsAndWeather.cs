/*
 * Resolves what happens when a ship touches things in the play field, runs the enemy and miniboss
 * death bursts, and spawns powerups, rain, snow and twinkling stars from fixed-size object pools.
 * CheckPlayerHits handles one ship against the world boss, level bonus, miniboss, enemies and
 * occluders, laser blocks, bonuses, powerups, the secret cow and keys. When an enemy's or the
 * miniboss's life runs out it calls DestroyEnemy or DestroyMiniBoss. Most spawns take the first
 * inactive pool slot and skip silently when none is free. The weather methods only add particles
 * while IsRaining or IsSnowing is set, and those flags are set by the Activate and Deactivate
 * methods.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace Overdriven
{
    public partial class GameManager
    {
        #region Remove Player Hits
        /// <summary>
        /// Runs every contact check for ship i, assuming i indexes the player array. Ships that are
        /// inactive, dead or respawning are skipped entirely. Damage to the ship is passed to its
        /// GetDamage as a negative amount that scales with DifficultyLevel. Most damaging contacts
        /// also play the hit sound and light one impact explosion at the ship's position.
        /// </summary>
        public void CheckPlayerHits(int i)
        {
            if (this.player[i].IsActive == true && this.player[i].IsRepoping == false && this.player[i].IsDead == false)
            {
                // Ramming the world boss costs the ship 1 and the boss 5 at difficulty 1. At
                // difficulty 3 the ship gets -1*3*2 = -6 and the boss takes only 1. A
                // DifficultyLevel below 1 matches neither branch, so no damage is applied, but the
                // sound and explosion still play.
                if (Intersects(this.player[i].CollisionBox, this.WorldBoss.CollisionBox) == true && this.WorldBoss.IsActive == true)
                {
                    if (DifficultyLevel == 1)
                    {
                        this.player[i].GetDamage(-1 * DifficultyLevel);
                        this.WorldBoss.GetDamage(5);
                    }
                    else if (DifficultyLevel >= 2)
                    {
                        this.player[i].GetDamage(-1 * DifficultyLevel * 2);
                        this.WorldBoss.GetDamage(1);
                    }

                    soundManager.PlaySound(soundManager.OnHitSound);

                   

                    // Uses the first free impact explosion in the ship's pool, with iMaxBullets as
                    // the bound. If every slot is active, no explosion is shown.
                    for (int p = 0; p < this.iMaxBullets; p++)
                    {
                        if (this.player[i].BulletImpactExplosions[p].IsActive == false)
                        {
                            this.player[i].BulletImpactExplosions[p].Activate(this.player[i].X, this.player[i].Y, this.player[i].ChosenColor, 2.0f);
                            break;
                        }
                    }
                }

                //Bonus level
                if (Intersects(this.player[i].BoundingBox, this.levelbonus.CollisionBox) == true && this.levelbonus.IsActive == true)
                {
                    // Touching the level bonus with the BoundingBox rather than the CollisionBox
                    // adds experience to ships 1 to 4, not only to ship i. The amount depends on
                    // World, from 5000 in world 2 up to 150000 in world 7. In any other world no
                    // experience is added, but the shake, reset and sound below still happen.
                    if (World == 2)
                    {
                        this.player[1].Experience += 5000;
                        this.player[2].Experience += 5000;
                        this.player[3].Experience += 5000;
                        this.player[4].Experience += 5000;
                    }
                    if (World == 3)
                    {
                        this.player[1].Experience += 18000;
                        this.player[2].Experience += 18000;
                        this.player[3].Experience += 18000;
                        this.player[4].Experience += 18000;
                    }
                    if (World == 4)
                    {
                        this.player[1].Experience += 65000;
                        this.player[2].Experience += 65000;
                        this.player[3].Experience += 65000;
                        this.player[4].Experience += 65000;
                    }
                    if (World == 5)
                    {
                        this.player[1].Experience += 90000;
                        this.player[2].Experience += 90000;
                        this.player[3].Experience += 90000;
                        this.player[4].Experience += 90000;
                    }
                    if (World == 6)
                    {
                        this.player[1].Experience += 120000;
                        this.player[2].Experience += 120000;
                        this.player[3].Experience += 120000;
                        this.player[4].Experience += 120000;
                    }

                    if (World == 7)
                    {
                        this.player[1].Experience += 150000;
                        this.player[2].Experience += 150000;
                        this.player[3].Experience += 150000;
                        this.player[4].Experience += 150000;
                    }

                    this.ActivateLittleScreenShake();
                    this.levelbonus.Reset();
                    this.soundManager.PlaySound(this.soundManager.Selector03reverseSound);
                }

                // Miniboss contact uses the same damage split as the world boss. In addition, this
                // path checks the miniboss's life afterward, so a ramming hit can finish it off.
                if (Intersects(this.player[i].CollisionBox, this.miniboss.CollisionBox) == true && this.miniboss.IsActive == true)
                {
                    if (DifficultyLevel == 1)
                    {
                        this.player[i].GetDamage(-1 * DifficultyLevel);
                        this.miniboss.GetDamage(5);
                    }
                    else if (DifficultyLevel >= 2)
                    {
                        this.player[i].GetDamage(-1 * DifficultyLevel * 2);
                        this.miniboss.GetDamage(1);
                    }

                    soundManager.PlaySound(soundManager.OnHitSound);
                    for (int p = 0; p < this.iMaxBullets; p++)
                    {
                        if (this.player[i].BulletImpactExplosions[p].IsActive == false)
                        {
                            this.player[i].BulletImpactExplosions[p].Activate(this.player[i].X, this.player[i].Y, this.player[i].ChosenColor, 2.0f);
                            break;
                        }
                    }

                    // On a kill this prints a reward text with value 0 at the miniboss's position
                    // in the first free RewardsText slot. DestroyMiniBoss then runs the burst and
                    // resets the miniboss, so this check must come after the damage above.
                    if (miniboss.Life <= 0)
                    {
                        soundManager.PlaySound(soundManager.ExplosionSound);

                        for (int s = 0; s < MaxOccludersAndEnemies; s++)
                        {
                            if (RewardsText[s].IsActive == false)
                            {
                                RewardsText[s].Print(miniboss.X, miniboss.Y, 0);
                                break;
                            }
                        }

                        this.DestroyMiniBoss();
                    }
                }
                // One index x walks the enemy/occluder pool and also the LazerBlocksLeft,
                // LazerBlocksRight and Bonuses arrays. All four arrays therefore need at least
                // MaxOccludersAndEnemies entries. Only pool entries with IsEnemy set reach the
                // enemy and occluder checks, but the laser and bonus checks run for every x.
                for (int x = 0; x < MaxOccludersAndEnemies; x++)
                {
                    if (this.OccludersAndEnemies[x].IsEnemy == true)
                    {
                        if (Intersects(this.player[i].CollisionBox, this.OccludersAndEnemies[x].CollisionBox) == true && this.OccludersAndEnemies[x].IsActive == true)
                        {
                            //Occluder
                            if (this.OccludersAndEnemies[x].IsOccluder == true)
                            {
                                //if it is a collision Special Occluder
                                if (this.OccludersAndEnemies[x].IsASpecOccluder == true)
                                {
                                    // Special occluders get a per-pixel test after the boxes
                                    // overlap. Both textures are copied into newly allocated Color
                                    // arrays on every overlapping frame before IntersectPixels
                                    // compares them. No effect happens unless opaque pixels
                                    // actually touch.
                                    Color[] occlud = new Color[this.OccludersAndEnemies[x].texture.Width * this.OccludersAndEnemies[x].texture.Height];
                                    this.OccludersAndEnemies[x].texture.GetData<Color>(occlud);

                                    Color[] playerC = new Color[this.player[i].PlayerTextureBox.Width * this.player[i].PlayerTextureBox.Height];
                                    player[i].PlayerTextureBox.GetData<Color>(playerC);

                                    if (IntersectPixels(this.player[i].CollisionBox, playerC, this.OccludersAndEnemies[x].CollisionBox, occlud) == true)
                                    {
                                        soundManager.PlaySound(soundManager.OnHitSound);

                                        for (int p = 0; p < this.iMaxBullets; p++)
                                        {
                                            if (this.player[i].BulletImpactExplosions[p].IsActive == false)
                                            {
                                                this.player[i].BulletImpactExplosions[p].Activate(this.player[i].X, this.player[i].Y, this.player[i].ChosenColor, 2.0f);
                                                break;
                                            }
                                        }

                                        // Pushes the ship away from the occluder's centre,
                                        // comparing each ship edge with the centre on that axis.
                                        // Screen Y grows downward, so a ship whose top is below
                                        // the centre is moved further down. That downward push
                                        // also adds the occluder's Speed. The horizontal push and
                                        // the upward push use only the ship's own move rates.
                                        if (this.player[i].CollisionBox.Top > this.OccludersAndEnemies[x].CollisionBox.Center.Y)
                                        {
                                            this.player[i].Y += this.player[i].iShipVerticalMoveRate + this.OccludersAndEnemies[x].Speed;
                                        }
                                        if (this.player[i].CollisionBox.Bottom < this.OccludersAndEnemies[x].CollisionBox.Center.Y)
                                        {
                                            this.player[i].Y -= this.player[i].iShipVerticalMoveRate;
                                        }
                                        if (this.player[i].CollisionBox.Right < this.OccludersAndEnemies[x].CollisionBox.Center.X)
                                        {
                                            this.player[i].X -= this.player[i].iShipHorizontalMovementRate;
                                        }
                                        if (this.player[i].CollisionBox.Left > this.OccludersAndEnemies[x].CollisionBox.Center.X)
                                        {
                                            this.player[i].X += this.player[i].iShipHorizontalMovementRate;
                                        }

                                        // Types 60 to 63 hit hardest, at -10 per difficulty level,
                                        // for example -20 at difficulty 2. Type 71 uses the
                                        // boss-style -1 or -2*level. All other special occluders
                                        // deal only a tenth of that, for example -0.4 at
                                        // difficulty 2.
                                        if (this.OccludersAndEnemies[x].Type == 60 || this.OccludersAndEnemies[x].Type == 61 || this.OccludersAndEnemies[x].Type == 62 || this.OccludersAndEnemies[x].Type == 63)
                                        {
                                            this.player[i].GetDamage(-10 * DifficultyLevel);
                                        }
                                        else if (this.OccludersAndEnemies[x].Type == 71)
                                        {
                                            if (DifficultyLevel == 1)
                                            {
                                                this.player[i].GetDamage(-1 * DifficultyLevel);
                                            }
                                            else if (DifficultyLevel >= 2)
                                            {
                                                this.player[i].GetDamage(-1 * DifficultyLevel * 2);
                                            }
                                        }
                                        else
                                        {
                                            if (DifficultyLevel == 1)
                                            {
                                                this.player[i].GetDamage(-0.1f * DifficultyLevel);
                                            }
                                            else if (DifficultyLevel >= 2)
                                            {
                                                this.player[i].GetDamage(-0.1f * DifficultyLevel * 2);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A plain occluder needs no pixel test, so box overlap alone
                                    // triggers the sound, explosion and push-back. The damage
                                    // table matches special occluders, plus an extra case for
                                    // types 33 and 34.
                                    soundManager.PlaySound(soundManager.OnHitSound);

                                    for (int p = 0; p < this.iMaxBullets; p++)
                                    {
                                        if (this.player[i].BulletImpactExplosions[p].IsActive == false)
                                        {
                                            this.player[i].BulletImpactExplosions[p].Activate(this.player[i].X, this.player[i].Y, this.player[i].ChosenColor, 2.0f);
                                            break;
                                        }
                                    }

                                    if (this.player[i].CollisionBox.Top > this.OccludersAndEnemies[x].CollisionBox.Center.Y)
                                    {
                                        this.player[i].Y += this.player[i].iShipVerticalMoveRate + this.OccludersAndEnemies[x].Speed;
                                    }
                                    if (this.player[i].CollisionBox.Bottom < this.OccludersAndEnemies[x].CollisionBox.Center.Y)
                                    {
                                        this.player[i].Y -= this.player[i].iShipVerticalMoveRate;
                                    }
                                    if (this.player[i].CollisionBox.Right < this.OccludersAndEnemies[x].CollisionBox.Center.X)
                                    {
                                        this.player[i].X -= this.player[i].iShipHorizontalMovementRate;
                                    }
                                    if (this.player[i].CollisionBox.Left > this.OccludersAndEnemies[x].CollisionBox.Center.X)
                                    {
                                        this.player[i].X += this.player[i].iShipHorizontalMovementRate;
                                    }


                                    if (this.OccludersAndEnemies[x].Type == 60 || this.OccludersAndEnemies[x].Type == 61 || this.OccludersAndEnemies[x].Type == 62 || this.OccludersAndEnemies[x].Type == 63)
                                    {
                                        this.player[i].GetDamage(-10 * DifficultyLevel);
                                    }
                                    else if (this.OccludersAndEnemies[x].Type == 71)
                                    {
                                        if (DifficultyLevel == 1)
                                        {
                                            this.player[i].GetDamage(-1 * DifficultyLevel);
                                        }
                                        else if (DifficultyLevel >= 2)
                                        {
                                            this.player[i].GetDamage(-1 * DifficultyLevel * 2);
                                        }
                                    }
                                    else if (this.OccludersAndEnemies[x].Type == 33 || this.OccludersAndEnemies[x].Type == 34)
                                    {
                                        // Types 33 and 34 can be broken by ramming. If the
                                        // occluder's Life is at most BulletPower*10, it is
                                        // destroyed and the ship takes -20 per level. Otherwise
                                        // the occluder loses BulletPower*10 and the ship takes -1
                                        // per level. For example, with BulletPower 2 an occluder
                                        // with 15 life is destroyed, while one with 30 drops to
                                        // 10.
                                        if (OccludersAndEnemies[x].Life <= BulletPower * 10)
                                        {
                                            this.DestroyEnemy(x);
                                            this.player[i].GetDamage(-20 * DifficultyLevel);
                                        }
                                        else
                                        {
                                            this.OccludersAndEnemies[x].GetDamage(BulletPower * 10);
                                            this.player[i].GetDamage(-1 * DifficultyLevel);
                                        }
                                    }
                                    else
                                    {
                                        if (DifficultyLevel == 1)
                                        {
                                            this.player[i].GetDamage(-0.1f * DifficultyLevel);
                                        }
                                        else if (DifficultyLevel >= 2)
                                        {
                                            this.player[i].GetDamage(-0.1f * DifficultyLevel * 2);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Non-occluder enemies get the same sound, explosion and
                                // push-back. Types 45 and 46 are destroyed on contact after
                                // dealing -10 per level. Every enemy then exchanges damage below:
                                // 5 each way at difficulty 1, and -10*level... no: at difficulty 2
                                // and above the ship takes -5*level*2 while the enemy takes 1.
                                soundManager.PlaySound(soundManager.OnHitSound);

                                for (int p = 0; p < this.iMaxBullets; p++)
                                {
                                    if (this.player[i].BulletImpactExplosions[p].IsActive == false)
                                    {
                                        this.player[i].BulletImpactExplosions[p].Activate(this.player[i].X, this.player[i].Y, this.player[i].ChosenColor, 2.0f);
                                        break;
                                    }
                                }
                                if (this.player[i].CollisionBox.Top > this.OccludersAndEnemies[x].CollisionBox.Center.Y)
                                {
                                    this.player[i].Y += this.player[i].iShipVerticalMoveRate + this.OccludersAndEnemies[x].Speed;
                                }
                                if (this.player[i].CollisionBox.Bottom < this.OccludersAndEnemies[x].CollisionBox.Center.Y)
                                {
                                    this.player[i].Y -= this.player[i].iShipVerticalMoveRate;
                                }
                                if (this.player[i].CollisionBox.Right < this.OccludersAndEnemies[x].CollisionBox.Center.X)
                                {
                                    this.player[i].X -= this.player[i].iShipHorizontalMovementRate;
                                }
                                if (this.player[i].CollisionBox.Left > this.OccludersAndEnemies[x].CollisionBox.Center.X)
                                {
                                    this.player[i].X += this.player[i].iShipHorizontalMovementRate;
                                }

                                if (this.OccludersAndEnemies[x].Type == 45 || this.OccludersAndEnemies[x].Type == 46)
                                {
                                    this.player[i].GetDamage(-10 * DifficultyLevel);
                                    this.DestroyEnemy(x);
                                }

                                if (DifficultyLevel == 1)
                                {
                                    this.player[i].GetDamage(-5 * DifficultyLevel);
                                    this.OccludersAndEnemies[x].GetDamage(5);
                                }
                                else if (DifficultyLevel >= 2)
                                {
                                    this.player[i].GetDamage(-5 * DifficultyLevel * 2);
                                    this.OccludersAndEnemies[x].GetDamage(1);
                                }
                            }

                            // Covers enemies and occluders whose life has fallen to zero or below
                            // from this contact. It plays the explosion sound, prints a 0 reward
                            // text in the first free slot, and hands the entry to DestroyEnemy for
                            // the burst, experience and reset.
                            if (this.OccludersAndEnemies[x].Life <= 0)
                            {

                                soundManager.PlaySound(soundManager.ExplosionSound);
                                for (int s = 0; s < MaxOccludersAndEnemies; s++)
                                {
                                    if (RewardsText[s].IsActive == false)
                                    {
                                        RewardsText[s].Print(this.OccludersAndEnemies[x].X, this.OccludersAndEnemies[x].Y, 0);
                                        break;
                                    }
                                }
                                //Activate a new Bonus

                                this.DestroyEnemy(x);

                            }
                        }
                    }
                    // Laser blocks on either side cost the ship 5 per difficulty level, or 10 per
                    // level at difficulty 2 and above. The blocks themselves take no damage and
                    // stay active.
                    if (Intersects(this.player[i].CollisionBox, this.LazerBlocksLeft[x].CollisionBox) == true && this.LazerBlocksLeft[x].IsActive == true)
                    {
                        if (DifficultyLevel == 1)
                        {
                            this.player[i].GetDamage(-5 * DifficultyLevel);
                        }
                        else if (DifficultyLevel >= 2)
                        {
                            this.player[i].GetDamage(-5 * DifficultyLevel * 2);
                        }
                        soundManager.PlaySound(soundManager.OnHitSound);
                        for (int p = 0; p < this.iMaxBullets; p++)
                        {
                            if (this.player[i].BulletImpactExplosions[p].IsActive == false)
                            {
                                this.player[i].BulletImpactExplosions[p].Activate(this.player[i].X, this.player[i].Y, this.player[i].ChosenColor, 2.0f);
                                break;
                            }
                        }
                    }
                    if (Intersects(this.player[i].CollisionBox, this.LazerBlocksRight[x].CollisionBox) == true && this.LazerBlocksRight[x].IsActive == true)
                    {
                        if (DifficultyLevel == 1)
                        {
                            this.player[i].GetDamage(-5 * DifficultyLevel);
                        }
                        else if (DifficultyLevel >= 2)
                        {
                            this.player[i].GetDamage(-5 * DifficultyLevel * 2);
                        }
                        soundManager.PlaySound(soundManager.OnHitSound);
                        for (int p = 0; p < this.iMaxBullets; p++)
                        {
                            if (this.player[i].BulletImpactExplosions[p].IsActive == false)
                            {
                                this.player[i].BulletImpactExplosions[p].Activate(this.player[i].X, this.player[i].Y, this.player[i].ChosenColor, 2.0f);
                                break;
                            }
                        }
                    }
                    //Bonuses
                    if (Intersects(this.player[i].BoundingBox, this.Bonuses[x].CollisionBox) == true && this.Bonuses[x].IsActive == true)
                    {
                        // Collecting a bonus prints a 1000 reward text. The 20 experience is added
                        // only when a free text slot is found and the ship is below level 25. The
                        // 1000 score, the credit and the bonus reset happen regardless.
                        for (int s = 0; s < MaxOccludersAndEnemies; s++)
                        {
                            if (RewardsText[s].IsActive == false)
                            {
                                RewardsText[s].Print(this.Bonuses[x].X, this.Bonuses[x].Y, 1000);
                                if (player[i].Level < 25)
                                    player[i].Experience += 20;
                                break;
                            }
                        }
                        soundManager.PlaySound(soundManager.Selector03reverseSound);
                        this.player[i].Score += 1000;
                        this.player[i].Credits += 1;
                        this.Bonuses[x].Reset();
                    }
                }
                // Powerups are matched by Type from 1 to 5 and announced on the ship's own
                // BigZoomingText. Any other type is still consumed, with the reset and loot sound,
                // but gives nothing. Type 1 passes a positive 25 to GetDamage. Type 3 sets
                // SuperBombs to exactly 1 rather than adding one.
                for (int x = 0; x < iMaxPowerups; x++)
                {
                    if (this.powerups[x].IsActive == true)
                    {
                        if (Intersects(this.player[i].BoundingBox, this.powerups[x].BoundingBox) == true)
                        {
                            // Types 4 and 5 set their firing flag and zero its timer. Picking up
                            // the same kind again therefore restarts its timer.
                            if (this.powerups[x].Type == 1)
                            {
                                this.player[i].GetDamage(25);
                                this.BigZoomingText[i].PrintPlayerText("Life!", this.player[i].X, this.player[i].Y);
                            }
                            if (this.powerups[x].Type == 2)
                            {
                                this.player[i].Lives += 1;
                                this.BigZoomingText[i].PrintPlayerText("1 Up!", this.player[i].X, this.player[i].Y);
                            }
                            if (this.powerups[x].Type == 3)
                            {
                                this.player[i].SuperBombs = 1;
                                this.BigZoomingText[i].PrintPlayerText("FlashBomb!", this.player[i].X, this.player[i].Y);
                            }
                            if (this.powerups[x].Type == 4)
                            {
                                player[i].IsQuintFired = true;
                                this.player[i].QuintTimer = 0;
                                this.BigZoomingText[i].PrintPlayerText("5 Fires!", this.player[i].X, this.player[i].Y);
                            }
                            if (this.powerups[x].Type == 5)
                            {
                                player[i].IsWavesFired = true;
                                this.player[i].WavesTimer = 0;
                                this.BigZoomingText[i].PrintPlayerText("Waves!", this.player[i].X, this.player[i].Y);
                            }
                            this.powerups[x].Reset();
                            soundManager.PlaySound(soundManager.KeyLootSound);
                        }

                        
                    }
                }
                if (this.secretCow.IsActive == true)
                {

                    if (Intersects(this.player[i].BoundingBox, this.secretCow.BoundingBox) == true)
                    {
                        // Marks the cow for the current World as found, so WorldCows must be
                        // indexable by World. The found count shown in the message is taken over
                        // indices 1 to 7 only.
                        this.savesAndAchievements.WorldCows[World] = true;
                        this.secretCow.Reset();

                        for (int s = 0; s < MaxOccludersAndEnemies; s++)
                        {
                            if (RewardsText[s].IsActive == false)
                            {
                                int w = 0;
                                // With cows found in worlds 2 and 5, w ends at 2 and the text
                                // reads "(2/7)". The count is computed only when a free
                                // RewardsText slot exists.
                                for (int x = 1; x < 8; x++)
                                {
                                    if (this.savesAndAchievements.WorldCows[x] == true)
                                    {
                                        w++;
                                    }
                                }
                                RewardsText[s].Print(this.secretCow.X, this.secretCow.Y, "You Find A Secret Cow ! (" + w + "/7)");
                                break;
                            }
                        }
                        soundManager.PlaySound(soundManager.VacheMeuhSound);
                    }
                }
                for (int x = 0; x < iMaxKeys; x++)
                {
                    if (this.ItemKeys[x].IsActive == true)
                    {
                        if (Intersects(this.player[i].BoundingBox, this.ItemKeys[x].BoundingBox) == true)
                        {
                            // Records key x in TempWorldKey, so TempWorldKey needs at least
                            // iMaxKeys entries. The message shows the key's pool index x.
                            this.TempWorldKey[x] = true;
                            this.ItemKeys[x].Reset();

                            for (int s = 0; s < MaxOccludersAndEnemies; s++)
                            {
                                if (RewardsText[s].IsActive == false)
                                {

                                    RewardsText[s].Print(this.ItemKeys[x].X, this.ItemKeys[x].Y, "Alien Artefacts ! #" + x);
                                    break;
                                }
                            }
                            soundManager.PlaySound(soundManager.Selected02Sound);

                        }

                    }
                }
            }
        }

        /// <summary>
        /// Reports whether ship i overlaps entry x of the enemy/occluder pool or of either
        /// laser-block array. Pool entries marked IsTile are ignored, and so are inactive entries.
        /// It only reads state and changes nothing.
        /// </summary>
        public bool CheckPlayerHitsToRespawn(int i, int x)
        {
            if (Intersects(this.player[i].CollisionBox, this.OccludersAndEnemies[x].CollisionBox) == true && this.OccludersAndEnemies[x].IsActive == true && this.OccludersAndEnemies[x].IsTile == false)
            {
                return true;
            }

            if (Intersects(this.player[i].CollisionBox, this.LazerBlocksLeft[x].CollisionBox) == true && this.LazerBlocksLeft[x].IsActive == true)
            {
                return true;
            }
            if (Intersects(this.player[i].CollisionBox, this.LazerBlocksRight[x].CollisionBox) == true && this.LazerBlocksRight[x].IsActive == true)
            {
                return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Shows a per-ship text for levels 2 to 9 when LevelHasChanged is set. Even levels 2, 4
        /// and 6 announce speed, odd levels 3, 5 and 7 announce capsules, and 8 and 9 announce
        /// weapon upgrades. Other levels show nothing. The flag is only read here and is not
        /// cleared.
        /// </summary>
        public void LevelUpIndication(int i)
        {
            if (this.player[i].LevelHasChanged == true)
            {
                if (this.player[i].Level == 2)
                {
                    this.BigZoomingText[i].PrintPlayerText("Speed Up !", this.player[i].X, this.player[i].Y);
                }
                else if (this.player[i].Level == 3)
                {
                    this.BigZoomingText[i].PrintPlayerText("Capsule 1 Added !", this.player[i].X, this.player[i].Y);
                }
                else if (this.player[i].Level == 4)
                {
                    this.BigZoomingText[i].PrintPlayerText("Speed Up !", this.player[i].X, this.player[i].Y);
                }
                else if (this.player[i].Level == 5)
                {
                    this.BigZoomingText[i].PrintPlayerText("Capsule 2 Added !", this.player[i].X, this.player[i].Y);
                }
                else if (this.player[i].Level == 6)
                {
                    this.BigZoomingText[i].PrintPlayerText("Speed Up !", this.player[i].X, this.player[i].Y);
                }
                else if (this.player[i].Level == 7)
                {
                    this.BigZoomingText[i].PrintPlayerText("Capsule 3 Added !", this.player[i].X, this.player[i].Y);
                }
                else if (this.player[i].Level == 8)
                {
                    this.BigZoomingText[i].PrintPlayerText("Bullets Upgraded !", this.player[i].X, this.player[i].Y);
                }
                else if (this.player[i].Level == 9)
                {
                    this.BigZoomingText[i].PrintPlayerText("Beam Upgraded !", this.player[i].X, this.player[i].Y);
                }
            }
        }

        #region Explosions

        /// <summary>
        /// Enemy i is treated as small when it is not an occluder and either its frame width or its
        /// frame height is at most 128. A small enemy gets one explosion at its moving position,
        /// and one bonus drops there if a bonus slot is free. No explosion or bonus appears if
        /// every explosion slot is busy.
        /// </summary>
        public void DestroyEnemy(int i)
        {
            if ((this.OccludersAndEnemies[i].FrameWidth <= 128 || this.OccludersAndEnemies[i].FrameHeight <= 128) && this.OccludersAndEnemies[i].IsOccluder == false)
            {
                for (int x = 0; x < MaxOccludersAndEnemies; x++)
                {
                    if (this.Explosions[x].IsActive == false)
                    {
                        this.Explosions[x].Activate(this.OccludersAndEnemies[i].MovingX, this.OccludersAndEnemies[i].MovingY);
                        soundManager.PlaySound(soundManager.ExplosionLittleSound);
                        for (int s = 0; s < MaxOccludersAndEnemies; s++)
                        {
                            if (this.Bonuses[s].IsActive == false)
                            {
                                // The bonus uses the enemy's X but its MovingY, whereas the
                                // explosion uses MovingX and MovingY.
                                Bonuses[s].Activate(this.OccludersAndEnemies[i].X, this.OccludersAndEnemies[i].MovingY);
                                break;
                            }

                        }
                        break;
                    }
                }
            }

            else
            {
                // Large enemies, and all occluders, get a screen shake, the big explosion sound, a
                // burst of explosions and one big circle. Any of these is skipped when no pool
                // slot is free.
                this.ActivateLittleScreenShake();
                this.soundManager.PlaySound(this.soundManager.ExplosionSound);

                int p = 0;
                // Places up to 8 explosions at random points inside the enemy's frame, each
                // paired with a bonus drop. p only advances when a free explosion slot is found.
                while (p < 8)
                {
                    bool tempSlotFound = false;
                    for (int x = 0; x < MaxOccludersAndEnemies; x++)
                    {
                        // A random point is drawn for every slot the inner loop inspects,
                        // including busy slots. Random.Next excludes its upper bound, so the point
                        // falls within half a frame left or up of MovingX and MovingY, and just
                        // short of half a frame right or down. For example, a 200-wide frame at
                        // MovingX 640 gives X from 540 to 739.
                        int tempX = rndGen.Next(this.OccludersAndEnemies[i].MovingX - (this.OccludersAndEnemies[i].FrameWidth / 2), this.OccludersAndEnemies[i].MovingX + (this.OccludersAndEnemies[i].FrameWidth / 2));
                        int tempY = rndGen.Next(this.OccludersAndEnemies[i].MovingY - (this.OccludersAndEnemies[i].FrameHeight / 2), this.OccludersAndEnemies[i].MovingY + (this.OccludersAndEnemies[i].FrameHeight / 2));

                        if (this.Explosions[x].IsActive == false)
                        {
                            this.Explosions[x].Activate(tempX, tempY);

                            for (int s = 0; s < MaxOccludersAndEnemies; s++)
                            {
                                if (this.Bonuses[s].IsActive == false)
                                {
                                    // Each burst explosion also drops a bonus at that point,
                                    // shifted left by OccludersAndEnemiesMovingX, in the first
                                    // free bonus slot if any.
                                    Bonuses[s].Activate(tempX - this.OccludersAndEnemiesMovingX, tempY);
                                    break;

                                }

                            }
                            p++;
                            tempSlotFound = true;
                            break;

                        }
                    }
                    // Stops the burst early when the explosion pool is full. Otherwise the while
                    // loop would never reach 8.
                    if (!tempSlotFound) break;
                }
                for (int x = 0; x < MaxOccludersAndEnemies; x++)
                {
                    if (this.explosionBigCircle[x].IsActive == false && this.explosionBigCircle[x].IsActive == false)
                    {
                        this.explosionBigCircle[x].Activate(this.OccludersAndEnemies[i].MovingX, this.OccludersAndEnemies[i].MovingY);
                        break;
                    }
                }
            }

            // Experience is given to ships 1 to 4 no matter which ship caused the kill, and only
            // to those below level 25. Reset then frees the slot for reuse.
            for (int p = 1; p < 5; p++)
            {
                if (player[p].Level < 25)
                    player[p].Experience += this.OccludersAndEnemies[i].GivenXp;
            }

            this.OccludersAndEnemies[i].Reset();


        }

        /// <summary>
        /// Same big burst as a large enemy, with up to 9 explosions instead of 8. It also sets
        /// RemovePinkBulletsTimer to 60 and shares the miniboss's GivenXp among ships 1 to 4.
        /// </summary>
        public void DestroyMiniBoss()
        {
            {

                // Requires the miniboss pool entries to be indexable up to MaxOccludersAndEnemies,
                // as with enemies. The count s advances only when an explosion slot is free.
                int s = 0;
                this.ActivateLittleScreenShake();
                this.RemovePinkBulletsTimer = 60;
                while (s < 9)
                {
                    bool tempSlotFound = false;
                    for (int x = 0; x < MaxOccludersAndEnemies; x++)
                    {
                        // Burst points are drawn within the miniboss frame using the same
                        // half-open ranges as DestroyEnemy. The bonus drops are shifted by
                        // OccludersAndEnemiesMovingX in the same way.
                        int tempX = rndGen.Next(this.miniboss.MovingX - (this.miniboss.FrameWidth / 2), this.miniboss.MovingX + (this.miniboss.FrameWidth / 2));
                        int tempY = rndGen.Next(this.miniboss.MovingY - (this.miniboss.FrameHeight / 2), this.miniboss.MovingY + (this.miniboss.FrameHeight / 2));

                        if (this.Explosions[x].IsActive == false)
                        {
                            this.Explosions[x].Activate(tempX, tempY);

                            for (int p = 0; p < MaxOccludersAndEnemies; p++)
                            {
                                if (this.Bonuses[p].IsActive == false)
                                {
                                    Bonuses[p].Activate(tempX - this.OccludersAndEnemiesMovingX, tempY);
                                    break;

                                }

                            }
                            s++;
                            tempSlotFound = true;
                            break;

                        }
                    }
                    if (!tempSlotFound) break;
                }
                for (int x = 0; x < MaxOccludersAndEnemies; x++)
                {
                    if (this.explosionBigCircle[x].IsActive == false && this.explosionBigCircle[x].IsActive == false)
                    {
                        this.explosionBigCircle[x].Activate(this.miniboss.MovingX, this.miniboss.MovingY);
                        break;
                    }
                }

                // Experience is shared with ships 1 to 4 below level 25. The miniboss is then
                // reset, and after that the hit checks skip it until it is active again.
                for (int p = 1; p < 5; p++)
                {
                    if (player[p].Level < 25)
                        player[p].Experience += this.miniboss.GivenXp;
                }
                this.miniboss.Reset();
            }
        }

        #endregion

        #region PowerUps, wave, key generation
        /// <summary>
        /// Rolls 0 to 99 once, then fills the first free powerup slot with a type from that roll.
        /// 51 to 99 gives type 1 (49 values), 41 to 50 type 2, 31 to 40 type 3, 16 to 30 type 4,
        /// and 1 to 15 type 5. A roll of 0 matches no branch, so no powerup is generated.
        /// </summary>
        public void GeneratePowerUps(int Xplace, int Yplace)
        {

            int rndGenToPower = this.rndGen.Next(0, 100);
            for (int q = 0; q < iMaxPowerups; q++)
            {
                if (this.powerups[q].IsActive == false)
                {
                    if (rndGenToPower > 50)
                    {
                        this.powerups[q].Generate(Xplace, Yplace, 1);
                        break;
                    }
                    else if (rndGenToPower > 40 && rndGenToPower <= 50)
                    {
                        this.powerups[q].Generate(Xplace, Yplace, 2);
                        break;
                    }
                    else if (rndGenToPower > 30 && rndGenToPower <= 40)
                    {
                        this.powerups[q].Generate(Xplace, Yplace, 3);
                        break;
                    }
                    else if (rndGenToPower > 15 && rndGenToPower <= 30)
                    {
                        this.powerups[q].Generate(Xplace, Yplace, 4);
                        break;
                    }
                    else if (rndGenToPower > 0 && rndGenToPower <= 15)
                    {
                        this.powerups[q].Generate(Xplace, Yplace, 5);
                        break;
                    }
                }
            }
        }
        #region GenerateBigRouages
        /// <summary>
        /// Places one large piece in the first free enemy/occluder slot, passing slot and the
        /// texture through. It then picks a colour and sets type 210. Nothing spawns if the pool is
        /// full.
        /// </summary>
        public void GenerateBigRouages(int slot, Texture2D T2D)
        {
            for (int i = 0; i < MaxOccludersAndEnemies; i++)
            {
                if (this.OccludersAndEnemies[i].IsActive == false)
                {
                    this.OccludersAndEnemies[i].GenerateBigRouages(slot, T2D);
                    this.OccludersAndEnemies[i].ChoseEnemyColor();
                    this.OccludersAndEnemies[i].SetType(210);
                    break;
                }
            }
        }
        #endregion Generate bigRouage

        /// <summary>
        /// Only sets the flag. Drops start appearing on the next Rain call.
        /// </summary>
        public void ActivateRain()
        {
            this.IsRaining = true;
        }
        /// <summary>
        /// Clears the flag and resets every falling drop and impact. Both arrays must have at least
        /// MaxGouttes entries.
        /// </summary>
        public void DeactivateRain()
        {
                this.IsRaining = false;
                for (int i = 0; i < MaxGouttes; i++)
                {
                    GouttesImpacts[i].Reset();
                    GouttesTombantes[i].Reset();
                }
        }
        /// <summary>
        /// While raining, each call tries to start four drops in free slots. X is drawn from -256
        /// to 1535 and Y from 0 to 719, so drops can start off the left and right edges. When the
        /// pool is full, the extra drops are skipped.
        /// </summary>
        public void Rain()
        {
            if (this.IsRaining == true)
            {
                int i = this.rndGen.Next(-256, 1536);
                int y = this.rndGen.Next(0, 720);

                for (int p = 0; p < MaxGouttes; p++)
                {

                    if (GouttesTombantes[p].IsActive == false)
                    {
                        GouttesTombantes[p].Activate(i, y);
                        break;
                    }

                }
                i = this.rndGen.Next(-256, 1536);
                y = this.rndGen.Next(0, 720);
                for (int p = 0; p < MaxGouttes; p++)
                {
                    if (GouttesTombantes[p].IsActive == false)
                    {
                        GouttesTombantes[p].Activate(i, y);
                        break;
                    }

                }
                i = this.rndGen.Next(-256, 1536);
                y = this.rndGen.Next(0, 720);
                for (int p = 0; p < MaxGouttes; p++)
                {
                    if (GouttesTombantes[p].IsActive == false)
                    {
                        GouttesTombantes[p].Activate(i, y);
                        break;
                    }

                }
                i = this.rndGen.Next(-256, 1536);
                y = this.rndGen.Next(0, 720);
                for (int p = 0; p < MaxGouttes; p++)
                {
                    if (GouttesTombantes[p].IsActive == false)
                    {
                        GouttesTombantes[p].Activate(i, y);
                        break;
                    }

                }
                // Any falling drop whose current frame is 7 gets an impact at its position in the
                // first free impact slot. This happens on each call that sees frame 7, whether or
                // not the drop is still active.
                for (int p = 0; p < MaxGouttes; p++)
                {
                    if (GouttesTombantes[p].iCurrentFrame == 7)
                    {
                        for (int x = 0; x < MaxGouttes; x++)
                        {
                            if (GouttesImpacts[x].IsActive == false)
                            {
                                GouttesImpacts[x].Activate(GouttesTombantes[p].X, GouttesTombantes[p].Y);
                                break;
                            }
                        }
                    }
                }
            }
        }

        //NEIGE
        public void ActivateSnow()
        {
            this.IsSnowing = true;
        }
        /// <summary>
        /// Clears the flag and resets every flake. fallingsnow must have at least MaxGouttes
        /// entries.
        /// </summary>
        public void DeactivateSnow()
        {
            this.IsSnowing = false;
            for (int i = 0; i < MaxGouttes; i++)
            {
                fallingsnow[i].Reset();
            }
        }
        /// <summary>
        /// Works like Rain, with four flakes per call but no impacts. Y starts at -128, so flakes
        /// can begin above the top edge.
        /// </summary>
        public void Snow()
        {
            if (this.IsSnowing == true)
            {
                int i = this.rndGen.Next(-256, 1536);
                int y = this.rndGen.Next(-128, 720);

                for (int p = 0; p < MaxGouttes; p++)
                {

                    if (fallingsnow[p].IsActive == false)
                    {
                        fallingsnow[p].Activate(i, y);
                        break;
                    }

                }
                i = this.rndGen.Next(-256, 1536);
                y = this.rndGen.Next(-128, 720);
                for (int p = 0; p < MaxGouttes; p++)
                {
                    if (fallingsnow[p].IsActive == false)
                    {
                        fallingsnow[p].Activate(i, y);
                        break;
                    }

                }
                i = this.rndGen.Next(-256, 1536);
                y = this.rndGen.Next(-128, 720);
                for (int p = 0; p < MaxGouttes; p++)
                {
                    if (fallingsnow[p].IsActive == false)
                    {
                        fallingsnow[p].Activate(i, y);
                        break;
                    }

                }
                i = this.rndGen.Next(-256, 1536);
                y = this.rndGen.Next(-128, 720);
                for (int p = 0; p < MaxGouttes; p++)
                {
                    if (fallingsnow[p].IsActive == false)
                    {
                        fallingsnow[p].Activate(i, y);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds up to two twinkling stars per call, but only while the stars or space background is
        /// active. The first star's Y can start at -220, the second only at 0. Both stop spawning
        /// when the ShiningStars pool, bounded by MaxGouttes, is full.
        /// </summary>
        public void ShineStars()
        {
            if (backgroundManager.StarsBackground.IsActive == true || backgroundManager.SpaceBackground.IsActive == true)
            {
                int i = this.rndGen.Next(-256, 1536);
                int y = this.rndGen.Next(-220, 720);

                for (int p = 0; p < MaxGouttes; p++)
                {

                    if (ShiningStars[p].IsActive == false)
                    {
                        ShiningStars[p].Activate(i, y);
                        break;
                    }
                }

                i = this.rndGen.Next(-256, 1536);
                y = this.rndGen.Next(0, 720);
                for (int p = 0; p < MaxGouttes; p++)
                {
                    if (ShiningStars[p].IsActive == false)
                    {
                        ShiningStars[p].Activate(i, y);
                        break;
                    }
                }
            }
        }
        #endregion
    }

}

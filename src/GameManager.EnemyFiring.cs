/*
 * Turns a pending fire request on one entry of the shared OccludersAndEnemies pool into bullets,
 * spawned entries or both. The entry's BulletsType picks the volley, and World and DifficultyLevel
 * can make it larger. Spawns take the first inactive slots of the same pool, copy the shooter's
 * iX, Z and Y, and pick their own target with ChoseAPlayer. The file also recounts active entries,
 * lets two buttons stop or release the entries of Type 60 and 61, and marks same-colour puzzle
 * entries in runs of three or more adjacent slots as immune. All of this reads and writes the same
 * pool of MaxOccludersAndEnemies entries.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace Overdriven
{
    public partial class GameManager
    {
        /// <summary>
        /// Handles the fire request of pool entry i, so i must be a valid pool index. Each
        /// BulletsType from 1 to 14 selects a volley and then clears IsFiring. Any other
        /// BulletsType fires nothing and leaves IsFiring set. The bullet helpers receive i and the
        /// shooter's ChosenPlayer.
        /// </summary>
        public void EnmiesFiring(int i)
        {
            // Without a pending request nothing is fired or spawned, so calling this for an idle
            // entry has no effect.
            if (OccludersAndEnemies[i].IsFiring)
            {
                // Type 1 normally fires one blue bullet, but the World 6 case below replaces the
                // bullet with a spawn.
                if (OccludersAndEnemies[i].BulletsType == 1)
                {
                    // In World 6 a shooter of Type -1 spawns one ENMY24L entry instead of firing.
                    // Any other world or type falls through to the blue bullet.
                    if (World == 6 && OccludersAndEnemies[i].Type == -1)
                    {
                        // The first inactive slot is taken and the scan stops. If every slot is
                        // active nothing is spawned, but the request is still cleared below, so it
                        // is dropped rather than retried.
                        for (int a = 0; a < MaxOccludersAndEnemies; a++)
                        {
                            if (!OccludersAndEnemies[a].IsActive)
                            {
                                // Generate runs first and iX and Z are written after it, so the
                                // spawn ends up at the shooter's iX and Z whatever Generate itself
                                // assigned.
                                OccludersAndEnemies[a].Generate(OccludersAndEnemies[i].iX, ENMY24L);
                                OccludersAndEnemies[a].iX = OccludersAndEnemies[i].iX;
                                OccludersAndEnemies[a].Z = OccludersAndEnemies[i].Z;
                                // The spawn gets its own target from ChoseAPlayer rather than
                                // inheriting the shooter's ChosenPlayer.
                                ChoseAPlayer(a);
                                ChoseEnemyType(a, ENMY24L);
                                // Y is copied after Generate, ChoseAPlayer and ChoseEnemyType, so
                                // the shooter's Y replaces any Y those calls set.
                                OccludersAndEnemies[a].Y = OccludersAndEnemies[i].Y;
                                break;
                            }
                        }
                        // Cleared even when no free slot was found.
                        OccludersAndEnemies[i].IsFiring = false;
                    }
                    else
                    {
                        // Fires one blue bullet for the shooter's chosen player.
                        FireEnemyBulletBlue(OccludersAndEnemies[i].ChosenPlayer, i);
                        OccludersAndEnemies[i].IsFiring = false;
                    }
                }
                else if (OccludersAndEnemies[i].BulletsType == 2)
                {
                    // Type 2 fires a single green bullet with the extra argument 1. Type 5 below
                    // uses the same helper for a spread.
                    FireEnemyBulletGreen(OccludersAndEnemies[i].ChosenPlayer, i, 1);
                    OccludersAndEnemies[i].IsFiring = false;
                }
                else if (OccludersAndEnemies[i].BulletsType == 3)
                {
                    // Type 3 fires one yellow bullet.
                    FireEnemyBulletYellow(OccludersAndEnemies[i].ChosenPlayer, i);
                    OccludersAndEnemies[i].IsFiring = false;
                }
                else if (OccludersAndEnemies[i].BulletsType == 4)
                {
                    // Type 4 always fires one pink bullet for the chosen player and may add two
                    // fixed-angle ones.
                    FireEnemyBulletPink(OccludersAndEnemies[i].ChosenPlayer, i);
                    OccludersAndEnemies[i].IsFiring = false;
                    // The extra pair appears in World 6 and later at any difficulty, or in World 5
                    // with DifficultyLevel 2 or more. For example, World 5 at DifficultyLevel 1
                    // fires one bullet, while World 5 at DifficultyLevel 2 fires three.
                    if (World >= 6 || (DifficultyLevel >= 2 && World >= 5))
                    {
                        // The side is chosen by X. An entry at X 641 fires at 180° and 225°, while
                        // one at X 640 or less fires at 0° and 45°, so the two sides shoot in
                        // exactly opposite directions. MathHelper.ToRadians converts the degrees,
                        // so the helper takes radians.
                        if (OccludersAndEnemies[i].X > 640)
                        {
                            FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(180));
                            FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(225));
                        }
                        else
                        {
                            FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(0));
                            FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(45));
                        }
                    }
                }
                else if (OccludersAndEnemies[i].BulletsType == 5)
                {
                    // Type 5 fires four green bullets in symmetric pairs: the fourth argument is
                    // ±20 and ±40, and the fifth is 15.
                    FireEnemyBulletGreen(OccludersAndEnemies[i].ChosenPlayer, i, 1, 20, 15);
                    FireEnemyBulletGreen(OccludersAndEnemies[i].ChosenPlayer, i, 1, -20, 15);
                    FireEnemyBulletGreen(OccludersAndEnemies[i].ChosenPlayer, i, 1, 40, 15);
                    FireEnemyBulletGreen(OccludersAndEnemies[i].ChosenPlayer, i, 1, -40, 15);
                    // From DifficultyLevel 2 a second set of four joins, with ±25 and ±45 and a
                    // fifth argument of 20, for eight bullets in all.
                    if (DifficultyLevel >= 2)
                    {
                        FireEnemyBulletGreen(OccludersAndEnemies[i].ChosenPlayer, i, 1, 25, 20);
                        FireEnemyBulletGreen(OccludersAndEnemies[i].ChosenPlayer, i, 1, -25, 20);
                        FireEnemyBulletGreen(OccludersAndEnemies[i].ChosenPlayer, i, 1, 45, 20);
                        FireEnemyBulletGreen(OccludersAndEnemies[i].ChosenPlayer, i, 1, -45, 20);
                    }
                    OccludersAndEnemies[i].IsFiring = false;
                }
                else if (OccludersAndEnemies[i].BulletsType == 6)
                {
                    // Type 6 fires a five-bullet fan. While focusing, each angle is spotlightAngle
                    // plus an offset minus 90°, giving offsets of -45°, -22.5°, 0°, 22.5° and 45°
                    // around the spotlight. With spotlightAngle at 90° (π/2) the fan is 45°,
                    // 67.5°, 90°, 112.5° and 135°, which matches the full unfocused fan below.
                    if (OccludersAndEnemies[i].IsFocusing)
                    {
                        FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, OccludersAndEnemies[i].spotlightAngle + MathHelper.ToRadians(45) - MathHelper.ToRadians(90));
                        FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, OccludersAndEnemies[i].spotlightAngle + MathHelper.ToRadians(67.5f) - MathHelper.ToRadians(90));
                        FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, OccludersAndEnemies[i].spotlightAngle + MathHelper.ToRadians(90) - MathHelper.ToRadians(90));
                        FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, OccludersAndEnemies[i].spotlightAngle + MathHelper.ToRadians(112.5f) - MathHelper.ToRadians(90));
                        FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, OccludersAndEnemies[i].spotlightAngle + MathHelper.ToRadians(135) - MathHelper.ToRadians(90));
                    }
                    else
                    {
                        // Unfocused, the fan is fixed. It always fires at 45°, 90° and 135°, and
                        // from DifficultyLevel 3 or World 2 onward the gaps are filled at 67.5°
                        // and 112.5°. That turns three bullets 45° apart into five bullets 22.5°
                        // apart.
                        FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(45));
                        FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(90));
                        FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(135));
                        // Either condition is enough: World 1 at DifficultyLevel 3 gets five
                        // bullets, while World 1 at DifficultyLevel 2 gets three.
                        if (DifficultyLevel >= 3 || World >= 2)
                        {
                            FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(67.5f));
                            FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(112.5f));
                        }
                    }
                    // Cleared after both the focused and the unfocused fan.
                    OccludersAndEnemies[i].IsFiring = false;
                }
                else if (OccludersAndEnemies[i].BulletsType == 7)
                {
                    // Type 7 fires a full ring of sixteen scrollable pink bullets, one every 22.5°
                    // from 0° to 337.5°, regardless of World or difficulty.
                    FireEnemyBulletPinkStableScrollable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(0));
                    FireEnemyBulletPinkStableScrollable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(22.5f));
                    FireEnemyBulletPinkStableScrollable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(45));
                    FireEnemyBulletPinkStableScrollable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(67.5f));
                    FireEnemyBulletPinkStableScrollable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(90));
                    FireEnemyBulletPinkStableScrollable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(112.5f));
                    FireEnemyBulletPinkStableScrollable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(135));
                    FireEnemyBulletPinkStableScrollable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(157.5f));
                    FireEnemyBulletPinkStableScrollable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(180));
                    FireEnemyBulletPinkStableScrollable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(202.5f));
                    FireEnemyBulletPinkStableScrollable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(225));
                    FireEnemyBulletPinkStableScrollable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(247.5f));
                    FireEnemyBulletPinkStableScrollable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(270));
                    FireEnemyBulletPinkStableScrollable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(292.5f));
                    FireEnemyBulletPinkStableScrollable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(315));
                    FireEnemyBulletPinkStableScrollable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(337.5f));
                    OccludersAndEnemies[i].IsFiring = false;
                }
                else if (OccludersAndEnemies[i].BulletsType == 8)
                {
                    // Type 8 hands firing to WorldBoss, passing the shooter's X and Y and this
                    // manager. The four calls have identical arguments, so any difference between
                    // the bullets comes from inside WorldBossFireEnemyBulletPink or the state it
                    // reads.
                    WorldBoss.WorldBossFireEnemyBulletPink(OccludersAndEnemies[i].X, OccludersAndEnemies[i].Y, this);
                    WorldBoss.WorldBossFireEnemyBulletPink(OccludersAndEnemies[i].X, OccludersAndEnemies[i].Y, this);
                    WorldBoss.WorldBossFireEnemyBulletPink(OccludersAndEnemies[i].X, OccludersAndEnemies[i].Y, this);
                    WorldBoss.WorldBossFireEnemyBulletPink(OccludersAndEnemies[i].X, OccludersAndEnemies[i].Y, this);
                    // From DifficultyLevel 2 eight more calls follow, for twelve in all.
                    if (DifficultyLevel >= 2)
                    {
                        WorldBoss.WorldBossFireEnemyBulletPink(OccludersAndEnemies[i].X, OccludersAndEnemies[i].Y, this);
                        WorldBoss.WorldBossFireEnemyBulletPink(OccludersAndEnemies[i].X, OccludersAndEnemies[i].Y, this);
                        WorldBoss.WorldBossFireEnemyBulletPink(OccludersAndEnemies[i].X, OccludersAndEnemies[i].Y, this);
                        WorldBoss.WorldBossFireEnemyBulletPink(OccludersAndEnemies[i].X, OccludersAndEnemies[i].Y, this);
                        WorldBoss.WorldBossFireEnemyBulletPink(OccludersAndEnemies[i].X, OccludersAndEnemies[i].Y, this);
                        WorldBoss.WorldBossFireEnemyBulletPink(OccludersAndEnemies[i].X, OccludersAndEnemies[i].Y, this);
                        WorldBoss.WorldBossFireEnemyBulletPink(OccludersAndEnemies[i].X, OccludersAndEnemies[i].Y, this);
                        WorldBoss.WorldBossFireEnemyBulletPink(OccludersAndEnemies[i].X, OccludersAndEnemies[i].Y, this);
                    }
                    OccludersAndEnemies[i].IsFiring = false;
                }
                else if (OccludersAndEnemies[i].BulletsType == 9)
                {
                    // Type 9 spawns up to three ENMY23L entries when World is above 2 or
                    // DifficultyLevel is 2 or more. It then always fires a five-bullet fan.
                    if (World > 2 || DifficultyLevel >= 2)
                    {
                        // Bindex counts the spawns placed so far and decides each one's offset.
                        // The first free slot gets iX + 50, the second gets iX and the third gets
                        // iX - 50.
                        int Bindex = 0;
                        for (int a = 0; a < MaxOccludersAndEnemies; a++)
                        {
                            // Checked before each slot, so the scan stops once three spawns exist.
                            // With only two free slots in the pool, just the +50 and centre spawns
                            // appear.
                            if (Bindex >= 3) 
                                break;
                            // Active slots are skipped without advancing Bindex, so offsets follow
                            // the order in which free slots are found, not the slot indices.
                            if (!OccludersAndEnemies[a].IsActive)
                            {
                                if (Bindex == 0)
                                {
                                    OccludersAndEnemies[a].Generate(OccludersAndEnemies[i].iX + 50, ENMY23L);
                                    OccludersAndEnemies[a].iX = OccludersAndEnemies[i].iX + 50;
                                    OccludersAndEnemies[a].Z = OccludersAndEnemies[i].Z;
                                }
                                if (Bindex == 1)
                                {
                                    OccludersAndEnemies[a].Generate(OccludersAndEnemies[i].iX, ENMY23L);
                                    OccludersAndEnemies[a].iX = OccludersAndEnemies[i].iX;
                                    OccludersAndEnemies[a].Z = OccludersAndEnemies[i].Z;
                                }
                                if (Bindex == 2)
                                {
                                    OccludersAndEnemies[a].Generate(OccludersAndEnemies[i].iX - 50, ENMY23L);
                                    OccludersAndEnemies[a].iX = OccludersAndEnemies[i].iX - 50;
                                    OccludersAndEnemies[a].Z = OccludersAndEnemies[i].Z;
                                }
                                // These steps are shared by all three offsets, so each spawn gets
                                // its own target and the shooter's Y.
                                ChoseAPlayer(a);
                                ChoseEnemyType(a, ENMY23L);
                                OccludersAndEnemies[a].Y = OccludersAndEnemies[i].Y;
                                Bindex++;
                            }
                        }
                    }
                    // The fan from 45° to 135° in 22.5° steps fires whether or not any spawns were
                    // placed.
                    FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(45));
                    FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(67.5f));
                    FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(90));
                    FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(112.5f));
                    FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(135));
                    OccludersAndEnemies[i].IsFiring = false;
                }
                else if (OccludersAndEnemies[i].BulletsType == 10)
                {
                    // Type 10 fires nothing and spawns one ENMY23R entry into the first free slot.
                    // With a full pool the request is simply cleared.
                    for (int a = 0; a < MaxOccludersAndEnemies; a++)
                    {
                        if (!OccludersAndEnemies[a].IsActive)
                        {
                            OccludersAndEnemies[a].Generate(OccludersAndEnemies[i].iX, ENMY23R);
                            OccludersAndEnemies[a].iX = OccludersAndEnemies[i].iX;
                            OccludersAndEnemies[a].Z = OccludersAndEnemies[i].Z;
                            ChoseAPlayer(a);
                            ChoseEnemyType(a, ENMY23R);
                            OccludersAndEnemies[a].Y = OccludersAndEnemies[i].Y;
                            break;
                        }
                    }
                    OccludersAndEnemies[i].IsFiring = false;
                }
                else if (OccludersAndEnemies[i].BulletsType == 11)
                {
                    // Type 11 spawns up to three ENMY24R entries at iX + 50, iX and iX - 50, using
                    // the same Bindex scheme as type 9.
                    int Bindex = 0;
                    for (int a = 0; a < MaxOccludersAndEnemies; a++)
                    {
                        if (!OccludersAndEnemies[a].IsActive)
                        {
                            if (Bindex == 0)
                            {
                                OccludersAndEnemies[a].Generate(OccludersAndEnemies[i].iX + 50, ENMY24R);
                                OccludersAndEnemies[a].iX = OccludersAndEnemies[i].iX + 50;
                                OccludersAndEnemies[a].Z = OccludersAndEnemies[i].Z;
                            }
                            if (Bindex == 1)
                            {
                                OccludersAndEnemies[a].Generate(OccludersAndEnemies[i].iX, ENMY24R);
                                OccludersAndEnemies[a].iX = OccludersAndEnemies[i].iX;
                                OccludersAndEnemies[a].Z = OccludersAndEnemies[i].Z;
                            }
                            if (Bindex == 2)
                            {
                                OccludersAndEnemies[a].Generate(OccludersAndEnemies[i].iX - 50, ENMY24R);
                                OccludersAndEnemies[a].iX = OccludersAndEnemies[i].iX - 50;
                                OccludersAndEnemies[a].Z = OccludersAndEnemies[i].Z;
                            }
                            ChoseAPlayer(a);
                            ChoseEnemyType(a, ENMY24R);
                            OccludersAndEnemies[a].Y = OccludersAndEnemies[i].Y;
                            Bindex++;
                            // Boss bullets are fired per spawn, not per request. With World above
                            // 1, DifficultyLevel 2 or more and three free slots that makes nine
                            // calls, and with one free slot only three. With no free slot none
                            // fire.
                            if (World > 1 && DifficultyLevel >= 2)
                            {
                                WorldBoss.WorldBossFireEnemyBulletPink(OccludersAndEnemies[i].X, OccludersAndEnemies[i].Y, this);
                                WorldBoss.WorldBossFireEnemyBulletPink(OccludersAndEnemies[i].X, OccludersAndEnemies[i].Y, this);
                                WorldBoss.WorldBossFireEnemyBulletPink(OccludersAndEnemies[i].X, OccludersAndEnemies[i].Y, this);
                            }
                            // Checked after a spawn, inside the free-slot branch, so the loop ends
                            // right after the third spawn. The effect matches the check at the top
                            // of type 9's loop.
                            if (Bindex >= 3)
                                break;
                        }
                    }
                    OccludersAndEnemies[i].IsFiring = false;
                }
                else if (OccludersAndEnemies[i].BulletsType == 12)
                {
                    // Type 12 spawns up to three ENMY24L entries like type 11 and fires a blue
                    // burst for each spawn placed.
                    int Bindex = 0;
                    for (int a = 0; a < MaxOccludersAndEnemies; a++)
                    {
                        if (!OccludersAndEnemies[a].IsActive)
                        {
                            if (Bindex == 0)
                            {
                                OccludersAndEnemies[a].Generate(OccludersAndEnemies[i].iX + 50, ENMY24L);
                                OccludersAndEnemies[a].iX = OccludersAndEnemies[i].iX + 50;
                                OccludersAndEnemies[a].Z = OccludersAndEnemies[i].Z;
                            }
                            if (Bindex == 1)
                            {
                                OccludersAndEnemies[a].Generate(OccludersAndEnemies[i].iX, ENMY24L);
                                OccludersAndEnemies[a].iX = OccludersAndEnemies[i].iX;
                                OccludersAndEnemies[a].Z = OccludersAndEnemies[i].Z;
                            }
                            if (Bindex == 2)
                            {
                                OccludersAndEnemies[a].Generate(OccludersAndEnemies[i].iX - 50, ENMY24L);
                                OccludersAndEnemies[a].iX = OccludersAndEnemies[i].iX - 50;
                                OccludersAndEnemies[a].Z = OccludersAndEnemies[i].Z;
                            }
                            ChoseAPlayer(a);
                            ChoseEnemyType(a, ENMY24L);
                            OccludersAndEnemies[a].Y = OccludersAndEnemies[i].Y;
                            Bindex++;
                            // The eight calls use every pair from 0 and ±EnemyTimerUnit * 3 except
                            // (0, 0), so each burst covers the four axes and the four diagonals.
                            // Three spawns give 24 blue bullets. A full pool gives none, since the
                            // burst sits inside the free-slot branch.
                            FireEnemyBulletBlueMulti(i, 0, EnemyTimerUnit * 3);
                            FireEnemyBulletBlueMulti(i, 0, -EnemyTimerUnit * 3);
                            FireEnemyBulletBlueMulti(i, EnemyTimerUnit * 3, 0);
                            FireEnemyBulletBlueMulti(i, -EnemyTimerUnit * 3, 0);
                            FireEnemyBulletBlueMulti(i, EnemyTimerUnit * 3, EnemyTimerUnit * 3);
                            FireEnemyBulletBlueMulti(i, -EnemyTimerUnit * 3, EnemyTimerUnit * 3);
                            FireEnemyBulletBlueMulti(i, EnemyTimerUnit * 3, -EnemyTimerUnit * 3);
                            FireEnemyBulletBlueMulti(i, -EnemyTimerUnit * 3, -EnemyTimerUnit * 3);
                            if (Bindex >= 3)
                                break;
                        }
                    }
                    OccludersAndEnemies[i].IsFiring = false;
                }
                else if (OccludersAndEnemies[i].BulletsType == 13)
                {
                    // Type 13 fires a ring of sixteen pink bullets every 22.5° like type 7, but
                    // through FireEnemyBulletPinkStable instead of the scrollable variant.
                    FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(0));
                    FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(22.5f));
                    FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(45));
                    FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(67.5f));
                    FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(90));
                    FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(112.5f));
                    FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(135));
                    FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(157.5f));
                    FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(180));
                    FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(202.5f));
                    FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(225));
                    FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(247.5f));
                    FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(270));
                    FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(292.5f));
                    FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(315));
                    FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(337.5f));
                    OccludersAndEnemies[i].IsFiring = false;
                }
                else if (OccludersAndEnemies[i].BulletsType == 14)
                {
                    // When focusing, type 14 fires the same spotlight-centred five-bullet fan as
                    // type 6.
                    if (OccludersAndEnemies[i].IsFocusing)
                    {
                        FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, OccludersAndEnemies[i].spotlightAngle + MathHelper.ToRadians(45) - MathHelper.ToRadians(90));
                        FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, OccludersAndEnemies[i].spotlightAngle + MathHelper.ToRadians(67.5f) - MathHelper.ToRadians(90));
                        FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, OccludersAndEnemies[i].spotlightAngle + MathHelper.ToRadians(90) - MathHelper.ToRadians(90));
                        FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, OccludersAndEnemies[i].spotlightAngle + MathHelper.ToRadians(112.5f) - MathHelper.ToRadians(90));
                        FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, OccludersAndEnemies[i].spotlightAngle + MathHelper.ToRadians(135) - MathHelper.ToRadians(90));
                    }
                    else
                    {
                        // Unfocused, six bullets go out at -45°, 0°, 45°, 135°, 180° and 225°.
                        // They form two groups of three that leave 90° gaps centred on 90° and
                        // 270°.
                        FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(-45));
                        FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(0));
                        FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(45));
                        FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(135));
                        FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(180));
                        FireEnemyBulletPinkStable(OccludersAndEnemies[i].ChosenPlayer, i, MathHelper.ToRadians(225));
                        // From DifficultyLevel 3 or World 3 onward, an unfocused type 14 volley
                        // also spawns one ENMY23R entry in the first free slot. The focused branch
                        // never spawns.
                        if (DifficultyLevel >= 3 || World >= 3)
                        {
                            for (int a = 0; a < MaxOccludersAndEnemies; a++)
                            {
                                if (!OccludersAndEnemies[a].IsActive)
                                {
                                    OccludersAndEnemies[a].Generate(OccludersAndEnemies[i].iX, ENMY23R);
                                    OccludersAndEnemies[a].iX = OccludersAndEnemies[i].iX;
                                    OccludersAndEnemies[a].Z = OccludersAndEnemies[i].Z;
                                    ChoseAPlayer(a);
                                    ChoseEnemyType(a, ENMY23R);
                                    OccludersAndEnemies[a].Y = OccludersAndEnemies[i].Y;
                                    break;
                                }
                            }
                        }
                    }
                    // Cleared after either branch.
                    OccludersAndEnemies[i].IsFiring = false;
                }
            }
        }

        /// <summary>
        /// Recounts ActiveEnemiesCounter from scratch over the whole pool, index 0 included,
        /// counting every active entry whatever its Type.
        /// </summary>
        public void ActiveEnemiesCount()
        {
            // The reset makes the result a fresh count; without it, each call would add to the
            // previous total.
            ActiveEnemiesCounter = 0;
            for (int a = 0; a < MaxOccludersAndEnemies; a++)
            {
                if (OccludersAndEnemies[a].IsActive)
                {
                    ActiveEnemiesCounter++;
                }
            }
        }

        /// <summary>
        /// Lets the two buttons in gpeButton stop and release the active entries of Type 60 or 61.
        /// An active button that is off sets IsStopped on every such entry, an active button that
        /// is on clears it, and an inactive button changes nothing. Inactive entries are not
        /// touched, so an entry that becomes active later keeps its IsStopped value until the next
        /// call.
        /// </summary>
        public void UpdateButtonAndWall()
        {
            // Button 1 is handled after button 0, and every matching entry gets the same flag. So
            // when both buttons are active and disagree, button 1 wins: button 0 on and button 1
            // off leaves the entries stopped.
            for (int b = 0; b < 2; b++)
            {
                // The two IsOn checks exclude each other, so at most one of the two loops runs for
                // each button.
                if (gpeButton[b].IsActive && !gpeButton[b].IsOn)
                {
                    for (int i = 0; i < MaxOccludersAndEnemies; i++)
                    {
                        if (OccludersAndEnemies[i].Type == 60 || OccludersAndEnemies[i].Type == 61)
                        {
                            if (OccludersAndEnemies[i].IsActive)
                            {
                                OccludersAndEnemies[i].IsStopped = true;
                            }
                        }
                    }
                }
                if (gpeButton[b].IsActive && gpeButton[b].IsOn)
                {
                    for (int i = 0; i < MaxOccludersAndEnemies; i++)
                    {
                        if (OccludersAndEnemies[i].Type == 60 || OccludersAndEnemies[i].Type == 61)
                        {
                            if (OccludersAndEnemies[i].IsActive)
                            {
                                OccludersAndEnemies[i].IsStopped = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks puzzle entries immune when at least three of them share EnemyTimerID and
        /// PuzzleColor and hold consecutive SlotId values. Every puzzle entry is tried as i: j is a
        /// neighbour one slot away, k completes a run of three, and l extends that run to a fourth
        /// slot. Index 0 is skipped by every loop, so it never takes part. IsImmune is set here but
        /// never cleared. For example, with slots 4, 5 and 6 in one group, i at 4, j at 5 and k at
        /// 6 are all marked, and an entry at slot 7 would be marked as l.
        /// </summary>
        public void PuzzleRules()
        {
            for (int i = 1; i < MaxOccludersAndEnemies; i++)
            {
                // Each member of a run longer than four still lies in some run of three that one i
                // finds, so every member ends up marked. With slots 1 to 5, i at 1 marks slots 1–4
                // and i at 2 marks slots 2–5.
                if (OccludersAndEnemies[i].IsPuzzle)
                {
                    for (int j = 1; j < MaxOccludersAndEnemies; j++)
                    {
                        // EnemyTimerID and PuzzleColor together form the group, so entries from
                        // another group never join a run even when their SlotId values are
                        // adjacent. j cannot be i itself, because j's SlotId must differ from i's
                        // by one.
                        if (OccludersAndEnemies[j].EnemyTimerID == OccludersAndEnemies[i].EnemyTimerID && OccludersAndEnemies[j].IsPuzzle && OccludersAndEnemies[j].PuzzleColor == OccludersAndEnemies[i].PuzzleColor)
                        {
                            // First case: j is one slot above i.
                            if (OccludersAndEnemies[j].SlotId == OccludersAndEnemies[i].SlotId + 1)
                            {
                                // k is searched for with the same group test as j.
                                for (int k = 1; k < MaxOccludersAndEnemies; k++)
                                {
                                    if (OccludersAndEnemies[k].IsPuzzle && OccludersAndEnemies[k].EnemyTimerID == OccludersAndEnemies[i].EnemyTimerID && OccludersAndEnemies[k].PuzzleColor == OccludersAndEnemies[i].PuzzleColor)
                                    {
                                        // k two slots above i gives the run i, i+1, i+2, and l is
                                        // looked for one further, at i+3.
                                        if (OccludersAndEnemies[k].SlotId == OccludersAndEnemies[i].SlotId + 2)
                                        {
                                            for (int l = 1; l < MaxOccludersAndEnemies; l++)
                                            {
                                                if (OccludersAndEnemies[l].IsPuzzle && OccludersAndEnemies[l].EnemyTimerID == OccludersAndEnemies[i].EnemyTimerID && OccludersAndEnemies[l].PuzzleColor == OccludersAndEnemies[i].PuzzleColor && OccludersAndEnemies[l].SlotId == OccludersAndEnemies[i].SlotId + 3)
                                                {
                                                    // l is optional, so a run of exactly three is marked
                                                    // even when no fourth entry exists.
                                                    OccludersAndEnemies[l].IsImmune = true;
                                                }
                                            }
                                            // The three run members are marked after the l search.
                                            // The order does not matter, since every write sets
                                            // true.
                                            OccludersAndEnemies[i].IsImmune = true;
                                            OccludersAndEnemies[j].IsImmune = true;
                                            OccludersAndEnemies[k].IsImmune = true;
                                        }
                                        else if (OccludersAndEnemies[k].SlotId == OccludersAndEnemies[i].SlotId - 1)
                                        {
                                            // k one slot below i gives the run i-1, i, i+1, so l
                                            // is looked for at i-2.
                                            for (int l = 1; l < MaxOccludersAndEnemies; l++)
                                            {
                                                if (OccludersAndEnemies[l].IsPuzzle && OccludersAndEnemies[l].EnemyTimerID == OccludersAndEnemies[i].EnemyTimerID && OccludersAndEnemies[l].PuzzleColor == OccludersAndEnemies[i].PuzzleColor && OccludersAndEnemies[l].SlotId == OccludersAndEnemies[i].SlotId - 2)
                                                {
                                                    OccludersAndEnemies[l].IsImmune = true;
                                                }
                                            }
                                            OccludersAndEnemies[i].IsImmune = true;
                                            OccludersAndEnemies[j].IsImmune = true;
                                            OccludersAndEnemies[k].IsImmune = true;
                                        }
                                    }
                                }
                            }
                            else if (OccludersAndEnemies[j].SlotId == OccludersAndEnemies[i].SlotId - 1)
                            {
                                // Second case, with j one slot below i: k at i-2 gives the run
                                // i-2, i-1, i, and l is looked for at i-3.
                                for (int k = 1; k < MaxOccludersAndEnemies; k++)
                                {
                                    if (OccludersAndEnemies[k].IsPuzzle && OccludersAndEnemies[k].EnemyTimerID == OccludersAndEnemies[i].EnemyTimerID && OccludersAndEnemies[k].PuzzleColor == OccludersAndEnemies[i].PuzzleColor)
                                    {
                                        if (OccludersAndEnemies[k].SlotId == OccludersAndEnemies[i].SlotId - 2)
                                        {
                                            for (int l = 1; l < MaxOccludersAndEnemies; l++)
                                            {
                                                if (OccludersAndEnemies[l].IsPuzzle && OccludersAndEnemies[l].EnemyTimerID == OccludersAndEnemies[i].EnemyTimerID && OccludersAndEnemies[l].PuzzleColor == OccludersAndEnemies[i].PuzzleColor && OccludersAndEnemies[l].SlotId == OccludersAndEnemies[i].SlotId - 3)
                                                {
                                                    OccludersAndEnemies[l].IsImmune = true;
                                                }
                                            }
                                            OccludersAndEnemies[i].IsImmune = true;
                                            OccludersAndEnemies[j].IsImmune = true;
                                            OccludersAndEnemies[k].IsImmune = true;
                                        }
                                        else if (OccludersAndEnemies[k].SlotId == OccludersAndEnemies[i].SlotId + 1)
                                        {
                                            // k at i+1 gives the run i-1, i, i+1 seen from the
                                            // other neighbour, and l is looked for at i+2.
                                            for (int l = 1; l < MaxOccludersAndEnemies; l++)
                                            {
                                                if (OccludersAndEnemies[l].IsPuzzle && OccludersAndEnemies[l].EnemyTimerID == OccludersAndEnemies[i].EnemyTimerID && OccludersAndEnemies[l].PuzzleColor == OccludersAndEnemies[i].PuzzleColor && OccludersAndEnemies[l].SlotId == OccludersAndEnemies[i].SlotId + 2)
                                                {
                                                    OccludersAndEnemies[l].IsImmune = true;
                                                }
                                            }
                                            OccludersAndEnemies[i].IsImmune = true;
                                            OccludersAndEnemies[j].IsImmune = true;
                                            OccludersAndEnemies[k].IsImmune = true;
                                        }
                                    }
                                }
                            }    
                        }
                    }
                }
            }
        }
    }
}

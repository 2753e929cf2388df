/*
 * Resolves collisions for a GameManager partial: player bullets against enemies, puzzle blocks,
 * laser blocks, bosses and buttons, and enemy bullets against players, occluders and the safe
 * zone. CheckBulletHits(p) walks each active bullet of one player through a fixed order of target
 * checks, and each hit applies damage, score, sound, power-ups and an impact effect. Shooting
 * puzzle blocks (types 301–304) recolours them and then runs PuzzleRules followed by
 * PuzzleRulesVertical. CheckEnemyBulletsHits(i) handles slot i of each of the four coloured enemy
 * bullet pools. Both use the rectangle test Intersects, and IntersectPixels refines it for
 * occluders flagged IsASpecOccluder.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;
using EasyPak;

namespace Overdriven
{
    public partial class GameManager
    {
        /// <summary>
        /// Marks puzzle pieces immune when at least three share a SlotId and PuzzleColor and their
        /// EnemyTimerID values form a run with a step of 128. For each piece i it looks for a
        /// neighbour j one step up or down, then a third piece j2 that extends the run. When a run
        /// of three is found, it also looks one step further for a fourth piece. This method only
        /// sets IsImmune to true and never clears it. Every nested search rescans the whole array,
        /// so the cost grows with the cube of the array size, plus one more scan for each run
        /// found.
        /// </summary>
        public void PuzzleRulesVertical()
        {
            // Index 0 is never checked here, neither as i nor as a partner in any inner loop.
            for (int i = 1; i < MaxOccludersAndEnemies; i++)
            {
                if (OccludersAndEnemies[i].IsPuzzle)
                {
                    // A partner must be a puzzle piece in the same slot with the same colour. Its
                    // EnemyTimerID can never equal i's + 128 or − 128 when j == i, so a piece
                    // cannot pair with itself.
                    for (int j = 1; j < MaxOccludersAndEnemies; j++)
                    {
                        if (OccludersAndEnemies[j].SlotId == OccludersAndEnemies[i].SlotId
                            && OccludersAndEnemies[j].IsPuzzle
                            && OccludersAndEnemies[j].PuzzleColor == OccludersAndEnemies[i].PuzzleColor)
                        {

                            // The neighbour sits one step above i, so the run can grow further
                            // upward (+256) or close downward (−128).
                            if (OccludersAndEnemies[j].EnemyTimerID == OccludersAndEnemies[i].EnemyTimerID + 128)
                            {
                                for (int j2 = 1; j2 < MaxOccludersAndEnemies; j2++)
                                {
                                    if (OccludersAndEnemies[j2].IsPuzzle
                                        && OccludersAndEnemies[j2].SlotId == OccludersAndEnemies[i].SlotId
                                        && OccludersAndEnemies[j2].PuzzleColor == OccludersAndEnemies[i].PuzzleColor)
                                    {

                                        // A run i, i+128, i+256. For example, EnemyTimerIDs 512,
                                        // 640 and 768 all become immune, and a piece at 896 is
                                        // also marked by the scan below.
                                        if (OccludersAndEnemies[j2].EnemyTimerID == OccludersAndEnemies[i].EnemyTimerID + 256)
                                        {
                                            // Looks for the optional fourth piece one step past
                                            // the top of the run. If it is absent, the three are
                                            // still marked.
                                            for (int j3 = 1; j3 < MaxOccludersAndEnemies; j3++)
                                            {
                                                if (OccludersAndEnemies[j3].IsPuzzle
                                                    && OccludersAndEnemies[j3].SlotId == OccludersAndEnemies[i].SlotId
                                                    && OccludersAndEnemies[j3].PuzzleColor == OccludersAndEnemies[i].PuzzleColor
                                                    && OccludersAndEnemies[j3].EnemyTimerID == OccludersAndEnemies[i].EnemyTimerID + 384)
                                                {
                                                    OccludersAndEnemies[j3].IsImmune = true;
                                                }
                                            }
                                            // These three are marked whether or not the fourth
                                            // piece was found.
                                            OccludersAndEnemies[i].IsImmune = true;
                                            OccludersAndEnemies[j].IsImmune = true;
                                            OccludersAndEnemies[j2].IsImmune = true;
                                        }
                                        else if (OccludersAndEnemies[j2].EnemyTimerID == OccludersAndEnemies[i].EnemyTimerID - 128)
                                        {
                                            // Here j2 is one step below i, so the run is i−128, i,
                                            // i+128. The optional fourth piece is searched at
                                            // i−256. For example, IDs 384, 512 and 640 are marked,
                                            // and so is 256 if it exists.
                                            for (int j4 = 1; j4 < MaxOccludersAndEnemies; j4++)
                                            {
                                                if (OccludersAndEnemies[j4].IsPuzzle
                                                    && OccludersAndEnemies[j4].SlotId == OccludersAndEnemies[i].SlotId
                                                    && OccludersAndEnemies[j4].PuzzleColor == OccludersAndEnemies[i].PuzzleColor
                                                    && OccludersAndEnemies[j4].EnemyTimerID == OccludersAndEnemies[i].EnemyTimerID - 256)
                                                {
                                                    OccludersAndEnemies[j4].IsImmune = true;
                                                }
                                            }
                                            // This marks the same three-piece run that the
                                            // fourth-piece search above extends.
                                            OccludersAndEnemies[i].IsImmune = true;
                                            OccludersAndEnemies[j].IsImmune = true;
                                            OccludersAndEnemies[j2].IsImmune = true;
                                        }
                                    }
                                }
                            }
                            else if (OccludersAndEnemies[j].EnemyTimerID == OccludersAndEnemies[i].EnemyTimerID - 128)
                            {
                                // The mirror case of the branch above: the neighbour sits one step
                                // below i, so the run can grow downward (−256) or close upward
                                // (+128).
                                for (int j2 = 1; j2 < MaxOccludersAndEnemies; j2++)
                                {
                                    if (OccludersAndEnemies[j2].IsPuzzle
                                        && OccludersAndEnemies[j2].SlotId == OccludersAndEnemies[i].SlotId
                                        && OccludersAndEnemies[j2].PuzzleColor == OccludersAndEnemies[i].PuzzleColor)
                                    {

                                        // A run i−256, i−128, i. For example, IDs 256, 384 and 512
                                        // are marked, and a piece at 128 (i−384) is also marked by
                                        // the scan below.
                                        if (OccludersAndEnemies[j2].EnemyTimerID == OccludersAndEnemies[i].EnemyTimerID - 256)
                                        {
                                            for (int j3 = 1; j3 < MaxOccludersAndEnemies; j3++)
                                            {
                                                if (OccludersAndEnemies[j3].IsPuzzle
                                                    && OccludersAndEnemies[j3].SlotId == OccludersAndEnemies[i].SlotId
                                                    && OccludersAndEnemies[j3].PuzzleColor == OccludersAndEnemies[i].PuzzleColor
                                                    && OccludersAndEnemies[j3].EnemyTimerID == OccludersAndEnemies[i].EnemyTimerID - 384)
                                                {
                                                    OccludersAndEnemies[j3].IsImmune = true;
                                                }
                                            }
                                            OccludersAndEnemies[i].IsImmune = true;
                                            OccludersAndEnemies[j].IsImmune = true;
                                            OccludersAndEnemies[j2].IsImmune = true;
                                        }
                                        else if (OccludersAndEnemies[j2].EnemyTimerID == OccludersAndEnemies[i].EnemyTimerID + 128)
                                        {
                                            // Here j2 is one step above i, so the run is i−128, i,
                                            // i+128. The fourth piece is searched at i+256. The
                                            // same run can also be found from the other branch,
                                            // which marks the pieces again without harm.
                                            for (int j4 = 1; j4 < MaxOccludersAndEnemies; j4++)
                                            {
                                                if (OccludersAndEnemies[j4].IsPuzzle
                                                    && OccludersAndEnemies[j4].SlotId == OccludersAndEnemies[i].SlotId
                                                    && OccludersAndEnemies[j4].PuzzleColor == OccludersAndEnemies[i].PuzzleColor
                                                    && OccludersAndEnemies[j4].EnemyTimerID == OccludersAndEnemies[i].EnemyTimerID + 256)
                                                {
                                                    OccludersAndEnemies[j4].IsImmune = true;
                                                }
                                            }
                                            OccludersAndEnemies[i].IsImmune = true;
                                            OccludersAndEnemies[j].IsImmune = true;
                                            OccludersAndEnemies[j2].IsImmune = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses strict comparisons, so rectangles that only share an edge do not count as touching.
        /// For example, A spanning x 0–10 and B starting at x = 10 gives Right 10 &gt; Left 10,
        /// which is false.
        /// </summary>
        public bool Intersects(Rectangle rectA, Rectangle rectB)
        {
            return rectA.Right > rectB.Left
            && rectA.Left < rectB.Right
            && rectA.Bottom > rectB.Top
            && rectA.Top < rectB.Bottom;
        }

        /// <summary>
        /// Determines if there is overlap of the non-transparent pixels
        /// between two sprites.
        /// </summary>
        /// <param name="rectangleA">Bounding rectangle of the first sprite</param>
        /// <param name="dataA">Pixel color data of the first sprite.</param>
        /// <param name="rectangleB">Bouding rectangle of the second sprite</param>
        /// <param name="dataB">Pixel color data of the second sprite.</param>
        /// <returns>True if non-transparent pixels overlap; false otherwise</returns>
        static bool IntersectPixels(
                    Rectangle rectangleA, Color[] dataA,
                    Rectangle rectangleB, Color[] dataB)
        {
            // Find the bounds of the rectangle intersection
            int top = Math.Max(rectangleA.Top, rectangleB.Top);
            // If the rectangles do not overlap, bottom ≤ top or right ≤ left, so neither loop runs
            // and the method returns false.
            int bottom = Math.Min(rectangleA.Bottom, rectangleB.Bottom);
            int left = Math.Max(rectangleA.Left, rectangleB.Left);
            int right = Math.Min(rectangleA.Right, rectangleB.Right);

            // Check every point within the intersection bounds
            for (int y = top; y < bottom; y++)
            {
                // The loops stop at the first pair of opaque pixels, so the worst case scans the
                // whole overlap.
                for (int x = left; x < right; x++)
                {
                    // Get the color of both pixels at this point
                    Color colorA = dataA[(x - rectangleA.Left) +
                                         (y - rectangleA.Top) * rectangleA.Width];
                    // The row-major index requires each array to hold exactly Width × Height
                    // colours for its rectangle. For example, with A at (0,0,4,4) and B at
                    // (2,2,4,4), point (3,3) reads A[3 + 3·4 = 15] and B[1 + 1·4 = 5].
                    Color colorB = dataB[(x - rectangleB.Left) +
                                         (y - rectangleB.Top) * rectangleB.Width];

                    // If both pixels are not completely transparent,
                    if (colorA.A != 0 && colorB.A != 0)
                    {
                        // then an intersection has been found
                        return true;
                    }
                }
            }

            // No intersection found
            return false;
        }

        /// <summary>
        /// Handles every active bullet of player p against all target kinds, in this order: enemies
        /// and occluders, left and right laser blocks, the miniboss, the world boss, and the two
        /// buttons. Each handled hit removes the bullet, resets TimerHit, and usually increments
        /// HitsCounter, which then multiplies kill scores. Reward text, power-ups and impact
        /// effects all take the first free slot in their pools, and if no slot is free that effect
        /// is skipped.
        /// </summary>
        public void CheckBulletHits(int p)
        {
            /*Player's Bullet Handling*/
            for (int i = 0; i < iMaxBullets; i++)
                if (player[p].Bullets[i].IsActive == true)
                {
                    /*CheckIf Bullet Hits Enemy*/
                    for (int j = 0; j < MaxOccludersAndEnemies; j++)
                    {
                        //OK FIND IF BULLET INTERSECTS OCCLUDER OK
                        //ALSO CHECK IF OCCLUDER IS ACTIVE OK
                        if (player[p].Bullets[i].IsActive
                            && Intersects(player[p].Bullets[i].BoundingBox, OccludersAndEnemies[j].CollisionBox)
                            && OccludersAndEnemies[j].IsActive == true && OccludersAndEnemies[j].IsEnemy)
                        {
                            // Once RemoveBullet has run, the later checks below skip bullet index
                            // i, though its X, Y and Scale are still read for the impact effect.
                            player[p].RemoveBullet(i);
                            // Hitting an occluder still removes the bullet, but it neither resets
                            // TimerHit nor adds to HitsCounter.
                            if (!OccludersAndEnemies[j].IsOccluder)
                            {
                                player[p].TimerHit = 0;
                                player[p].HitsCounter++;
                            }
                            // These four types are paint targets: they take the shooter's colour
                            // and no damage. Because of that, the kill, score and power-up logic
                            // in the else branch never runs for them.
                            if (OccludersAndEnemies[j].Type == 301
                                || OccludersAndEnemies[j].Type == 302
                                || OccludersAndEnemies[j].Type == 303
                                || OccludersAndEnemies[j].Type == 304)
                            {
                                // ChosenColorNbr serves both as the stored PuzzleColor and as the
                                // index into the shooter's PlayerColor array for the visible tint.
                                OccludersAndEnemies[j].PuzzleColor = player[p].ChosenColorNbr;
                                OccludersAndEnemies[j].Tint = player[p].PlayerColor[player[p].ChosenColorNbr];
                                // The colour must be assigned before both rule passes run, because
                                // PuzzleRulesVertical matches pieces by PuzzleColor.
                                PuzzleRules();
                                PuzzleRulesVertical();
                            }
                            else
                            {
                                // Damage scales with the shooter's BulletScale, so larger bullets
                                // hit harder.
                                OccludersAndEnemies[j].GetDamage(BulletPower * player[p].BulletScale);
                                soundManager.PlaySound(soundManager.OnHitSound);
                                // HitsCounter was already incremented for this shot when the
                                // target is not an occluder, so the killing hit counts. For
                                // example, a counter of 2 rises to 3, and on DifficultyLevel 2
                                // that awards 45.
                                if (OccludersAndEnemies[j].Life <= 0)
                                {
                                    // A DifficultyLevel below 1 matches none of these branches, so
                                    // the kill adds no score and the reward loop below prints
                                    // nothing.
                                    if (DifficultyLevel == 1)
                                        player[p].Score += 10 * player[p].HitsCounter;
                                    else if (DifficultyLevel == 2)
                                        player[p].Score += 15 * player[p].HitsCounter;
                                    else if (DifficultyLevel >= 3)
                                        player[p].Score += 20 * player[p].HitsCounter;

                                    //generate text for score 
                                    //must happen before enemy destroyed so position of enemy is known
                                    for (int iReward = 0; iReward < MaxOccludersAndEnemies; iReward++)
                                    {
                                        // Takes the first inactive reward text and prints the same
                                        // amount that was just added to Score. If every slot is
                                        // active, no text appears.
                                        if (RewardsText[iReward].IsActive == false)
                                        {
                                            if (DifficultyLevel == 1)
                                            {
                                                RewardsText[iReward].Print(OccludersAndEnemies[j].X, OccludersAndEnemies[j].Y, 10 * player[p].HitsCounter);
                                                break;
                                            }
                                            else if (DifficultyLevel == 2)
                                            {
                                                RewardsText[iReward].Print(OccludersAndEnemies[j].X, OccludersAndEnemies[j].Y, 15 * player[p].HitsCounter);
                                                break;
                                            }
                                            else if (DifficultyLevel >= 3)
                                            {
                                                RewardsText[iReward].Print(OccludersAndEnemies[j].X, OccludersAndEnemies[j].Y, 20 * player[p].HitsCounter);
                                                break;
                                            }
                                        }
                                    }
                                    /************************************************/
                                    /*Power Up Gen*/
                                    if (PowerUpSpawnCounter > fPowerUpSpawnDelay)
                                    {
                                        // A power-up needs the spawn counter to exceed its delay
                                        // and EnemyTimer to be above zero. Otherwise the counter
                                        // keeps running until a later kill.
                                        if (EnemyTimer > 0)
                                        {
                                            GeneratePowerUps(OccludersAndEnemies[j].X, OccludersAndEnemies[j].Y);
                                            // Resetting the counter here spaces power-ups at least
                                            // fPowerUpSpawnDelay apart across all spawn sources.
                                            PowerUpSpawnCounter = 0;
                                        }
                                    }
                                    /*Seq. Destruction*/
                                    DestroyEnemy(j);
                                }
                            }
                            //Impactor and SFX
                            for (int s = 0; s < iMaxBullets; s++)
                                if (player[p].BulletImpactExplosions[s].IsActive == false)
                                {
                                    // The effect is placed at the bullet's position and scale, in
                                    // the shooter's current colour.
                                    player[p].BulletImpactExplosions[s].Activate(player[p].Bullets[i].X, player[p].Bullets[i].Y, player[p].ChosenColor, player[p].Bullets[i].Scale);
                                    break;
                                }
                        }
                    }
                    /*Hits Lazer Blocks*/
                    for (int j = 0; j < MaxOccludersAndEnemies; j++)
                    {
                        // The same index j reads both laser block arrays, which must each be at
                        // least MaxOccludersAndEnemies long. Laser blocks take no damage. A hit
                        // only consumes the bullet and counts toward HitsCounter.
                        if (player[p].Bullets[i].IsActive && LazerBlocksLeft[j].IsActive &&
                            Intersects(player[p].Bullets[i].BoundingBox, LazerBlocksLeft[j].CollisionBox))
                        {

                            player[p].RemoveBullet(i);
                            player[p].TimerHit = 0;
                            player[p].HitsCounter++;
                            soundManager.PlaySound(soundManager.OnHitSound);
                            for (int s = 0; s < iMaxBullets; s++)
                                if (player[p].BulletImpactExplosions[s].IsActive == false)
                                {
                                    player[p].BulletImpactExplosions[s].Activate(player[p].Bullets[i].X, player[p].Bullets[i].Y, player[p].ChosenColor, player[p].Bullets[i].Scale);
                                    break;
                                }
                        }
                        // Checked after the left block, and skipped if the left block already
                        // took the shot.
                        if (player[p].Bullets[i].IsActive && LazerBlocksRight[j].IsActive && Intersects(player[p].Bullets[i].BoundingBox, LazerBlocksRight[j].CollisionBox))
                        {
                            player[p].RemoveBullet(i);
                            player[p].TimerHit = 0;
                            player[p].HitsCounter++;
                            soundManager.PlaySound(soundManager.OnHitSound);
                            for (int s = 0; s < iMaxBullets; s++)
                                if (player[p].BulletImpactExplosions[s].IsActive == false)
                                {
                                    player[p].BulletImpactExplosions[s].Activate(player[p].Bullets[i].X, player[p].Bullets[i].Y, player[p].ChosenColor, player[p].Bullets[i].Scale);
                                    break;
                                }
                        }
                    }
                    //If Bullet Hits MiniBossCarrier
                    if (player[p].Bullets[i].IsActive && Intersects(player[p].Bullets[i].BoundingBox, miniboss.CollisionBox) && miniboss.IsActive == true)
                    {
                        // Unlike regular enemies, the miniboss can spawn a power-up on any hit
                        // once the delay has elapsed, not only on the killing hit.
                        player[p].RemoveBullet(i);
                        player[p].TimerHit = 0;
                        player[p].HitsCounter++;
                        // Damage uses the same BulletPower × BulletScale formula as regular
                        // enemies.
                        miniboss.GetDamage(BulletPower * player[p].BulletScale);
                        soundManager.PlaySound(soundManager.OnHitSound);
                        /*Power Up Gen*/
                        if (PowerUpSpawnCounter > fPowerUpSpawnDelay)
                        {
                            //spawn powerup true
                            if (EnemyTimer > 0)
                            {
                                // The power-up appears at the miniboss position and shares the
                                // spawn counter with the other sources.
                                GeneratePowerUps(miniboss.X, miniboss.Y);
                                PowerUpSpawnCounter = 0;
                            }
                        }
                        /*Miniboss Destruction*/
                        if (miniboss.Life <= 0)
                        {
                            soundManager.PlaySound(soundManager.ExplosionSound);

                            // Miniboss kills are worth ten times a regular enemy. For example,
                            // DifficultyLevel 3 with HitsCounter 5 adds 1000.
                            if (DifficultyLevel == 1)
                                player[p].Score += 100 * player[p].HitsCounter;
                            else if (DifficultyLevel == 2)
                                player[p].Score += 150 * player[p].HitsCounter;
                            else if (DifficultyLevel >= 3)
                                player[p].Score += 200 * player[p].HitsCounter;

                            // This follows the same first-free-slot rule as regular kills. A
                            // DifficultyLevel below 1 prints nothing.
                            for (int q = 0; q < MaxOccludersAndEnemies; q++)
                            {
                                if (RewardsText[q].IsActive == false)
                                {
                                    if (DifficultyLevel == 1)
                                    {
                                        RewardsText[q].Print(miniboss.X, miniboss.Y, 100 * player[p].HitsCounter);
                                        break;
                                    }
                                    else if (DifficultyLevel == 2)
                                    {
                                        RewardsText[q].Print(miniboss.X, miniboss.Y, 150 * player[p].HitsCounter);
                                        break;
                                    }
                                    else if (DifficultyLevel >= 3)
                                    {
                                        RewardsText[q].Print(miniboss.X, miniboss.Y, 200 * player[p].HitsCounter);
                                        break;
                                    }
                                }
                            }

                            // Runs after the score and reward text, which read the miniboss
                            // position.
                            DestroyMiniBoss();
                        }
                        /*Impact sfx*/
                        for (int k = 0; k < iMaxBullets; k++)
                        {
                            if (player[p].BulletImpactExplosions[k].IsActive == false)
                            {
                                player[p].BulletImpactExplosions[k].Activate(player[p].Bullets[i].X, player[p].Bullets[i].Y, player[p].ChosenColor, player[p].Bullets[i].Scale);
                                break;
                            }
                        }
                    }

                    //If Bullet Hits World Boss
                    if (player[p].Bullets[i].IsActive && WorldBoss.IsActive && Intersects(player[p].Bullets[i].BoundingBox, WorldBoss.CollisionBox))
                    {
                        // The world boss takes damage here, but this method has no Life check or
                        // kill handling for it.
                        player[p].RemoveBullet(i);
                        player[p].TimerHit = 0;
                        player[p].HitsCounter++;
                        WorldBoss.GetDamage(BulletPower * player[p].BulletScale);
                        soundManager.PlaySound(soundManager.OnHitSound);
                        /*Impact sfx*/
                        for (int k = 0; k < iMaxBullets; k++)
                        {
                            if (player[p].BulletImpactExplosions[k].IsActive == false)
                            {
                                // The power-up check sits inside the free-slot branch, so a world
                                // boss hit can only spawn a power-up when an impact effect slot
                                // was free.
                                player[p].BulletImpactExplosions[k].Activate(player[p].Bullets[i].X, player[p].Bullets[i].Y, player[p].ChosenColor, player[p].Bullets[i].Scale);
                                /*Power Up Gen*/
                                if (PowerUpSpawnCounter > fPowerUpSpawnDelay)
                                {
                                    if (EnemyTimer > 0)
                                    {
                                        // The power-up spawns at the world boss position read from
                                        // Xpart1 and YPart1.
                                        GeneratePowerUps(WorldBoss.Xpart1, WorldBoss.YPart1);
                                        PowerUpSpawnCounter = 0;
                                    }
                                }
                                break;
                            }
                        }
                    }

                    //If bullet hits Buttons
                    for (int nbrOfButton = 0; nbrOfButton < 2; nbrOfButton++)
                    {
                        // The loop is fixed at two buttons, so gpeButton must hold at least two
                        // entries.
                        if (player[p].Bullets[i].IsActive && gpeButton[nbrOfButton].IsActive &&
                            Intersects(player[p].Bullets[i].BoundingBox, gpeButton[nbrOfButton].CollisionBox))
                        {

                            player[p].RemoveBullet(i);
                            player[p].TimerHit = 0;
                            player[p].HitsCounter++;
                            soundManager.PlaySound(soundManager.OnHitSound);
                            // Buttons receive the plain BulletPower, without the BulletScale
                            // factor used for enemies and bosses.
                            gpeButton[nbrOfButton].VerifyPolarity(BulletPower);

                            for (int s = 0; s < iMaxBullets; s++)
                                if (player[p].BulletImpactExplosions[s].IsActive == false)
                                {
                                    player[p].BulletImpactExplosions[s].Activate(player[p].Bullets[i].X, player[p].Bullets[i].Y, player[p].ChosenColor, player[p].Bullets[i].Scale);
                                    break;
                                }
                        }
                    }


                    //BulletEnd

                }
            // Runs once per call, after all bullets, even when no bullet was active or hit
            // anything.
            player[p].UpdateHitsCounter();
        }

        /// <summary>
        /// Processes slot i of each of the four coloured enemy bullet pools in turn: blue, green,
        /// yellow, then pink. The index must be valid in all four pools. Each active bullet is
        /// tested against players 1 to 4, then against occluders, then against the safe zone. Every
        /// check that hits removes the bullet through the removal method for its colour.
        /// </summary>
        public void CheckEnemyBulletsHits(int i)
        {
            // The blue bullet is checked at pixel level against every IsASpecOccluder, whatever
            // its scale.
            if (EnemyBulletsBlue[i].IsActive == true)
            {
                /* Hits Player*/
                for (int p = 1; p < 5; p++)
                {
                    // Players are indexed 1 to 4, so player[0] is never hit here. Dead or inactive
                    // players are skipped.
                    if (player[p].IsActive && player[p].IsDead == false && Intersects(EnemyBulletsBlue[i].BoundingBox, player[p].CollisionBox))
                    {
                        // Damage is EnemyBulletPower × DifficultyLevel, capped at a factor of 3.
                        // For example, level 2 deals double, levels 3 and 5 both deal triple, and
                        // level 0 deals nothing.
                        if (DifficultyLevel < 3)
                            player[p].GetDamage(EnemyBulletPower * DifficultyLevel);
                        else if (DifficultyLevel >= 3)
                            player[p].GetDamage(EnemyBulletPower * 3);

                        // Each player hit sets IsMorfling and plays NoSound before the bullet is
                        // removed.
                        player[p].IsMorfling = true;
                        soundManager.PlaySound(soundManager.NoSound);
                        RemoveEnemyBulletBlue(i);
                        // Only the first living player the bullet overlaps takes the hit.
                        break;
                    }
                }

                //==========================================================
                //collision between regular bullets and occluders
                /*Hits Occluders*/

                for (int j = 0; j < MaxOccludersAndEnemies; j++)
                {
                    // Only objects flagged IsOccluder stop bullets, and types 33 and 34 are
                    // excluded even when they are flagged.
                    if (OccludersAndEnemies[j].IsOccluder
                        && OccludersAndEnemies[j].Type != 33 && OccludersAndEnemies[j].Type != 34
                        && Intersects(EnemyBulletsBlue[i].BoundingBox, OccludersAndEnemies[j].CollisionBox)) //OTHERS
                    {
                        // Special occluders block only where opaque pixels meet. A box overlap
                        // with no opaque pair lets the bullet continue to the next occluder.
                        if (OccludersAndEnemies[j].IsASpecOccluder)
                        {
                            // Both textures are copied into new arrays on every box overlap.
                            // IntersectPixels then requires CollisionBox and BoundingBox to match
                            // their texture sizes.
                            Color[] dataA = new Color[OccludersAndEnemies[j].texture.Width * OccludersAndEnemies[j].texture.Height]; //BOX
                            OccludersAndEnemies[j].texture.GetData<Color>(dataA);
                            Color[] dataB = new Color[t2dEnemyBulletsBlue.Width * t2dEnemyBulletsBlue.Height]; //BULLET
                            t2dEnemyBulletsBlue.GetData<Color>(dataB);

                            // Each array is paired with its own rectangle: the bullet box with the
                            // bullet texture, the occluder box with the occluder texture.
                            if (IntersectPixels(EnemyBulletsBlue[i].BoundingBox, dataB, OccludersAndEnemies[j].CollisionBox, dataA))
                            {
                                soundManager.PlaySound(soundManager.OnHitSound);
                                RemoveEnemyBulletBlue(i);
                                // The loop stops at the first occluder that blocks the bullet.
                                break;
                            }
                        }
                        else if (!OccludersAndEnemies[j].IsASpecOccluder)
                        {
                            // Plain occluders block on rectangle overlap alone.
                            soundManager.PlaySound(soundManager.OnHitSound);
                            RemoveEnemyBulletBlue(i);
                            break;
                        }
                    }
                }
                //============================================================

                //Hits Safe Zone
                if (Intersects(EnemyBulletsBlue[i].BoundingBox, safeArea.BoundingBox) && safeArea.IsActive)
                {
                    // An active safe area removes any bullet that overlaps it, with no sound.
                    RemoveEnemyBulletBlue(i);
                }
            }
            // The green bullet differs from the blue one only in its occluder rule, which depends
            // on iScale.
            if (EnemyBulletsGreen[i].IsActive == true)
            {
                /* Hits Player*/
                for (int p = 1; p < 5; p++)
                {
                    if (player[p].IsActive && player[p].IsDead == false && Intersects(EnemyBulletsGreen[i].BoundingBox, player[p].CollisionBox))
                    {
                        if (DifficultyLevel < 3)
                            player[p].GetDamage(EnemyBulletPower * DifficultyLevel);
                        else if (DifficultyLevel >= 3)
                            player[p].GetDamage(EnemyBulletPower * 3);

                        player[p].IsMorfling = true;
                        soundManager.PlaySound(soundManager.NoSound);
                        RemoveEnemyBulletGreen(i);
                        break;
                    }
                }
                /*Hits Occluders*/
                //==========================================================
                //collision between regular bullets and occluders
                for (int j = 0; j < MaxOccludersAndEnemies; j++)
                {
                    if (OccludersAndEnemies[j].IsOccluder
                        && OccludersAndEnemies[j].Type != 33 && OccludersAndEnemies[j].Type != 34
                        && Intersects(EnemyBulletsGreen[i].BoundingBox, OccludersAndEnemies[j].CollisionBox)) //OTHERS
                    {
                        // The pixel test runs only when iScale is 1. Bullets at any other scale
                        // fall to the else branch.
                        if (OccludersAndEnemies[j].IsASpecOccluder
                            && EnemyBulletsGreen[i].iScale == 1)
                        {
                            Color[] dataA = new Color[OccludersAndEnemies[j].texture.Width * OccludersAndEnemies[j].texture.Height]; //BOX
                            OccludersAndEnemies[j].texture.GetData<Color>(dataA);
                            Color[] dataB = new Color[t2dEnemyBulletsGreen.Width * t2dEnemyBulletsGreen.Height]; //BULLET
                            t2dEnemyBulletsGreen.GetData<Color>(dataB);

                            if (IntersectPixels(EnemyBulletsGreen[i].BoundingBox, dataB, OccludersAndEnemies[j].CollisionBox, dataA))
                            {
                                soundManager.PlaySound(soundManager.OnHitSound);
                                RemoveEnemyBulletGreen(i);
                                break;
                            }
                        }
                        else
                        {
                            // This branch covers both plain occluders and special occluders hit by
                            // a green bullet whose iScale is not 1. Either way, rectangle overlap
                            // alone removes the bullet.
                            soundManager.PlaySound(soundManager.OnHitSound);
                            RemoveEnemyBulletGreen(i);
                            break;
                        }
                    }
                }
                //============================================================
                //Hits Safe Zone
                if (Intersects(EnemyBulletsGreen[i].BoundingBox, safeArea.BoundingBox) && safeArea.IsActive)
                {
                    RemoveEnemyBulletGreen(i);
                }
            }
            // The yellow bullet follows exactly the same rules as the blue one, using its own
            // texture and removal method.
            if (EnemyBulletsYellow[i].IsActive == true)
            {
                /* Hits Player*/
                for (int p = 1; p < 5; p++)
                {
                    if (player[p].IsActive && player[p].IsDead == false && Intersects(EnemyBulletsYellow[i].BoundingBox, player[p].CollisionBox))
                    {
                        if (DifficultyLevel < 3)
                            player[p].GetDamage(EnemyBulletPower * DifficultyLevel);
                        else if (DifficultyLevel >= 3)
                            player[p].GetDamage(EnemyBulletPower * 3);

                        player[p].IsMorfling = true;
                        soundManager.PlaySound(soundManager.NoSound);
                        RemoveEnemyBulletYellow(i);
                        break;
                    }
                }
                //==========================================================
                //collision between regular bullets and occluders
                for (int j = 0; j < MaxOccludersAndEnemies; j++)
                {
                    if (OccludersAndEnemies[j].IsOccluder
                        && OccludersAndEnemies[j].Type != 33 && OccludersAndEnemies[j].Type != 34
                        && Intersects(EnemyBulletsYellow[i].BoundingBox, OccludersAndEnemies[j].CollisionBox)) //OTHERS
                    {
                        if (OccludersAndEnemies[j].IsASpecOccluder)
                        {
                            Color[] dataA = new Color[OccludersAndEnemies[j].texture.Width * OccludersAndEnemies[j].texture.Height]; //BOX
                            OccludersAndEnemies[j].texture.GetData<Color>(dataA);
                            Color[] dataB = new Color[t2dEnemyBulletsYellow.Width * t2dEnemyBulletsYellow.Height]; //BULLET
                            t2dEnemyBulletsYellow.GetData<Color>(dataB);

                            if (IntersectPixels(EnemyBulletsYellow[i].BoundingBox, dataB, OccludersAndEnemies[j].CollisionBox, dataA))
                            {
                                soundManager.PlaySound(soundManager.OnHitSound);
                                RemoveEnemyBulletYellow(i);
                                break;
                            }
                        }
                        else if (!OccludersAndEnemies[j].IsASpecOccluder)
                        {
                            soundManager.PlaySound(soundManager.OnHitSound);
                            RemoveEnemyBulletYellow(i);
                            break;
                        }
                    }
                }
                //============================================================
                //Hits Safe Zone
                if (Intersects(EnemyBulletsYellow[i].BoundingBox, safeArea.BoundingBox) && safeArea.IsActive)
                {
                    RemoveEnemyBulletYellow(i);
                }
            }
            // The pink bullet follows exactly the same rules as the blue one, using its own
            // texture and removal method.
            if (EnemyBulletsPink[i].IsActive == true)
            {
                /* Hits Player*/
                for (int p = 1; p < 5; p++)
                {
                    if (player[p].IsActive && player[p].IsDead == false && Intersects(EnemyBulletsPink[i].BoundingBox, player[p].CollisionBox))
                    {
                        if (DifficultyLevel < 3)
                            player[p].GetDamage(EnemyBulletPower * DifficultyLevel);
                        else if (DifficultyLevel >= 3)
                            player[p].GetDamage(EnemyBulletPower * 3);

                        player[p].IsMorfling = true;
                        soundManager.PlaySound(soundManager.NoSound);
                        RemoveEnemyBulletPink(i);
                        break;
                    }
                }

                //==========================================================
                //collision between regular bullets and occluders
                for (int j = 0; j < MaxOccludersAndEnemies; j++)
                {
                    if (OccludersAndEnemies[j].IsOccluder
                        && OccludersAndEnemies[j].Type != 33 && OccludersAndEnemies[j].Type != 34
                        && Intersects(EnemyBulletsPink[i].BoundingBox, OccludersAndEnemies[j].CollisionBox)) //OTHERS
                    {
                        if (OccludersAndEnemies[j].IsASpecOccluder)
                        {
                            Color[] dataA = new Color[OccludersAndEnemies[j].texture.Width * OccludersAndEnemies[j].texture.Height]; //BOX
                            OccludersAndEnemies[j].texture.GetData<Color>(dataA);
                            Color[] dataB = new Color[t2dEnemyBulletsPink.Width * t2dEnemyBulletsPink.Height]; //BULLET
                            t2dEnemyBulletsPink.GetData<Color>(dataB);

                            if (IntersectPixels(EnemyBulletsPink[i].BoundingBox, dataB, OccludersAndEnemies[j].CollisionBox, dataA))
                            {
                                soundManager.PlaySound(soundManager.OnHitSound);
                                RemoveEnemyBulletPink(i);
                                break;
                            }
                        }
                        else if (!OccludersAndEnemies[j].IsASpecOccluder)
                        {
                            soundManager.PlaySound(soundManager.OnHitSound);
                            RemoveEnemyBulletPink(i);
                            break;
                        }
                    }
                }
                //============================================================
                //Hits Safe Zone
                if (Intersects(EnemyBulletsPink[i].BoundingBox, safeArea.BoundingBox) && safeArea.IsActive)
                {
                    // As with the other colours, the safe area is checked last for the pink
                    // bullet, after the player and occluder checks.
                    RemoveEnemyBulletPink(i);
                }
            }

        }
    }
}

/*
 * Runs one large enemy: its textures, position, life, per-type firing rhythm, movement and
 * drawing, with bullets and extra enemies pushed into GameManager's pools. A caller first runs
 * Generate, which assigns the textures, places the boss above the top edge and sets iType to 0,
 * and then SetType, which reads those textures to size the frames, so the order matters. Each
 * frame Update advances the timers, recomputes the draw position from iX plus iZ, raises IsFiring1
 * or IsFiring2 when a type's timer crosses its threshold, moves the boss, calls MiniBossesFiring
 * while it is on screen, and calls Reset once it leaves the allowed area. Draw(spriteBatch, X)
 * paints black copies offset by OmbreDecalage, and Draw(spriteBatch) paints the tinted sprite.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Overdriven
{
    public class MiniBoss
    {
        /// <summary>
        /// Only read by the trajectory code: trajectory 1 stops descending at GameHeight / 3 = 240,
        /// and trajectory 2 turns at GameHeight / 2 = 360.
        /// </summary>
        private int GameHeight = 720;
        /// <summary>
        /// Seconds since the last frame change; Update advances the frame once this passes 0.05 s
        /// (0.2 s for type 5) and then sets it back to 0.
        /// </summary>
        float fAnimationTimer = 0.01f;
        /// <summary>
        /// Starts at 1 while fBulletDelayTimer1 starts at 0, so for types 1 and 7 the second cannon
        /// reaches its 2 s threshold one second before the first. Generate and Reset restore the
        /// same 0 and 1 pair.
        /// </summary>
        float fBulletDelayTimer2 = 1.0f;

        /// <summary>
        /// Static, so every MiniBoss draws from one generator. It is used for retargeting a player
        /// and for the random pink bullet angle.
        /// </summary>
        private static Random rndGen = new Random();

        /// <summary>
        /// Assigned only by Generate. Draw gives each one a different role per type: cannon layers
        /// for types 1 and 7, rotating layers for types 2 and 4, and a replacement body for type 3.
        /// </summary>
        Texture2D TexturePartie1;
        Texture2D TexturePartie2;
        Texture2D TexturePartie3;

        /// <summary>
        /// Update rewrites this every frame, red on the update after a hit and white otherwise.
        /// Draw uses it for types 1 and 7 and for one layer of types 2 and 3.
        /// </summary>
        private Color cTinting;
        private Color cChosenColor;


        /// <summary>
        /// Channels for the color Draw uses on types 2 to 5. While bDying is set, Update lowers the
        /// red, green and blue values by 1 and alpha by 10 each update; Generate and Reset put all
        /// four back to 255.
        /// </summary>
        int iR = 255, iV = 255, iB = 255, iAlpha = 255;

        /// <summary>
        /// Index into gameManager.player. MiniBossesFiring replaces it with a random 0 to 4
        /// whenever that player is inactive or dead.
        /// </summary>
        int iChosenPlayer = 1;

        /// <summary>
        /// Treated as radians by TurnToFace. The initial 90 is wrapped into -Pi..Pi the first time
        /// MiniBossFireEnemyBulletBlue turns it, and that is the only method that changes it.
        /// </summary>
        public float spotlightAngle = 90;
        /// <summary>
        /// Largest change per TurnToFace call, in radians, so the heading can swing about 57
        /// degrees per shot.
        /// </summary>
        const float SpotlightTurnSpeed = 1;

        /// <summary>
        /// Logical position. The sprite is drawn at iX + iZ horizontally, while iY is used directly
        /// for both drawing and hit boxes.
        /// </summary>
        int iX, iY;
        int iZ;
        int iDestX, iDestY;
        /// <summary>
        /// Selects the behaviour branch in SetType, Update, MiniBossesFiring, Draw and the box
        /// properties. Values 1, 2, 3, 4, 5 and 7 have branches; the 0 left by Generate and Reset
        /// matches none, so nothing is drawn or fired and the boxes are empty.
        /// </summary>
        int iType = 1;
        /// <summary>
        /// Lowered by GetDamage. Type 3 also reads it to switch to TexturePartie2 once it is at or
        /// below 1000.
        /// </summary>
        int iLife = 100;
        int iSpeed;

        /// <summary>
        /// Size of one cell in a single-row sprite sheet; GetSourceRect and the type 3 and 5 draws
        /// step across the sheet by FrameWidth per frame.
        /// </summary>
        public int FrameWidth, FrameHeight;
        /// <summary>
        /// Update cycles iCurrentFrame from 0 to iFrameCount - 1 and wraps when it would reach
        /// iFrameCount.
        /// </summary>
        int iFrameCount = 1;
        int SpriteSheetWidth;

        /// <summary>
        /// Vertical offsets for the two cannon layers of types 1 and 7. Each shot subtracts 20, and
        /// Update moves them 1 back toward 0 per update, so the kick settles after 20 updates.
        /// </summary>
        int Canon1YMove;
        int Canon2YMove;

        /// <summary>
        /// Grows by 0.2 every active update, not by elapsed time. WorldBossFireEnemyBulletPinkChaos
        /// hands it to GameManager as the firing angle, so successive type 2 pink bullets sweep
        /// around.
        /// </summary>
        public float AngleALaCon;

        public int GivenXp = 900;

        /// <summary>
        /// Update draws at Xplace = iX + iZ, where iZ is the horizontal offset set through Z.
        /// </summary>
        public int X
        {
            get { return iX; }
            set
            {
                iX = value;
            }
        }

        /// <summary>
        /// Exposes Xplace. Update overwrites Xplace from iX + iZ at the start of every active
        /// update, so a value set here lasts only until the next update.
        /// </summary>
        public int MovingX
        {
            get { return Xplace; }
            set { Xplace = value; }
        }

        /// <summary>
        /// Exposes Yplace, which Update copies from iY at the start of each active update.
        /// </summary>
        public int MovingY
        {
            get { return Yplace; }
            set { Yplace = value; }
        }

        /// <summary>
        /// Horizontal offset added to iX for drawing, hit boxes and the on-screen test. The enemies
        /// that types 1, 3 and 7 spawn also receive it.
        /// </summary>
        public int Z
        {
            get { return iZ; }
            set { iZ = value; }
        }

        public int Y
        {
            get { return iY; }
            set { iY = value; }
        }

        public int Speed
        {
            get { return iSpeed; }
            set { iSpeed = value; }
        }

        /// <summary>
        /// May be replaced at random by MiniBossesFiring when the stored player is inactive or
        /// dead.
        /// </summary>
        public int ChosenPlayer
        {
            get { return iChosenPlayer; }
            set { iChosenPlayer = value; }
        }

        /// <summary>
        /// Selects the cell at column iCurrentFrame of a one-row sheet: with FrameWidth 256 and
        /// frame 2 the rectangle starts at x 512.
        /// </summary>
        public Rectangle GetSourceRect()
        {
            return new Rectangle(FrameWidth * iCurrentFrame, 0, FrameWidth, FrameHeight);
        }

        public int Type
        {
            get { return iType; }
            set { iType = value; }
        }

        public int Life
        {
            get { return iLife; }
            set { iLife = value; }
        }

        /// <summary>
        /// Draw position, recomputed as Xplace = iX + iZ and Yplace = iY at the start of each
        /// active Update.
        /// </summary>
        int Xplace, Yplace;
        /// <summary>
        /// Set to 1 by every SetType branch; Generate and Reset leave it unchanged.
        /// </summary>
        int iTrajectoire; // 1 = Haut, 2 = Diagonale
        int iCurrentFrame;
        /// <summary>
        /// Gates Update, Draw and MiniBossesFiring; Reset clears it.
        /// </summary>
        public bool IsActive
        {
            get { return bActive; }
            set { bActive = value; }
        }
        bool bActive;

        /// <summary>
        /// Set by GetDamage. Update turns it into a red tint for one update and then clears it.
        /// </summary>
        public bool IsMorfling
        {
            get { return bMorfle; }
            set { bMorfle = value; }
        }
        bool bMorfle;

        /// <summary>
        /// No lower bound, so Life can go below zero. Nothing in this class deactivates the boss at
        /// zero life; only type 3's texture choice depends on Life.
        /// </summary>
        public void GetDamage(int iDamage)
        {
            iLife -= iDamage;
            bMorfle = true;
        }

        public int DestX
        {
            get { return iDestX; }
            set { iDestX = value; }
        }

        public int DestY
        {
            get { return iDestY; }
            set { iDestY = value; }
        }

        /// <summary>
        /// SetType sets bAnimating and bRotating per type. bDying drives the fade in Update that
        /// ends in Reset.
        /// </summary>
        bool bAnimating;
        bool bFire1;
        bool bFire2;
        bool IsFiring3;
        bool bRotating;
        bool bDying;

        /// <summary>
        /// Offset of the black copies in Draw(spriteBatch, X). While dying it drops by 1 per
        /// update, and Reset fires when it reaches exactly 0, which is 60 updates from the default.
        /// </summary>
        int OmbreDecalage = 60;
        /// <summary>
        /// Degrees, converted with ToRadians in Draw. Update adds 4 per update while bRotating is
        /// set and sets it back to 0 at 360, so one turn takes 90 updates.
        /// </summary>
        float fRotation;

        float fBulletDelayTimer1;

        /// <summary>
        /// Seconds since Generate, including the descent. Once the boss has stopped, types other
        /// than 4 and 5 start moving down again after it passes 10.
        /// </summary>
        public float GoOutDelayTImer;
        public bool SideScroll;
        /// <summary>
        /// Turns currentAngle toward the direction from position to faceThis by at most turnSpeed,
        /// taking the shorter way round. Example: current 3.0, desired -3.0; the raw difference
        /// -6.0 wraps to about 0.28, so the heading moves +0.28 across Pi instead of -6.
        /// </summary>
        private static float TurnToFace(Vector2 position, Vector2 faceThis,
            float currentAngle, float turnSpeed)
        {
            float x = faceThis.X - position.X;
            float y = faceThis.Y - position.Y;

            double angle = Math.Atan2(y, x);

            // convert angle to a usable value for us
            float desiredAngle = (float)angle;

            // possible values are -Pi to Pi (-3.14 to 3.14) 
            // this makes it hard to work with, so we will use a function to
            // 'wrap' the angle within a range we have some control over.
            float difference = WrapAngle(desiredAngle - currentAngle);

            // Caps the step so one call never turns more than turnSpeed in either direction.
            difference = MathHelper.Clamp(difference, -turnSpeed, turnSpeed);

            // Wrapped again because currentAngle plus the step can pass Pi, for example 3.0 +
            // 0.28.
            return WrapAngle(currentAngle + difference);

        }

        /// <summary>
        /// Returns the angle expressed in radians between -Pi and Pi.
        /// </summary>
        private static float WrapAngle(float radians)
        {
            // Adds or subtracts whole turns until the angle lies in -Pi..Pi: 7.0 becomes about
            // 0.717 after one subtraction of 2 Pi.
            while (radians < -MathHelper.Pi)
            {
                radians += MathHelper.TwoPi;
            }
            while (radians > MathHelper.Pi)
            {
                radians -= MathHelper.TwoPi;
            }

            return radians;
        }

        /// <summary>
        /// Turns spotlightAngle toward the player, then fires one blue bullet from the boss toward
        /// the player's position using the first free pool slot.
        /// </summary>
        public void MiniBossFireEnemyBulletBlue(GameManager gameManager, Player player)
        {

            spotlightAngle = TurnToFace(
                    new Vector2(Xplace, Yplace),
                    new Vector2(player.X, player.Y),
                   spotlightAngle,
                    SpotlightTurnSpeed);
            // Standard pool scan: the first inactive slot fires and the loop breaks, so each call
            // launches at most one bullet. If every slot is active, nothing fires.
            for (int i = 0; i < gameManager.MaxEnemyBullets; i++)
            {
                if (!gameManager.EnemyBulletsBlue[i].IsActive)
                {
                    gameManager.EnemyBulletsBlue[i].Fire(X, Y + Frame / 2, player.X, player.Y);
                    break;
                }
            }
        }

        /// <summary>
        /// Fires one green bullet from the given point toward the player, with the given scale and
        /// trajectory and false as the final flag, in the first free slot of the green pool.
        /// </summary>
        public void MiniBossFireEnemyBulletGreen(int X, int Y, int Cible, int EnemyBulletScale, int Trajectoire, GameManager gameManager, Player player)
        {
            for (int i = 0; i < gameManager.MaxEnemyBullets; i++)
            {
                if (!gameManager.EnemyBulletsGreen[i].IsActive)
                {
                    gameManager.EnemyBulletsGreen[i].Fire(X, Y, player.X, player.Y, EnemyBulletScale, Trajectoire, false);
                    break;
                }
            }
        }

        /// <summary>
        /// Same pool scan on the yellow pool. The start point is 40 pixels lower than the blue
        /// shot's.
        /// </summary>
        public void MiniBossFireEnemyBulletYellow(int Cible, int i, GameManager gameManager, Player player)
        {
            for (i = 0; i < gameManager.MaxEnemyBullets; i++)
            {
                if (!gameManager.EnemyBulletsYellow[i].IsActive)
                {

                    gameManager.EnemyBulletsYellow[i].Fire(X, Y + (Frame / 2 + 40), player.X, player.Y);
                    break;
                }
            }
        }

        /// <summary>
        /// Fires from the boss with angle 0 and flags true, false.
        /// MiniBossFireEnemyBulletPinkStable below differs only in passing false as the first flag.
        /// </summary>
        public void MiniBossFireEnemyBulletPink(int i, GameManager gameManager)
        {
            for (i = 0; i < gameManager.MaxEnemyBullets; i++)
            {
                if (!gameManager.EnemyBulletsPink[i].IsActive)
                {
                    gameManager.EnemyBulletsPink[i].Fire(X, Y + (Frame / 2), 0f, true, false, gameManager);
                    break;
                }
            }
        }

        public void MiniBossFireEnemyBulletPinkStable(int i, GameManager gameManager)
        {
            for (i = 0; i < gameManager.MaxEnemyBullets; i++)
            {
                if (!gameManager.EnemyBulletsPink[i].IsActive)
                {
                    gameManager.EnemyBulletsPink[i].Fire(X, Y + (Frame / 2), 0f, false, false, gameManager);
                    break;
                }
            }
        }

        /// <summary>
        /// Draws one random whole-degree angle from 0 to 359 per call (Next excludes 360), then
        /// fires it from the first free pink slot with both flags true.
        /// </summary>
        public void WorldBossFireEnemyBulletPink(int X, int Y, GameManager gameManager)
        {
            int Angle = rndGen.Next(0, 360);
            for (int i = 0; i < gameManager.MaxEnemyBullets; i++)
            {
                if (!gameManager.EnemyBulletsPink[i].IsActive)
                {

                    gameManager.EnemyBulletsPink[i].Fire(X, Y, Angle, true, true, gameManager);
                    break;
                }
            }
        }

        /// <summary>
        /// The pool scan only checks whether some pink slot is free. The bullet itself comes from
        /// gameManager.FireEnemyBulletPinkNormal using the AngleALaCon field.
        /// </summary>
        public void WorldBossFireEnemyBulletPinkChaos(int X, int Y, GameManager gameManager, float SaleAngle)
        {
            for (int i = 0; i < gameManager.MaxEnemyBullets; i++)
            {
                if (!gameManager.EnemyBulletsPink[i].IsActive)
                {

                    gameManager.FireEnemyBulletPinkNormal(X, Y, AngleALaCon);
                    break;
                }
            }
        }


        /// <summary>
        /// Aims at gameManager.player[Cible] rather than a passed Player. Cible must be a valid
        /// index into that array.
        /// </summary>
        public void WorldBossFireEnemyBulletGreen(int Cible, int X, int Y, int EnemyBulletScale, GameManager gameManager, int Trajectoire, bool Focus)
        {
            for (int i = 0; i < gameManager.MaxEnemyBullets; i++)
            {
                if (!gameManager.EnemyBulletsGreen[i].IsActive)
                {

                    gameManager.EnemyBulletsGreen[i].Fire(X, Y, gameManager.player[Cible].X, gameManager.player[Cible].Y, EnemyBulletScale, Trajectoire, Focus);
                    break;
                }
            }
        }

        /// <summary>
        /// Lasers share the green pool and go through FireViolet, so they compete with green
        /// bullets for the same slots.
        /// </summary>
        public void WorldBossFireEnemyLazerViolet(int Cible, int X, int Y, int EnemyBulletScale, GameManager gameManager, int Trajectoire, bool Focus)
        {
            for (int i = 0; i < gameManager.MaxEnemyBullets; i++)
            {
                if (!gameManager.EnemyBulletsGreen[i].IsActive)
                {

                    gameManager.EnemyBulletsGreen[i].FireViolet(X, Y, gameManager.player[Cible].X, gameManager.player[Cible].Y, EnemyBulletScale, Trajectoire, Focus);
                    break;
                }
            }
        }

        /// <summary>
        /// Called from Update only while the boss is on screen, after Update has set IsFiring1 and
        /// IsFiring2 for this update. It turns those flags into shots and spawned enemies by type.
        /// </summary>
        public void MiniBossesFiring(GameManager gameManager, SoundManager soundManager, GameTime gameTime)
        {

            if (IsActive == true)
            {

                // Retargets when the stored player is gone. Each roll picks an index from 0 to 4,
                // and up to 30 rolls are tried while players 1 to 4 include an active one; if none
                // succeeds, the last roll is kept. The player array therefore needs at least five
                // entries.
                if (!gameManager.player[ChosenPlayer].IsActive || gameManager.player[ChosenPlayer].IsDead)
                {
                    ChosenPlayer = rndGen.Next(0, 5);
                    for (int h = 0; (!gameManager.player[ChosenPlayer].IsActive || gameManager.player[ChosenPlayer].IsDead) &&
                        (gameManager.player[1].IsActive || gameManager.player[2].IsActive || gameManager.player[3].IsActive || gameManager.player[4].IsActive) &&
                        h < 30; h++)
                    {
                        ChosenPlayer = rndGen.Next(0, 5);

                    }
                }

                // Types 1 and 7 share one pattern: the IsFiring2 pair leaves at X ± 104, and the
                // IsFiring1 pair leaves at X ± 59, 40 pixels lower.
                if (Type == 1 || iType == 7)
                {
                    if (IsFiring2 == true)
                    {
                        MiniBossFireEnemyBulletGreen(X + 104, Y, ChosenPlayer, 2, 1, gameManager, gameManager.player[ChosenPlayer]);
                        MiniBossFireEnemyBulletGreen(X - 104, Y, ChosenPlayer, 2, 1, gameManager, gameManager.player[ChosenPlayer]);
                        soundManager.playSoundEffectInstance(soundManager.ElectricWave);
                        // Type 7, or any type 1 at difficulty 3 and above, also spawns one ENMY24L
                        // enemy at the boss position with each cannon volley.
                        if (iType == 7 || gameManager.DifficultyLevel >= 3)
                        {
                            for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                            {
                                if (!gameManager.OccludersAndEnemies[i].IsActive)
                                {

                                    // iX, Z and Y are assigned after Generate, and Y after
                                    // ChoseEnemyType as well, so the spawned enemy ends at the
                                    // boss's iX, iZ and iY whatever those calls set.
                                    gameManager.OccludersAndEnemies[i].Generate(X, gameManager.ENMY24L);
                                    gameManager.OccludersAndEnemies[i].iX = X;
                                    gameManager.OccludersAndEnemies[i].Z = Z;
                                    gameManager.ChoseAPlayer(i);
                                    gameManager.ChoseEnemyType(i, gameManager.ENMY24L);
                                    gameManager.OccludersAndEnemies[i].Y = Y;

                                    break;
                                }
                            }
                        }
                    }

                    if (bFire1)
                    {
                        MiniBossFireEnemyBulletGreen(X + 59, Y + 40, ChosenPlayer, 2, 1, gameManager, gameManager.player[ChosenPlayer]);
                        MiniBossFireEnemyBulletGreen(X - 59, Y + 40, ChosenPlayer, 2, 1, gameManager, gameManager.player[ChosenPlayer]);
                        soundManager.playSoundEffectInstance(soundManager.ElectricWave);
                        // Same spawn rule and steps as the IsFiring2 volley above.
                        if (iType == 7 || gameManager.DifficultyLevel >= 3)
                        {
                            for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                            {
                                if (!gameManager.OccludersAndEnemies[i].IsActive)
                                {

                                    gameManager.OccludersAndEnemies[i].Generate(X, gameManager.ENMY24L);
                                    gameManager.OccludersAndEnemies[i].iX = X;
                                    gameManager.OccludersAndEnemies[i].Z = Z;
                                    gameManager.ChoseAPlayer(i);
                                    gameManager.ChoseEnemyType(i, gameManager.ENMY24L);
                                    gameManager.OccludersAndEnemies[i].Y = Y;

                                    break;
                                }
                            }
                        }
                    }

                    if (IsFiring3 == true)
                    {
                        return;
                    }
                }

                else if (Type == 2)
                {
                    // Type 2: each raised IsFiring2 adds one pink bullet at the current
                    // AngleALaCon, and IsFiring1 sends four green bullets from points 160 pixels
                    // above, below, left and right of the centre, with trajectories 1 to 4.
                    if (IsFiring2 == true)//Cercle de balles roses
                    {
                        WorldBossFireEnemyBulletPinkChaos(X, Y, gameManager, AngleALaCon);

                    }
                    if (IsFiring1 == true)
                    {
                        MiniBossFireEnemyBulletGreen(X, Y + 128 + 32, ChosenPlayer, 2, 1, gameManager, gameManager.player[ChosenPlayer]);
                        MiniBossFireEnemyBulletGreen(X, Y - 128 - 32, ChosenPlayer, 2, 2, gameManager, gameManager.player[ChosenPlayer]);
                        MiniBossFireEnemyBulletGreen(X - 128 - 32, Y, ChosenPlayer, 2, 3, gameManager, gameManager.player[ChosenPlayer]);
                        MiniBossFireEnemyBulletGreen(X + 128 + 32, Y, ChosenPlayer, 2, 4, gameManager, gameManager.player[ChosenPlayer]);
                        soundManager.playSoundEffectInstance(soundManager.ElectricWave);

                    }

                }

                else if (Type == 3)
                {
                    // Type 3: IsFiring1 fires four green bullets spread 32 and 64 pixels either
                    // side and spawns an ENMY18R enemy 20 pixels right and an ENMY18L enemy 20
                    // pixels left, each in the first free enemy slot.
                    if (IsFiring1 == true)//Tire dans 4 diréctions
                    {
                        MiniBossFireEnemyBulletGreen(X - 32, Y, ChosenPlayer, 2, 1, gameManager, gameManager.player[ChosenPlayer]);
                        MiniBossFireEnemyBulletGreen(X - 64, Y, ChosenPlayer, 2, 1, gameManager, gameManager.player[ChosenPlayer]);
                        MiniBossFireEnemyBulletGreen(X + 64, Y, ChosenPlayer, 2, 1, gameManager, gameManager.player[ChosenPlayer]);
                        MiniBossFireEnemyBulletGreen(X + 32, Y, ChosenPlayer, 2, 1, gameManager, gameManager.player[ChosenPlayer]);
                        soundManager.playSoundEffectInstance(soundManager.ElectricWave);
                        for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                        {
                            if (!gameManager.OccludersAndEnemies[i].IsActive)
                            {

                                gameManager.OccludersAndEnemies[i].Generate(X + 20, gameManager.ENMY18R);
                                gameManager.OccludersAndEnemies[i].iX = X + 20;
                                gameManager.OccludersAndEnemies[i].Z = Z;
                                gameManager.ChoseAPlayer(i);
                                gameManager.ChoseEnemyType(i, gameManager.ENMY18R);
                                gameManager.OccludersAndEnemies[i].Y = Y;

                                break;
                            }
                        }
                        // A separate scan for the second enemy; it fills the same way as the first
                        // and puts the boss's iZ and iY on it.
                        for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                        {
                            if (!gameManager.OccludersAndEnemies[i].IsActive)
                            {

                                gameManager.OccludersAndEnemies[i].Generate(X - 20, gameManager.ENMY18L);
                                gameManager.OccludersAndEnemies[i].iX = X - 20;
                                gameManager.OccludersAndEnemies[i].Z = Z;
                                gameManager.ChoseAPlayer(i);
                                gameManager.ChoseEnemyType(i, gameManager.ENMY18L);
                                gameManager.OccludersAndEnemies[i].Y = Y;

                                break;
                            }
                        }
                    }
                    // Four violet lasers from the same four offsets, with trajectory 5 and Focus
                    // true, every time Update raises IsFiring2 (every 2.5 s for type 3).
                    if (IsFiring2 == true)//Lazer Violet Droit Non guidé
                    {
                        WorldBossFireEnemyLazerViolet(ChosenPlayer, X - 32, Y, 2, gameManager, 5, true);
                        WorldBossFireEnemyLazerViolet(ChosenPlayer, X - 64, Y, 2, gameManager, 5, true);
                        WorldBossFireEnemyLazerViolet(ChosenPlayer, X + 64, Y, 2, gameManager, 5, true);
                        WorldBossFireEnemyLazerViolet(ChosenPlayer, X + 32, Y, 2, gameManager, 5, true);
                        soundManager.playSoundEffectInstance(soundManager.ElectricWave);

                    }

                }
                else if (Type == 4)
                {
                    // Types 4 and 5 fire one random-angle pink bullet on each update whose
                    // IsFiring1 is true, which Update keeps true through most of each 0.2 s cycle.
                    if (IsFiring1 == true)
                    {
                        WorldBossFireEnemyBulletPink(X, Y, gameManager);

                    }

                }
                else if (Type == 5)
                {
                    if (IsFiring1 == true)
                    {
                        WorldBossFireEnemyBulletPink(X, Y, gameManager);

                    }
                }


            }
        }


        /// <summary>
        /// Must run after Generate: Generate assigns TexturePartie1, whose width types 1, 5 and 7
        /// divide into frames, and resets iType to 0, which would undo a type set earlier. Values
        /// without a branch only change iType.
        /// </summary>
        public void SetType(int i)
        {

            iType = i;

            if (iType == 1)
            {
                GivenXp = 900;
                iCurrentFrame = 0;
                iLife = 1500;
                iFrameCount = 3;
                // Three equal columns: a 768-pixel-wide sheet gives 256-pixel frames.
                FrameWidth = TexturePartie1.Width / iFrameCount;
                FrameHeight = TexturePartie1.Height;
                SpriteSheetWidth = FrameWidth;
                bAnimating = true;
                bRotating = false;
                iTrajectoire = 1;

            }
            else if (iType == 2)
            {
                GivenXp = 900;
                iCurrentFrame = 0;
                iLife = 3000;
                iFrameCount = 1;
                FrameWidth = 256;
                FrameHeight = 256;
                SpriteSheetWidth = FrameWidth;
                bAnimating = false;
                bRotating = true;
                iTrajectoire = 1;

            }
            else if (iType == 3)
            {
                GivenXp = 900;
                iCurrentFrame = 0;
                iLife = 2750;
                // Eight 256-wide frames for the body; Draw steps TexturePartie3 by FrameWidth / 2
                // = 128 per frame.
                iFrameCount = 8;
                FrameWidth = 256;
                FrameHeight = 256;
                SpriteSheetWidth = FrameWidth;
                bAnimating = true;
                bRotating = true;
                iTrajectoire = 1;

            }
            else if (iType == 4)
            {
                GivenXp = 900;
                iCurrentFrame = 0;
                iLife = 8000;
                iFrameCount = 1;
                FrameWidth = 550;
                FrameHeight = 550;
                SpriteSheetWidth = FrameWidth;
                bAnimating = false;
                bRotating = true;
                iTrajectoire = 1;

            }
            else if (iType == 5)
            {
                GivenXp = 900;
                iCurrentFrame = 0;
                iLife = 8000;
                iFrameCount = 6;
                // Six frames across the sheet, with a fixed height of 378.
                FrameWidth = TexturePartie1.Width / iFrameCount;
                FrameHeight = 378;
                SpriteSheetWidth = FrameWidth;
                bAnimating = true;
                bRotating = true;
                iTrajectoire = 1;

            }
            else if (iType == 7)
            {
                GivenXp = 900;
                iCurrentFrame = 0;
                iLife = 3000;
                iFrameCount = 3;
                FrameWidth = TexturePartie1.Width / iFrameCount;
                FrameHeight = TexturePartie1.Height;
                SpriteSheetWidth = FrameWidth;
                bAnimating = true;
                bRotating = false;
                iTrajectoire = 1;

            }



        }
        /// <summary>
        /// Activates the boss at X + 64, 256 pixels above the top edge, and restores life, colors,
        /// shot flags and timers. iZ is kept, so the horizontal offset comes from whatever Z held
        /// before.
        /// </summary>
        public void Generate(int X, Texture2D texture1, Texture2D texture2, Texture2D texture3)
        {
            GivenXp = 900;
            TexturePartie1 = texture1;
            TexturePartie2 = texture2;
            TexturePartie3 = texture3;
            FrameWidth = 128;
            FrameHeight = 128;
            iX = X + 64;

            iY = -256;
            // Computed now so MovingX and the boxes are consistent before the first Update.
            Xplace = iX + iZ;
            Yplace = iY;
            // Type 0 matches no branch anywhere, so SetType must follow for the boss to draw, fire
            // or be hit.
            iType = 0;

            fRotation = 0;
            iLife = 1000;
            bActive = true;
            cChosenColor = Color.Orange;
            iCurrentFrame = 0;
            OmbreDecalage = 60;
            iR = 255;
            iV = 255;
            iB = 255;
            iAlpha = 255;
            bFire1 = false;
            bFire2 = false;
            IsFiring3 = false;
            fBulletDelayTimer1 = 0f;
            // Restores the one-second head start of the second cannon timer.
            fBulletDelayTimer2 = 1f;
            GoOutDelayTImer = 0f;
        }

        /// <summary>
        /// The setter clamps to 0..iFrameCount inclusive, while Update keeps the frame below
        /// iFrameCount.
        /// </summary>
        public int Frame
        {
            get { return iCurrentFrame; }
            set { iCurrentFrame = (int)MathHelper.Clamp(value, 0, iFrameCount); }
        }

        /// <summary>
        /// Deactivates and returns fields to their Generate-like defaults. Update calls it when the
        /// boss leaves the allowed area or when the dying fade ends; iZ and iTrajectoire keep their
        /// values.
        /// </summary>
        public void Reset()
        {
            GivenXp = 900;
            bActive = false;
            bMorfle = false;
            FrameWidth = 128;
            FrameHeight = 128;
            iX = 0;

            iY = -256;
            Xplace = iX + iZ;

            bRotating = false;
            bAnimating = false;
            fRotation = 0;
            bFire1 = false;
            bFire2 = false;
            bRotating = false;
            bAnimating = false;
            iType = 0;
            iLife = 1000;
            iCurrentFrame = 0;
            OmbreDecalage = 60;
            iR = 255;
            iV = 255;
            iB = 255;
            iAlpha = 255;

            fBulletDelayTimer1 = 0;
            fBulletDelayTimer2 = 1f;
            GoOutDelayTImer = 0;

        }
        /// <summary>
        /// Rectangles anchored at Xplace and iY. For types 1 and 7 the 256 by 196 box is centred,
        /// running 128 pixels left and right and 98 above and below. Types without a branch get a
        /// zero-size rectangle, which intersects nothing.
        /// </summary>
        public Rectangle BoundingBox
        {
            get
            {
                if (iType == 1 || iType == 7)
                {
                    return new Rectangle(Xplace - 128, iY - 98, 256, 196);
                }
                else if (iType == 2)
                {
                    return new Rectangle(Xplace - 106, iY - 106, 212, 212);
                }
                else if (iType == 3)
                {
                    // The three life bands return the same 128 by 128 box centred on the boss.
                    if (iLife <= 500)
                    {
                        return new Rectangle(Xplace - 64, iY - 64, 128, 128);
                    }
                    else if (iLife <= 1000)
                    {
                        return new Rectangle(Xplace - 64, iY - 64, 128, 128);
                    }
                    else
                    {
                        return new Rectangle(Xplace - 64, iY - 64, 128, 128);
                    }
                }
                else if (iType == 4)
                {
                    return new Rectangle(Xplace - 91, iY - 91, 366, 366);
                }
                else if (iType == 5)
                {
                    return new Rectangle(Xplace - 60, iY - 56, 240, 226);
                }

                else return new Rectangle(Xplace, iY, 0, 0);
            }
        }
        /// <summary>
        /// Returns the same rectangle as BoundingBox for every type.
        /// </summary>
        public Rectangle CollisionBox
        {
            get
            {
                if (iType == 1 || iType == 7)
                {
                    return new Rectangle(Xplace - 128, iY - 98, 256, 196);
                }
                else if (iType == 2)
                {
                    return new Rectangle(Xplace - 106, iY - 106, 212, 212);
                }
                else if (iType == 3)
                {
                    if (iLife <= 500)
                    {
                        return new Rectangle(Xplace - 64, iY - 64, 128, 128);
                    }
                    else if (iLife <= 1000)
                    {
                        return new Rectangle(Xplace - 64, iY - 64, 128, 128);
                    }
                    else
                    {
                        return new Rectangle(Xplace - 64, iY - 64, 128, 128);
                    }
                }
                else if (iType == 4)
                {
                    return new Rectangle(Xplace - 91, iY - 91, 366, 366);
                }
                else if (iType == 5)
                {
                    return new Rectangle(Xplace - 60, iY - 56, 240, 226);
                }

                else return new Rectangle(Xplace, iY, 0, 0);
            }
        }
        /// <summary>
        /// Raised by Update for the one update when a type's timer crosses its threshold, then
        /// cleared at the start of the next update.
        /// </summary>
        public bool IsFiring1
        {
            get { return bFire1; }
            set { bFire1 = value; }
        }

        public bool IsFiring2
        {
            get { return bFire2; }
            set { bFire2 = value; }
        }

        public Color Tint
        {
            get { return cTinting; }
            set { cTinting = value; }
        }

        public Color ChosenColor
        {
            get { return cChosenColor; }
            set { cChosenColor = value; }
        }
        /// <summary>
        /// Layers are drawn in call order, so later ones appear on top. For types 1 and 7 the two
        /// cannon textures sit beneath the animated body, each shifted by its recoil offset.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            if (bActive == true)
            {
                if (iType == 1 || iType == 7)
                {
                    spriteBatch.Draw(TexturePartie3, new Vector2(Xplace, Yplace + Canon2YMove), new Rectangle(0, 0, TexturePartie3.Width, TexturePartie3.Height), cTinting, MathHelper.ToRadians(fRotation), new Vector2(TexturePartie3.Width / 2, TexturePartie3.Height / 2), 1, SpriteEffects.None, 0);
                    spriteBatch.Draw(TexturePartie2, new Vector2(Xplace, Yplace + Canon1YMove), new Rectangle(0, 0, TexturePartie2.Width, TexturePartie2.Height), cTinting, MathHelper.ToRadians(fRotation), new Vector2(TexturePartie2.Width / 2, TexturePartie2.Height / 2), 1, SpriteEffects.None, 0);
                    // The origin is half of one third of the sheet width, which centres one of the
                    // three frames on the position.
                    spriteBatch.Draw(TexturePartie1, new Vector2(Xplace, Yplace), GetSourceRect(), cTinting, MathHelper.ToRadians(fRotation), new Vector2(TexturePartie1.Width / 3 / 2, TexturePartie1.Height / 2), 1, SpriteEffects.None, 0);
                }
                else if (iType == 2)
                {
                    // Type 2 draws three layers: TexturePartie1 spins backwards at twice the
                    // rotation, TexturePartie3 stays still, and TexturePartie2 spins forwards. Two
                    // of them use the fading iR/iV/iB/iAlpha color instead of the tint.
                    spriteBatch.Draw(TexturePartie1, new Vector2(Xplace, Yplace), new Rectangle(0, 0, TexturePartie1.Width, TexturePartie1.Height), new Color(iR, iV, iB, iAlpha), MathHelper.ToRadians(-fRotation * 2), new Vector2(TexturePartie1.Width / 2, TexturePartie1.Height / 2), 1, SpriteEffects.None, 0);
                    spriteBatch.Draw(TexturePartie3, new Vector2(Xplace, Yplace), new Rectangle(0, 0, TexturePartie3.Width, TexturePartie3.Height), cTinting, MathHelper.ToRadians(0), new Vector2(TexturePartie3.Width / 2, TexturePartie3.Height / 2), 1, SpriteEffects.None, 0);
                    spriteBatch.Draw(TexturePartie2, new Vector2(Xplace, Yplace), new Rectangle(0, 0, TexturePartie2.Width, TexturePartie2.Height), new Color(iR, iV, iB, iAlpha), MathHelper.ToRadians(fRotation), new Vector2(TexturePartie2.Width / 2, TexturePartie2.Height / 2), 1, SpriteEffects.None, 0);

                }
                else if (iType == 3)
                {
                    // The top layer is raised 40 pixels and steps 128 pixels per frame. With
                    // FrameWidth 256 that is FrameWidth / 2, so frame 3 starts at x 384.
                    spriteBatch.Draw(TexturePartie3, new Vector2(Xplace, Yplace - 40), new Rectangle(FrameWidth / 2 * iCurrentFrame, 0, 128, 128), cTinting, MathHelper.ToRadians(-fRotation * 2), new Vector2(TexturePartie3.Width / iFrameCount / 2, TexturePartie3.Height / 2), 1, SpriteEffects.None, 0);
                    // Below 1001 life the body swaps to TexturePartie2, using the same frame
                    // cells.
                    if (iLife <= 1000)
                    {
                        spriteBatch.Draw(TexturePartie2, new Vector2(Xplace, Yplace), new Rectangle(FrameWidth * iCurrentFrame, 0, FrameWidth, FrameHeight), new Color(iR, iV, iB, iAlpha), MathHelper.ToRadians(0), new Vector2(TexturePartie2.Width / iFrameCount / 2, TexturePartie2.Height / 2), 1, SpriteEffects.None, 0);
                    }
                    else
                    {
                        spriteBatch.Draw(TexturePartie1, new Vector2(Xplace, Yplace), new Rectangle(FrameWidth * iCurrentFrame, 0, FrameWidth, FrameHeight), new Color(iR, iV, iB, iAlpha), MathHelper.ToRadians(0), new Vector2(TexturePartie1.Width / iFrameCount / 2, TexturePartie1.Height / 2), 1, SpriteEffects.None, 0);
                    }

                }
                else if (iType == 4)
                {
                    // Two overlay layers at a tenth of the alpha, offset by 90 and 45 degrees from
                    // the base rotation.
                    spriteBatch.Draw(TexturePartie1, new Vector2(Xplace, Yplace), new Rectangle(0, 0, TexturePartie1.Width, TexturePartie1.Height), new Color(iR, iV, iB, iAlpha), MathHelper.ToRadians(fRotation), new Vector2(TexturePartie1.Width / 2, TexturePartie1.Height / 2), 1, SpriteEffects.None, 0);
                    spriteBatch.Draw(TexturePartie2, new Vector2(Xplace, Yplace), new Rectangle(0, 0, TexturePartie2.Width, TexturePartie2.Height), new Color(iR, iV, iB, iAlpha / 10), MathHelper.ToRadians(fRotation + 90), new Vector2(TexturePartie2.Width / 2, TexturePartie2.Height / 2), 1, SpriteEffects.None, 0);
                    spriteBatch.Draw(TexturePartie3, new Vector2(Xplace, Yplace), new Rectangle(0, 0, TexturePartie3.Width, TexturePartie3.Height), new Color(iR, iV, iB, iAlpha / 10), MathHelper.ToRadians(fRotation + 45), new Vector2(TexturePartie3.Width / 2, TexturePartie3.Height / 2), 1, SpriteEffects.None, 0);
                }
                //Kraken
                else if (iType == 5)
                {
                    // Each cell is a sixth of the sheet, matching the FrameWidth set by SetType
                    // for type 5.
                    spriteBatch.Draw(TexturePartie1, new Vector2(Xplace, Yplace), new Rectangle(FrameWidth * iCurrentFrame, 0, TexturePartie1.Width / 6, TexturePartie1.Height), new Color(iR, iV, iB, iAlpha), MathHelper.ToRadians(fRotation), new Vector2(TexturePartie1.Width / 6 / 2, TexturePartie1.Height / 2), 1, SpriteEffects.None, 0);
                }
            }
        }

        /// <summary>
        /// Paints each layer again in opaque black, shifted by OmbreDecalage right and down, with
        /// the same rotations and frames as the tinted draw. Called before Draw(spriteBatch) in the
        /// same batch, these copies lie underneath. The X argument does not affect the result.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, int X)
        {
            if (bActive == true)
            {
                if (iType == 1 || iType == 7)
                {
                    // The alpha stays at 255, so during the dying fade only the shrinking offset
                    // changes these copies.
                    spriteBatch.Draw(TexturePartie3, new Vector2(Xplace + OmbreDecalage, Yplace + Canon2YMove + OmbreDecalage), new Rectangle(0, 0, TexturePartie3.Width, TexturePartie3.Height), new Color(0, 0, 0, 255), MathHelper.ToRadians(fRotation), new Vector2(TexturePartie3.Width / 2, TexturePartie3.Height / 2), 1, SpriteEffects.None, 0);
                    spriteBatch.Draw(TexturePartie2, new Vector2(Xplace + OmbreDecalage, Yplace + Canon1YMove + OmbreDecalage), new Rectangle(0, 0, TexturePartie2.Width, TexturePartie2.Height), new Color(0, 0, 0, 255), MathHelper.ToRadians(fRotation), new Vector2(TexturePartie2.Width / 2, TexturePartie2.Height / 2), 1, SpriteEffects.None, 0);
                    spriteBatch.Draw(TexturePartie1, new Vector2(Xplace + OmbreDecalage, Yplace + OmbreDecalage), GetSourceRect(), new Color(0, 0, 0, 255), MathHelper.ToRadians(fRotation), new Vector2(TexturePartie1.Width / 3 / 2, TexturePartie1.Height / 2), 1, SpriteEffects.None, 0);
                }

                else if (iType == 2)
                {
                    spriteBatch.Draw(TexturePartie1, new Vector2(Xplace + OmbreDecalage, Yplace + OmbreDecalage), new Rectangle(0, 0, TexturePartie1.Width, TexturePartie1.Height), new Color(0, 0, 0, 255), MathHelper.ToRadians(-fRotation * 2), new Vector2(TexturePartie1.Width / 2, TexturePartie1.Height / 2), 1, SpriteEffects.None, 0);
                    spriteBatch.Draw(TexturePartie2, new Vector2(Xplace + OmbreDecalage, Yplace + OmbreDecalage), new Rectangle(0, 0, TexturePartie2.Width, TexturePartie2.Height), new Color(0, 0, 0, 255), MathHelper.ToRadians(fRotation), new Vector2(TexturePartie2.Width / 2, TexturePartie2.Height / 2), 1, SpriteEffects.None, 0);
                    spriteBatch.Draw(TexturePartie3, new Vector2(Xplace + OmbreDecalage, Yplace + OmbreDecalage), new Rectangle(0, 0, TexturePartie3.Width, TexturePartie3.Height), new Color(0, 0, 0, 255), MathHelper.ToRadians(0), new Vector2(TexturePartie3.Width / 2, TexturePartie3.Height / 2), 1, SpriteEffects.None, 0);


                }
                else if (iType == 3)
                {
                    spriteBatch.Draw(TexturePartie3, new Vector2(Xplace + OmbreDecalage, Yplace + OmbreDecalage - 40), new Rectangle(FrameWidth / 2 * iCurrentFrame, 0, 128, 128), new Color(0, 0, 0, 255), MathHelper.ToRadians(-(fRotation * 2)), new Vector2(TexturePartie3.Width / iFrameCount / 2, TexturePartie3.Height / 2), 1, SpriteEffects.None, 0);
                    if (iLife <= 1000)
                    {
                        spriteBatch.Draw(TexturePartie2, new Vector2(Xplace + OmbreDecalage, Yplace + OmbreDecalage), new Rectangle(FrameWidth * iCurrentFrame, 0, FrameWidth, FrameHeight), new Color(0, 0, 0, 255), MathHelper.ToRadians(0), new Vector2(TexturePartie2.Width / iFrameCount / 2, TexturePartie2.Height / 2), 1, SpriteEffects.None, 0);
                    }
                    else
                    {
                        spriteBatch.Draw(TexturePartie1, new Vector2(Xplace + OmbreDecalage, Yplace + OmbreDecalage), new Rectangle(FrameWidth * iCurrentFrame, 0, FrameWidth, FrameHeight), new Color(0, 0, 0, 255), MathHelper.ToRadians(0), new Vector2(TexturePartie1.Width / iFrameCount / 2, TexturePartie1.Height / 2), 1, SpriteEffects.None, 0);
                    }
                }
                else if (iType == 4)
                {
                    spriteBatch.Draw(TexturePartie1, new Vector2(Xplace + OmbreDecalage, Yplace + OmbreDecalage), new Rectangle(0, 0, TexturePartie1.Width, TexturePartie1.Height), new Color(0, 0, 0, 255), MathHelper.ToRadians(fRotation), new Vector2(TexturePartie1.Width / 2, TexturePartie1.Height / 2), 1, SpriteEffects.None, 0);
                    spriteBatch.Draw(TexturePartie2, new Vector2(Xplace + OmbreDecalage, Yplace + OmbreDecalage), new Rectangle(0, 0, TexturePartie2.Width, TexturePartie2.Height), new Color(0, 0, 0, 255), MathHelper.ToRadians(fRotation), new Vector2(TexturePartie2.Width / 2, TexturePartie2.Height / 2), 1, SpriteEffects.None, 0);
                    spriteBatch.Draw(TexturePartie3, new Vector2(Xplace + OmbreDecalage, Yplace + OmbreDecalage), new Rectangle(0, 0, TexturePartie3.Width, TexturePartie3.Height), new Color(0, 0, 0, 255), MathHelper.ToRadians(fRotation), new Vector2(TexturePartie3.Width / 2, TexturePartie3.Height / 2), 1, SpriteEffects.None, 0);
                }
                //Kraken
                else if (iType == 5)
                {
                    spriteBatch.Draw(TexturePartie1, new Vector2(Xplace + OmbreDecalage, Yplace + OmbreDecalage), new Rectangle(FrameWidth * iCurrentFrame, 0, TexturePartie1.Width / 6, TexturePartie1.Height), new Color(0, 0, 0, 255), MathHelper.ToRadians(fRotation), new Vector2(TexturePartie1.Width / 6 / 2, TexturePartie1.Height / 2), 1, SpriteEffects.None, 0);
                }
            }
        }

        /// <summary>
        /// Order matters within an update. Timers and the draw position are refreshed first, shot
        /// flags are cleared and then raised per type, the boss moves, and firing and the bounds
        /// resets use positions from before the move. Inactive bosses are skipped entirely.
        /// </summary>
        public void Update(GameTime gameTime, GameManager gameManager, SoundManager soundManager)
        {
            if (bActive == true)
            {

                // Grows per update, not per second, so its sweep speed follows the update rate.
                AngleALaCon += 0.2f;
                float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
                fBulletDelayTimer1 += elapsed;
                fBulletDelayTimer2 += elapsed;

                GoOutDelayTImer += elapsed;

                fAnimationTimer += elapsed;
                // Taken before this update's movement, so Xplace and Yplace trail iX and iY by one
                // update.
                Xplace = iX + iZ;
                Yplace = iY;

                // Cleared here so a flag is true only on updates where the type's rule below
                // raises it again.
                bFire1 = false;
                bFire2 = false;

                // Recoil recovery: each offset moves 1 toward 0 per update, so a -20 kick is gone
                // after 20 updates.
                if (Canon1YMove > 0)
                {
                    Canon1YMove -= 1;
                }
                else if (Canon1YMove < 0)
                {
                    Canon1YMove += 1;
                }

                if (Canon2YMove > 0)
                {
                    Canon2YMove -= 1;
                }
                else if (Canon2YMove < 0)
                {
                    Canon2YMove += 1;
                }
                // With 3 frames: 0 to 1 to 2, then the step to 3 is wrapped to 0 in the same
                // update, so only frames 0, 1 and 2 are ever drawn.
                if (bAnimating == true)
                {
                    if (iType == 5)
                    {
                        if (fAnimationTimer > 0.2)
                        {
                            if (iCurrentFrame < iFrameCount)
                            {
                                iCurrentFrame++;
                                fAnimationTimer = 0;
                            }
                            if (iCurrentFrame == iFrameCount)
                            {
                                iCurrentFrame = 0;
                                fAnimationTimer = 0;
                            }
                        }
                    }
                    else
                    {
                        if (fAnimationTimer > 0.05)
                        {
                            if (iCurrentFrame < iFrameCount)
                            {
                                iCurrentFrame++;
                                fAnimationTimer = 0;
                            }
                            if (iCurrentFrame == iFrameCount)
                            {
                                iCurrentFrame = 0;
                                fAnimationTimer = 0;
                            }
                        }
                    }

                }

                // Fade-out: the black copy's offset shrinks and the colors dim each update. Reset
                // runs when the offset reaches exactly 0.
                if (bDying == true)
                {
                    OmbreDecalage -= 1;
                    iR -= 1;
                    iV -= 1;
                    iB -= 1;
                    iAlpha -= 10;
                    if (OmbreDecalage == 0)
                    {
                        Reset();
                    }
                }
                // 4 degrees per update lands exactly on 360, so the equality test is reached and
                // the angle restarts at 0.
                if (bRotating == true)
                {
                    fRotation += 4;
                    if (fRotation == 360)
                    {
                        fRotation = 0;
                    }
                }

                // The red tint lasts one update per GetDamage call, because the flag is cleared
                // when it is applied.
                if (bMorfle == true)
                {
                    this.Tint = Color.Red;
                    bMorfle = false;
                }
                else
                {
                    this.Tint = Color.White;
                }

                // Each cannon fires every 2 s. With the second timer starting one second ahead,
                // volleys alternate: the second cannon near 1, 3 and 5 s, the first near 2, 4 and
                // 6 s.
                if (iType == 1 || iType == 7)
                {
                    if (fBulletDelayTimer1 >= 2f)
                    {
                        bFire1 = true;

                        fBulletDelayTimer1 = 0f;
                        // Kicks the cannon layer up 20 pixels; the recoil code above brings it
                        // back.
                        Canon1YMove -= 20;
                    }

                    if (fBulletDelayTimer2 >= 2f)
                    {
                        bFire2 = true;
                        fBulletDelayTimer2 = 0f;
                        Canon2YMove -= 20;
                    }

                }
                else if (iType == 2)
                {
                    // Type 2's four-way green burst is tied to the rotation angle rather than to a
                    // timer.
                    if (fRotation == 90 || fRotation == 180 || fRotation == 270 || fRotation == 0)
                    {
                        bFire1 = true;
                    }
                    else
                    {
                        bFire1 = false;
                    }
                    // Harder settings halve the pink interval. If updates come every 1/60 s, the
                    // 0.025 s threshold is met on every second update.
                    if (gameManager.DifficultyLevel >= 2 || gameManager.World > 2)
                    {
                        if (fBulletDelayTimer1 >= 0.025f)
                        {
                            bFire2 = true;

                            fBulletDelayTimer1 = 0f;

                        }
                    }
                    else
                    {
                        if (fBulletDelayTimer1 >= 0.05f)
                        {
                            bFire2 = true;

                            fBulletDelayTimer1 = 0f;

                        }
                    }
                }


                else if (iType == 3)
                {
                    // Type 3: IsFiring1 every 2 s for the green shots and spawns, and IsFiring2
                    // every 2.5 s for the lasers.
                    if (fBulletDelayTimer1 >= 2f)
                    {
                        bFire1 = true;
                        fBulletDelayTimer1 = 0;
                    }
                    if (fBulletDelayTimer2 >= 2.5f)
                    {
                        bFire2 = true;
                        fBulletDelayTimer2 = 0;
                    }
                }
                else if (iType == 4)
                {
                    // The flag is raised whenever the timer is at least 0.1, but the timer resets
                    // only at 0.2. So every update between 0.1 s and the reset fires: at 1/60 s
                    // updates, about 7 shots per 0.2 s cycle.
                    if (fBulletDelayTimer1 >= 0.1f)
                    {
                        bFire1 = true;
                        if (fBulletDelayTimer1 >= 0.2f)
                        {
                            fBulletDelayTimer1 = 0f;

                        }

                    }

                }
                else if (iType == 5)
                {
                    if (fBulletDelayTimer1 >= 0.1f)
                    {
                        bFire1 = true;
                        if (fBulletDelayTimer1 >= 0.2f)
                        {
                            fBulletDelayTimer1 = 0f;

                        }

                    }
                }

                // Descends 2 pixels per update until iY reaches 240. From the starting -256 that
                // takes 248 updates.
                if (iTrajectoire == 1)//Les miniboss descendent
                {
                    if (iY < GameHeight / 3)
                    {
                        iY += 2;
                    }
                    else
                    {
                        // Types 4 and 5 stay at the stop height for as long as they live.
                        if (iType == 4 || iType == 5)
                        {

                        }
                        else
                        {
                            // Other types resume a 1-pixel drift down after 10 s since Generate,
                            // until the iY > 1024 check below resets them.
                            if (GoOutDelayTImer > 10)
                            {
                                iY += 1;
                            }
                        }
                    }
                }
                // Only reached if iTrajectoire has been set to 2 elsewhere, since every SetType
                // branch sets 1.
                if (iTrajectoire == 2)//Les miniboss descendent en diagonale
                {
                    if (iY < GameHeight / 2)
                    {
                        iY += 1;
                        iX += 1;
                    }
                    else
                    {
                        iY -= 1;
                    }
                }

                // Shots happen only while the draw position is inside x 0..1280 and y 0..720, so a
                // boss still descending from -256 holds its fire.
                if (Yplace <= 720 && Yplace >= 0 && Xplace >= 0 && Xplace <= 1280)
                {
                    MiniBossesFiring(gameManager, soundManager, gameTime);
                }
                // Out-of-area resets. The limits sit beyond the firing area, so a boss at
                // Generate's -256 is not reset before it descends.
                if (iY > 1024)
                {
                    Reset();
                }

                if (iY < -512)
                {
                    Reset();
                }
                if (Xplace < -512)
                {
                    Reset();
                }
                if (Xplace > 1792)
                {
                    Reset();
                }
            }
        }

        
    }
}

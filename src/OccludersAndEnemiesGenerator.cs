/*
 * Pooled game object that can serve as a scrolling background tile, a shooting enemy, a moving
 * blocker or a coloured puzzle block, in either vertical or side-scrolling mode. Generate or
 * GenerateBigRouages first places it just off screen as an active tile and clears per-spawn state.
 * SetType then turns it into a numbered kind by setting its life, XP reward, frame layout, spin,
 * trajectory number and bullet pattern; the enemy half of Update only runs once IsEnemy is set,
 * which SetType does not do. Each Update copies the logical position into the drawn position,
 * moves the object along its trajectory, raises IsFiring for one update when a bullet timer
 * elapses, and calls Reset once the object leaves an enlarged screen area. The one-argument Draw
 * renders the sprite and the two-argument Draw renders an offset translucent shadow.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace Overdriven
{
    /// <summary>
    /// One instance is reused across many spawns. Reset returns it to an inactive tile with no
    /// texture, so Generate must run again before SetType, because many type branches read
    /// texture.Width and texture.Height.
    /// </summary>
    public class OccludersAndEnemiesGenerator
    {
        /// <summary>
        /// Colour used for tiles, puzzle blocks and plain enemies. Update rewrites it on every
        /// active update for tiles and for non-puzzle enemies: red for one update after a hit,
        /// otherwise dark grey or white. Only puzzle types keep the colour SetType gives them.
        /// </summary>
        private Color cTinting;

        /// <summary>
        /// Base colour for type 100's drawing. Generate sets it to orange, and ChoseEnemyColor
        /// replaces it with blue, red or green.
        /// </summary>
        private Color cChosenColor;

        /// <summary>
        /// One static generator shared by all instances. It supplies the random spawn heights of
        /// types 47 and 48, the starting spin of rotating types, and Centieme.
        /// </summary>
        private static Random rndGen = new Random();

        /// <summary>
        /// Kind number that SetType branches on and that Update and Draw test for special cases.
        /// After Generate or Reset it is 0, a plain tile. The initializer value 1 only holds before
        /// the first Generate.
        /// </summary>
        private int iType = 1;
        /// <summary>
        /// When true, Update swings MenuBarAlpha up and down and Draw adds MenuBarAlpha / 1100 to
        /// the sprite scale, giving a pulse. Generate clears it, but SetType only ever sets it, so
        /// Generate has to run before SetType to drop a previous pulse.
        /// </summary>
        public bool IsScaleChanging;
        /// <summary>
        /// Pulse counter for IsScaleChanging. It moves in steps of 10 between 20 and 260, so the
        /// added scale runs from about 0.018 to about 0.236.
        /// </summary>
        private int MenuBarAlpha = 20;
        /// <summary>
        /// Step applied to MenuBarAlpha each update: +10 while rising and -10 while falling.
        /// </summary>
        private int iMenuBarSens = 1;

        /// <summary>
        /// Hit points. GetDamage subtracts without a floor, and type 57 picks its animation frame
        /// from this value.
        /// </summary>
        private int iLife = 100;
        /// <summary>
        /// Number of frames laid side by side on the sheet. The timed animation in Update shows
        /// frames 0 to iFrameCount - 1.
        /// </summary>
        private int iFrameCount = 1;
        /// <summary>
        /// Orbit radius in pixels for trajectories 16 to 19. It starts at 700 and shrinks by 10 per
        /// update down to 150 or 240. Bullet type 15 fires only once it is at most 240.
        /// </summary>
        private int DeltaR = 700;

        /// <summary>
        /// While false, Update only advances the two bullet clocks. Generate sets it and Reset
        /// clears it.
        /// </summary>
        private bool bActive = false;
        /// <summary>
        /// Hit flag set by GetDamage and consumed by Update. Update paints the object red for that
        /// single update and then clears the flag.
        /// </summary>
        private bool bMorfle = false;
        /// <summary>
        /// Enables frame stepping in the enemy branch of Update. Type 57 picks its frame from iLife
        /// instead of from time.
        /// </summary>
        private bool bAnimating = false;
        /// <summary>
        /// Selects the tile path. Update scrolls the object at iSpeed with a grey or red tint, and
        /// Draw uses the plain tinted style and draws no shadow.
        /// </summary>
        private bool bTile = false;
        /// <summary>
        /// Gates the whole enemy branch of Update: animation, aiming, tint, firing and movement.
        /// SetType never sets it to true.
        /// </summary>
        private bool bEnemy = false;
        /// <summary>
        /// True only for the update in which a bullet timer elapsed. The enemy branch clears it at
        /// its start, so callers must read IsFiring between two Update calls.
        /// </summary>
        private bool bFire = false;
        /// <summary>
        /// Adds 2 degrees of spin per update in Update. SetType also uses it to give the object a
        /// random whole-degree starting rotation.
        /// </summary>
        private bool bRotating = false;
        private bool bDestroyable = false;
        /// <summary>
        /// When true, Update turns spotlightAngle toward the point passed to Update. Draw then
        /// rotates the sprite by that angle instead of by fRotation, and trajectories 24 and 25
        /// move along it.
        /// </summary>
        public bool IsFocusing = false;
        /// <summary>
        /// Set by SetType for the heavy blocker and puzzle kinds; this class only stores it and
        /// exposes it through IsOccluder.
        /// </summary>
        private bool bOccluder = false;

        /// <summary>
        /// Switches between vertical scrolling, where objects enter at the top and travel down, and
        /// side scrolling, where they enter at the right and travel left. It changes the spawn
        /// points in Generate and Reset, the axis that iZ is added to, and every trajectory in
        /// Update.
        /// </summary>
        public bool SideScroll = false;
        public bool IsASpecOccluder = false;
        /// <summary>
        /// Marks the coloured blocks 301 to 304. They keep their SetType tint, are drawn at fScale,
        /// and have boxes scaled by the whole-number part of fScale.
        /// </summary>
        public bool IsPuzzle;
        /// <summary>
        /// When true, Update shrinks the object through Depop on each update and resets it once
        /// fScale reaches 0. From a scale of 1 that takes about 50 updates.
        /// </summary>
        public bool IsImmune;

        /// <summary>
        /// Like SlotId below, it is cleared to 0 by Generate, GenerateBigRouages and Reset and is
        /// otherwise only stored for callers.
        /// </summary>
        public int EnemyTimerID;
        public int SlotId;

        /// <summary>
        /// Spin in degrees; Draw converts it with ToRadians. In side mode Update forces it to 90 on
        /// every active update.
        /// </summary>
        private float fRotation = 0.0f;
        /// <summary>
        /// Seconds since the last reset, advanced by every Update even while inactive. Bullet types
        /// 2, 3 and 4 use it, and so does the blink cycle of types 62 and 63.
        /// </summary>
        private float fBulletDelayTimer = 0.0f;
        /// <summary>
        /// Millisecond clock used by the per-difficulty cadence tables. For bullet type 4 it also
        /// drives the 2000 ms helix cycle.
        /// </summary>
        private float fBulletDelayTimer2 = 0.0f;
        /// <summary>
        /// Shot angle handed to callers through BulletAngle. Bullet types 3 and 4 add 0.5 on each
        /// shot, so successive shots turn.
        /// </summary>
        private float fBulletAngle = 0.0f;
        /// <summary>
        /// Phase for the curved and orbiting trajectories. Trajectory 6 adds 0.01 per update, 16
        /// and 17 step by 0.04, 18 and 19 by 0.02, and 20 by 1.5.
        /// </summary>
        private float fAngle = 0.0f;
        public float ImmuneDelayTimer = 0.5f;
        public float ImmuneTimer;
        /// <summary>
        /// Draw scale for puzzle blocks and for the plain shadow case. Depop lowers it by 0.02 per
        /// call, and SetType and Reset restore it to 1.
        /// </summary>
        public float fScale = 1f;
        /// <summary>
        /// Seconds since the last frame step. Update advances the frame once this exceeds 0.1,
        /// which is roughly ten frames per second.
        /// </summary>
        private float fAnimationTimer = 0.01f;

        /// <summary>
        /// Set to 1 to 4 by puzzle types 301 to 304 (blue, red, green, yellow). SetType does not
        /// clear it for other types.
        /// </summary>
        public int PuzzleColor;

        /// <summary>
        /// Laser cycle clock for bullet type 2. Firing runs between 2 and 2.5 seconds, then the
        /// clock restarts at 0. It only advances while the object is on screen.
        /// </summary>
        private float fLazerTimer = 0.0f;

        /// <summary>
        /// Lateral offset used when the drawn position is computed. It is added to iX in vertical
        /// mode and to iY in side mode, so the logical path is unchanged while the drawn position
        /// shifts.
        /// </summary>
        private int iZ;
        /// <summary>
        /// Progress along the back-and-forth run of types 60 and 61 in vertical mode. It stays
        /// between 0 and 128 for type 60 and between 0 and -128 for type 61.
        /// </summary>
        public int MovingInitX;
        /// <summary>
        /// Side-mode counterpart of MovingInitX. No method in this class resets it.
        /// </summary>
        public int MovingInitY;
        /// <summary>
        /// Logical x position. Reset reads this property to place the object at X + 64.
        /// </summary>
        public int X
        {
            get { return iX; }
            set { iX = value; }
        }
        /// <summary>
        /// Exposes the drawn centre Xplace. Update recomputes Xplace from iX and iZ at the start of
        /// each active update, so writes here are overwritten, except for types 62 and 63.
        /// </summary>
        public int MovingX
        {
            get { return Xplace; }
            set { Xplace = value; }
        }
        public int Y
        {
            get { return iY; }
            set { iY = value; }
        }
        public int MovingY
        {
            get { return Yplace; }
            set { Yplace = value; }
        }
        public int Z
        {
            get { return iZ; }
            set { iZ = value; }
        }
        public bool IsTile
        {
            get { return bTile; }
            set { bTile = value; }
        }
        public bool IsRotating
        {
            get { return bRotating; }
            set { bRotating = value; }
        }
        /// <summary>
        /// Bullet pattern read by Update's firing block. Values 0 and anything above 15 match no
        /// branch and never fire.
        /// </summary>
        public int BulletsType
        {
            get { return iBulletsType; }
            set { iBulletsType = value; }
        }
        /// <summary>
        /// Pixels per update for most trajectories. Generate, SetType and Reset never assign it, so
        /// with the default 0 those trajectories do not move the object.
        /// </summary>
        public int Speed
        {
            get { return iSpeed; }
            set { iSpeed = value; }
        }
        public int ChosenPlayer
        {
            get { return iChosenPlayer; }
            set { iChosenPlayer = value; }
        }
        public int Life
        {
            get { return iLife; }
            set { iLife = value; }
        }

        public bool IsOccluder
        {
            get { return bOccluder; }
            set { bOccluder = value; }
        }

        public bool IsActive
        {
            get { return bActive; }
            set { bActive = value; }
        }

        public bool IsMorfling
        {
            get { return bMorfle; }
            set { bMorfle = value; }
        }

        public bool IsDestroyable
        {
            get { return bDestroyable; }
            set { bDestroyable = value; }
        }

        public float BulletAngle { get { return fBulletAngle; } set { fBulletAngle = value; } }

        /// <summary>
        /// Lowers iLife by iDamage with no floor and flags a hit, which Update turns into a
        /// one-update red tint. Nothing in this class deactivates the object when iLife reaches
        /// zero, and a negative iDamage raises iLife.
        /// </summary>
        public void GetDamage(int iDamage)
        {
            iLife = iLife - iDamage;
            bMorfle = true;
        }

        public int DestX
        {
            get { return iDestX; }
            set { iDestX = value; }
        }

        /// <summary>
        /// Movement pattern number read by Update. SetType assigns it for most types. Trajectories
        /// 6, 7 and 16 to 20 switch themselves to 1, straight travel, once TourCounter reaches 2.
        /// </summary>
        public int Trajectoire
        {
            get { return iTrajectoire; }
            set { iTrajectoire = value; }
        }

        public int DestY
        {
            get { return iDestY; }
            set { iDestY = value; }
        }

        /// <summary>
        /// Size boost in hundredths for the glow-drawn types. Generate draws 1 to 49, so Draw
        /// enlarges those sprites by 1.01 to 1.49 times; Reset sets 1.
        /// </summary>
        private int Centieme = 1;

        /// <summary>
        /// Facing angle in radians for focusing enemies and for trajectories 24 and 25. Generate
        /// and Reset do not set it, so a reused object starts from its previous facing. The initial
        /// 90 is brought into -π..π by the first TurnToFace.
        /// </summary>
        public float spotlightAngle = 90f;

        public int Type
        {
            get { return iType; }
            set { iType = value; }
        }

        /// <summary>
        /// Alpha of type 100's white overlay. It swings between 20 and 260 in steps of 10 on
        /// updates in which the object was not hit.
        /// </summary>
        private int MuzikAlpha = 20;

        /// <summary>
        /// Experience reward, assigned per type by SetType and set to 0 by Generate and Reset.
        /// </summary>
        public int GivenXp;

        /// <summary>
        /// Returns currentAngle turned toward faceThis by at most turnSpeed radians. Atan2 gives
        /// the target angle, WrapAngle picks the shorter way round, and the clamp limits the step.
        /// For example, from angle 0 with the target straight below (dx 0, dy 10), the target is
        /// π/2 ≈ 1.571. The step is clamped to 1, so the call returns 1.0, and the next call
        /// completes the turn to 1.571.
        /// </summary>
        private static float TurnToFace(Vector2 position, Vector2 faceThis, float currentAngle, float turnSpeed)
        {

            float x = faceThis.X - position.X;
            float y = faceThis.Y - position.Y;

            float targetAngle = (float)Math.Atan2(y, x);
            // Wrapping the difference makes the turn take the short way round. Going from 3 to -3
            // gives a raw difference of -6, which wraps to about +0.283.
            float deltaRotation = WrapAngle(targetAngle - currentAngle);
            deltaRotation = MathHelper.Clamp(deltaRotation, -turnSpeed, turnSpeed);

            // Wrapping the result keeps repeated turning within -π..π.
            return WrapAngle(currentAngle + deltaRotation);
        }
        /// <summary>
        /// Adds or subtracts whole turns until the angle lies between -π and π. For example, 4
        /// becomes 4 - 2π ≈ -2.283. The loops also handle values several turns out, such as an
        /// angle near 90, which needs fourteen subtractions to reach about 2.04.
        /// </summary>
        private static float WrapAngle(float radians)
        {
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
        /// Configures this object as kind i. Each branch tests a different number, so at most one
        /// runs; an unlisted number keeps only the cleared values at the top and the shared tail.
        /// SetType leaves bEnemy, iSpeed and spotlightAngle alone. It changes bTile only for types
        /// 209 and 210, and it never clears IsScaleChanging.
        /// </summary>
        public void SetType(int i)
        {
            // Puzzle state, immunity and any Depop shrink left from the previous use are cleared
            // first. The puzzle branches below set IsPuzzle again.
            IsPuzzle = false;
            IsImmune = false;
            fScale = 1;

            iType = i;

            // Type -2 is a full-texture single-frame enemy. Trajectory 24 moves it along its
            // facing, which turns toward the input point, and bullet type 3 fires once per second
            // at a turning angle.
            if (iType == -2)
            {
                GivenXp = 20;

                iCurrentFrame = 0;
                iLife = 90;
                iFrameCount = 1;

                // Reading the texture here requires Generate to have stored one, because Reset
                // leaves texture null. Single-frame kinds take the whole image as their frame.
                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 24;

                iBulletsType = 3;
                IsFocusing = true;

                IsOccluder = false;
            }

            // Type -1 has the same body as type -2 but uses bullet type 1. The firing code gives
            // type -1 a 2100 ms interval at every difficulty above 1.
            if (iType == -1)
            {
                GivenXp = 10;

                iCurrentFrame = 0;
                iLife = 90;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 24;

                iBulletsType = 1;
                IsFocusing = true;

                IsOccluder = false;
            }

            // Type 1 is a two-frame 64-pixel sprite that spins and pulses in size. It curves right
            // on trajectory 6 and fires at the bullet type 1 cadence.
            if (iType == 1)
            {
                GivenXp = 20;

                iCurrentFrame = 0;
                iLife = 50;
                iFrameCount = 2;

                iFrameWidth = 64;
                iFrameHeight = 64;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;
                bRotating = true;

                iTrajectoire = 6;

                iBulletsType = 1;
                IsFocusing = false;

                IsOccluder = false;
                IsScaleChanging = true;
            }

            // Type 2 mirrors type 1 and curves left on trajectory 7.
            if (iType == 2)
            {
                GivenXp = 20;

                iCurrentFrame = 0;
                iLife = 50;
                iFrameCount = 2;

                iFrameWidth = 64;
                iFrameHeight = 64;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;
                bRotating = true;

                iTrajectoire = 7;

                iBulletsType = 1;
                IsFocusing = false;

                IsOccluder = false;
                IsScaleChanging = true;
            }

            // Type 3 is a four-frame spinning sprite on trajectory 6. It sets no bullet type, so
            // it keeps the 1 left by Generate.
            if (iType == 3)
            {
                GivenXp = 20;

                iCurrentFrame = 0;
                iLife = 50;
                iFrameCount = 4;

                iFrameWidth = 64;
                iFrameHeight = 64;

                SpriteSheetWidth = 256;

                bAnimating = true;
                bRotating = true;

                iTrajectoire = 6;

                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 4 is the trajectory 7 counterpart of type 3 and also keeps bullet type 1 from
            // Generate.
            if (iType == 4)
            {
                GivenXp = 20;

                iCurrentFrame = 0;
                iLife = 50;
                iFrameCount = 4;

                iFrameWidth = 64;
                iFrameHeight = 64;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;
                bRotating = true;

                iTrajectoire = 7;

                IsFocusing = false;

                IsOccluder = false;
            }



            // Type 5 enters from off the left edge at (-256, 256). Trajectory 2 takes it down and
            // right until iY reaches 360, after which it drifts right around that height, firing
            // laser bursts (bullet type 2).
            if (iType == 5)
            {
                GivenXp = 30;

                iCurrentFrame = 0;
                iLife = 50;
                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = false;

                iX = -256;
                iY = 256;

                iTrajectoire = 2;

                iBulletsType = 2;
                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 6 is the right-edge counterpart of type 5, entering at (1536, 256) and drifting
            // left on trajectory 3.
            if (iType == 6)
            {
                GivenXp = 30;

                iCurrentFrame = 0;
                iLife = 50;
                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = false;

                iX = 1536;
                iY = 256;

                iTrajectoire = 3;

                iBulletsType = 2;
                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 7 is tougher, with 250 life. It descends at iSpeed while drifting one pixel
            // left per update (trajectory 4), turns toward the input point, and fires turning
            // shots every second.
            if (iType == 7)
            {
                GivenXp = 140;

                iCurrentFrame = 0;
                iLife = 250;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 4;

                iBulletsType = 3;
                IsFocusing = true;

                IsOccluder = false;
            }

            // Type 8 is the trajectory 5 counterpart of type 7, drifting right instead of left.
            if (iType == 8)
            {
                GivenXp = 140;

                iCurrentFrame = 0;
                iLife = 250;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 5;

                iBulletsType = 3;
                IsFocusing = true;

                IsOccluder = false;
            }

            // Type 9 is an eight-frame spinner that starts above the screen at y -256 and moves
            // diagonally down-right on trajectory 28. It keeps bullet type 1 from Generate.
            if (iType == 9)
            {
                GivenXp = 50;

                iCurrentFrame = 0;
                iLife = 80;
                iFrameCount = 8;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;
                bRotating = true;

                iY = -256;

                iTrajectoire = 28;

                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 10 is the down-left counterpart of type 9, on trajectory 29.
            if (iType == 10)
            {
                GivenXp = 50;

                iCurrentFrame = 0;
                iLife = 80;
                iFrameCount = 8;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;
                bRotating = true;

                iY = -256;

                iTrajectoire = 29;

                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 11 drifts down-left on trajectory 4 with bullet type 5, which waits 3000 ms
            // between shots at difficulty 1, 2500 ms at difficulty 2 and 2000 ms at difficulties 3
            // and 4.
            if (iType == 11)
            {
                GivenXp = 50;

                iCurrentFrame = 0;
                iLife = 100;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 4;

                iBulletsType = 5;

                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 12 drifts down-right on trajectory 5 and is otherwise like type 11.
            if (iType == 12)
            {
                GivenXp = 50;

                iCurrentFrame = 0;
                iLife = 100;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 5;

                iBulletsType = 5;

                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 13 is a 66×50 sprite that faces the input point while curving right on
            // trajectory 6. Its bullet type 6 waits 1500 ms at difficulties 1 and 2 and 1200 ms at
            // difficulties 3 and 4.
            if (iType == 13)
            {
                GivenXp = 50;

                iCurrentFrame = 0;
                iLife = 100;
                iFrameCount = 1;

                iFrameWidth = 66;
                iFrameHeight = 50;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                IsFocusing = true;

                IsOccluder = false;

                iTrajectoire = 6;

                iBulletsType = 6;
            }

            // Type 14 is the curving-left counterpart of type 13.
            if (iType == 14)
            {
                GivenXp = 50;

                iCurrentFrame = 0;
                iLife = 100;
                iFrameCount = 1;

                iFrameWidth = 66;
                iFrameHeight = 50;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                IsFocusing = true;

                IsOccluder = false;

                iTrajectoire = 7;

                iBulletsType = 6;
            }

            // Type 15 is a spinning 64-pixel enemy on trajectory 6 with bullet type 6. Its random
            // starting spin comes from the tail of SetType.
            if (iType == 15)
            {
                GivenXp = 100;

                iCurrentFrame = 0;
                iLife = 100;
                iFrameCount = 1;

                iFrameWidth = 64;
                iFrameHeight = 64;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = true;

                IsFocusing = false;

                IsOccluder = false;

                iTrajectoire = 6;

                iBulletsType = 6;
            }

            // Type 16 is the trajectory 7 counterpart of type 15.
            if (iType == 16)
            {
                GivenXp = 100;

                iCurrentFrame = 0;
                iLife = 100;
                iFrameCount = 1;

                iFrameWidth = 64;
                iFrameHeight = 64;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = true;

                IsFocusing = false;

                IsOccluder = false;

                iTrajectoire = 7;

                iBulletsType = 6;
            }

            // Type 17 is a 500-life spinner that spirals in toward (640, 300) counter-clockwise on
            // trajectory 16. Its bullet type 0 never fires.
            if (iType == 17)
            {
                GivenXp = 100;

                iCurrentFrame = 0;
                iLife = 500;
                iFrameCount = 1;

                iFrameWidth = 64;
                iFrameHeight = 64;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = true;

                IsFocusing = false;

                IsOccluder = false;

                iTrajectoire = 16;

                iBulletsType = 0;
            }

            // Type 18 is the clockwise counterpart of type 17, on trajectory 17.
            if (iType == 18)
            {
                GivenXp = 100;

                iCurrentFrame = 0;
                iLife = 500;
                iFrameCount = 1;

                iFrameWidth = 64;
                iFrameHeight = 64;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = true;

                IsFocusing = false;

                IsOccluder = false;

                iTrajectoire = 17;

                iBulletsType = 0;
            }

            // Type 19 is a 500-life shooter entering at (-256, 128). On trajectory 2 it levels off
            // at y 180 instead of 360, and it fires bullet type 9 every 3000 to 2250 ms depending
            // on difficulty.
            if (iType == 19)
            {
                GivenXp = 150;

                iCurrentFrame = 0;
                iLife = 500;
                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = false;

                iX = -256;
                iY = 128;

                iTrajectoire = 2;

                iBulletsType = 9;
                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 20 is the right-side counterpart of type 19, entering at (1536, 128) and using
            // trajectory 3.
            if (iType == 20)
            {
                GivenXp = 150;

                iCurrentFrame = 0;
                iLife = 500;
                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = false;

                iX = 1536;
                iY = 128;

                iTrajectoire = 3;

                iBulletsType = 9;
                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 21 is a 128-pixel spinner that drops at triple speed to y 200 on trajectory 8,
            // stays there, and fires bullet type 6.
            if (iType == 21)
            {
                GivenXp = 100;

                iCurrentFrame = 0;
                iLife = 150;
                iFrameCount = 1;

                iFrameWidth = 128;
                iFrameHeight = 128;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = true;

                iTrajectoire = 8;

                iBulletsType = 6;
                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 22 is like type 21 but holds at y 400 (trajectory 9).
            if (iType == 22)
            {
                GivenXp = 100;

                iCurrentFrame = 0;
                iLife = 150;
                iFrameCount = 1;

                iFrameWidth = 128;
                iFrameHeight = 128;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = true;

                iTrajectoire = 9;

                iBulletsType = 6;
                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 23 is a 60×128 sprite with 400 life. It moves along its facing toward the input
            // point (trajectory 24) and fires laser bursts.
            if (iType == 23)
            {
                GivenXp = 200;

                iCurrentFrame = 0;
                iLife = 400;
                iFrameCount = 1;

                iFrameWidth = 60;
                iFrameHeight = 128;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 24;

                iBulletsType = 2;
                IsFocusing = true;

                IsOccluder = false;
            }

            // Type 24 has the same settings as type 23.
            if (iType == 24)
            {
                GivenXp = 200;

                iCurrentFrame = 0;
                iLife = 400;
                iFrameCount = 1;

                iFrameWidth = 60;
                iFrameHeight = 128;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 24;

                iBulletsType = 2;
                IsFocusing = true;

                IsOccluder = false;
            }

            // Type 25 is a weaker version of type 23, with 150 life, that gives 300 XP instead of
            // 200.
            if (iType == 25)
            {
                GivenXp = 300;

                iCurrentFrame = 0;
                iLife = 150;
                iFrameCount = 1;

                iFrameWidth = 60;
                iFrameHeight = 128;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 24;

                iBulletsType = 2;
                IsFocusing = true;

                IsOccluder = false;
            }

            // Type 26 has the same settings as type 25.
            if (iType == 26)
            {
                GivenXp = 300;

                iCurrentFrame = 0;
                iLife = 150;
                iFrameCount = 1;

                iFrameWidth = 60;
                iFrameHeight = 128;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 24;

                iBulletsType = 2;
                IsFocusing = true;

                IsOccluder = false;
            }

            // Type 27 is a 1000-life full-texture enemy on trajectory 6. That trajectory branch
            // spins it 30 degrees per update instead of 2.
            if (iType == 27)
            {
                GivenXp = 300;

                iCurrentFrame = 0;
                iLife = 1000;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = true;

                iTrajectoire = 6;

                iBulletsType = 6;
                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 28 is the trajectory 7 counterpart of type 27.
            if (iType == 28)
            {
                GivenXp = 300;

                iCurrentFrame = 0;
                iLife = 1000;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = true;

                iTrajectoire = 7;

                iBulletsType = 6;
                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 29 is a 96-pixel spinner drawn in the glow style with a size pulse, on
            // trajectory 6. Its bullet type 0 never fires.
            if (iType == 29)
            {
                GivenXp = 250;

                iCurrentFrame = 0;
                iLife = 150;
                iFrameCount = 1;

                iFrameWidth = 96;
                iFrameHeight = 96;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = true;

                iTrajectoire = 6;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = false;
                IsScaleChanging = true;
            }

            // Type 30 is the trajectory 7 counterpart of type 29.
            if (iType == 30)
            {
                GivenXp = 250;

                iCurrentFrame = 0;
                iLife = 150;
                iFrameCount = 1;

                iFrameWidth = 96;
                iFrameHeight = 96;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = true;

                iTrajectoire = 7;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = false;
                IsScaleChanging = true;
            }

            // Type 31 is a full-texture spinner with 200 life, drawn in the glow style with a size
            // pulse, on trajectory 6. It never fires.
            if (iType == 31)
            {
                GivenXp = 200;

                iCurrentFrame = 0;
                iLife = 200;
                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = true;

                iTrajectoire = 6;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = false;
                IsScaleChanging = true;
            }

            // Type 32 is the trajectory 7 counterpart of type 31.
            if (iType == 32)
            {
                GivenXp = 200;

                iCurrentFrame = 0;
                iLife = 200;
                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = true;

                iTrajectoire = 7;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = false;
                IsScaleChanging = true;
            }

            // Type 33 is a 106×132 blocker with 1000 life that descends straight on trajectory 1.
            // Update spins it at only 0.5 degrees per update.
            if (iType == 33)
            {
                GivenXp = 30;

                iCurrentFrame = 0;
                iLife = 1000;
                iFrameCount = 1;

                iFrameWidth = 106;
                iFrameHeight = 132;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = true;
            }

            // Type 34 is a 64×80 version of type 33 with the same slow spin.
            if (iType == 34)
            {
                GivenXp = 30;

                iCurrentFrame = 0;
                iLife = 1000;
                iFrameCount = 1;

                iFrameWidth = 64;
                iFrameHeight = 80;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = true;
            }

            // Type 35 is a four-frame aiming enemy that curves right on trajectory 6 and uses
            // bullet type 1.
            if (iType == 35)
            {
                GivenXp = 230;

                iCurrentFrame = 0;
                iLife = 200;
                iFrameCount = 4;

                iFrameWidth = 64;
                iFrameHeight = 64;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;
                bRotating = false;

                iTrajectoire = 6;

                iBulletsType = 1;

                IsFocusing = true;

                IsOccluder = false;
            }

            // Type 36 is the curving-left counterpart of type 35.
            if (iType == 36)
            {
                GivenXp = 230;

                iCurrentFrame = 0;
                iLife = 200;
                iFrameCount = 4;

                iFrameWidth = 64;
                iFrameHeight = 64;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;
                bRotating = false;

                iTrajectoire = 7;

                iBulletsType = 1;

                IsFocusing = true;

                IsOccluder = false;
            }

            // Type 37 splits the texture width into three frames. It moves along its facing
            // (trajectory 24) and uses bullet type 6.
            if (iType == 37)
            {
                GivenXp = 200;

                iCurrentFrame = 0;
                iLife = 200;
                iFrameCount = 3;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;
                bRotating = false;

                iTrajectoire = 24;

                iBulletsType = 6;
                IsFocusing = true;

                IsOccluder = false;
            }

            // Type 38 has the same settings as type 37.
            if (iType == 38)
            {
                GivenXp = 200;

                iCurrentFrame = 0;
                iLife = 200;
                iFrameCount = 3;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;
                bRotating = false;

                iTrajectoire = 24;

                iBulletsType = 6;
                IsFocusing = true;

                IsOccluder = false;
            }

            // Type 39 is a four-frame 128-pixel enemy that descends straight on trajectory 1 with
            // bullet type 1.
            if (iType == 39)
            {
                GivenXp = 200;

                iCurrentFrame = 0;
                iLife = 250;
                iFrameCount = 4;

                iFrameWidth = 128;
                iFrameHeight = 128;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 1;
                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 40 is type 39 with bullet type 13, which waits 2000 to 1500 ms between shots
            // depending on difficulty.
            if (iType == 40)
            {
                GivenXp = 200;

                iCurrentFrame = 0;
                iLife = 250;
                iFrameCount = 4;

                iFrameWidth = 128;
                iFrameHeight = 128;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 13;
                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 41 is a four-frame enemy drawn in the glow style, with a size pulse. It uses
            // trajectory 15, which doubles its descent speed while the last animation frame shows.
            if (iType == 41)
            {
                GivenXp = 250;

                iCurrentFrame = 0;
                iLife = 250;
                iFrameCount = 4;

                iFrameWidth = 128;
                iFrameHeight = 128;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;
                bRotating = false;

                iTrajectoire = 15;

                iBulletsType = 6;
                IsFocusing = false;

                IsOccluder = false;
                IsScaleChanging = true;
            }

            // Type 42 is type 41 without the size pulse.
            if (iType == 42)
            {
                GivenXp = 250;

                iCurrentFrame = 0;
                iLife = 250;
                iFrameCount = 4;

                iFrameWidth = 128;
                iFrameHeight = 128;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;
                bRotating = false;

                iTrajectoire = 15;

                iBulletsType = 6;
                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 43 is a 400-life aiming enemy that descends straight with bullet type 13.
            if (iType == 43)
            {
                GivenXp = 180;

                iCurrentFrame = 0;
                iLife = 400;
                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 13;
                IsFocusing = true;

                IsOccluder = false;
            }

            // Type 44 is a 200-life aiming enemy that descends straight with bullet type 1.
            if (iType == 44)
            {
                GivenXp = 180;

                iCurrentFrame = 0;
                iLife = 200;
                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 1;
                IsFocusing = true;

                IsOccluder = false;
            }

            // Type 45 is a fragile three-frame chaser with 20 life. It flies along its facing at
            // twice iSpeed (trajectory 25) and never fires.
            if (iType == 45)
            {
                GivenXp = 10;

                iCurrentFrame = 0;
                iLife = 20;
                iFrameCount = 3;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;
                bRotating = false;

                iTrajectoire = 25;

                IsFocusing = true;

                IsOccluder = false;

                iBulletsType = 0;
                IsScaleChanging = true;
            }

            // Type 46 is the single-frame version of type 45.
            if (iType == 46)
            {
                GivenXp = 10;

                iCurrentFrame = 0;
                iLife = 20;
                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 25;

                IsFocusing = true;

                IsOccluder = false;

                iBulletsType = 0;
                IsScaleChanging = true;
            }

            // Type 47 is a 65×32 crosser that enters off the left edge and flies right at double
            // speed on trajectory 12. It keeps bullet type 1 from Generate.
            if (iType == 47)
            {
                GivenXp = 180;

                iCurrentFrame = 0;
                iLife = 100;
                iFrameCount = 1;

                iFrameWidth = 65;
                iFrameHeight = 32;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iX = -256;
                // Random height from 100 to 619, because the upper bound of Next is exclusive.
                iY = rndGen.Next(100, 620);

                iTrajectoire = 12;

                IsFocusing = false;

                IsOccluder = false;
            }



            // Type 48 is the counterpart of type 47, entering at x 1536 and flying left on
            // trajectory 13.
            if (iType == 48)
            {
                GivenXp = 180;

                iCurrentFrame = 0;
                iLife = 100;
                iFrameCount = 1;

                iFrameWidth = 65;
                iFrameHeight = 32;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iX = 1536;
                iY = rndGen.Next(100, 620);

                iTrajectoire = 13;

                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 49 is a three-frame aiming enemy drawn in the glow style. It descends straight
            // and fires the helix pattern (bullet type 4).
            if (iType == 49)
            {
                GivenXp = 100;

                iCurrentFrame = 0;
                iLife = 250;
                iFrameCount = 3;

                iFrameWidth = texture.Width / 3;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = true;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 4;
                IsFocusing = true;

                IsOccluder = false;
            }

            // Type 50 has the same settings as type 49.
            if (iType == 50)
            {
                GivenXp = 100;

                iCurrentFrame = 0;
                iLife = 250;
                iFrameCount = 3;

                iFrameWidth = texture.Width / 3;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = true;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 4;
                IsFocusing = true;

                IsOccluder = false;
            }

            // Type 51 is a two-frame spinner that descends straight with bullet type 1.
            if (iType == 51)
            {
                GivenXp = 40;

                iCurrentFrame = 0;
                iLife = 100;
                iFrameCount = 2;

                iFrameWidth = 64;
                iFrameHeight = 64;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;
                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 1;

                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 52 is a four-frame spinner that fires the helix pattern.
            if (iType == 52)
            {
                GivenXp = 40;

                iCurrentFrame = 0;
                iLife = 100;
                iFrameCount = 4;

                iFrameWidth = 64;
                iFrameHeight = 64;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;
                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 4;

                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 53 is a two-frame 128-pixel blocker with 100000 life. Both the firing check and
            // the red hit flash skip types 53 to 56.
            if (iType == 53)
            {
                GivenXp = 900;

                iCurrentFrame = 0;
                iLife = 100000;
                iFrameCount = 2;

                iFrameWidth = 128;
                iFrameHeight = 128;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = true;
            }

            // Type 54 is the four-frame version of type 53.
            if (iType == 54)
            {
                GivenXp = 900;

                iCurrentFrame = 0;
                iLife = 100000;
                iFrameCount = 4;

                iFrameWidth = 128;
                iFrameHeight = 128;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = true;
            }

            // Type 55 has the same settings as type 54.
            if (iType == 55)
            {
                GivenXp = 900;

                iCurrentFrame = 0;
                iLife = 100000;
                iFrameCount = 4;

                iFrameWidth = 128;
                iFrameHeight = 128;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = true;
            }

            // Type 56 is the single-frame version of type 53.
            if (iType == 56)
            {
                GivenXp = 900;

                iCurrentFrame = 0;
                iLife = 100000;
                iFrameCount = 1;

                iFrameWidth = 128;
                iFrameHeight = 128;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = true;
            }

            // Type 57 is a 1000-life blocker whose three frames Update chooses by remaining life
            // rather than by time. It is excluded from firing.
            if (iType == 57)
            {
                GivenXp = 250;

                iCurrentFrame = 0;
                iLife = 1000;
                iFrameCount = 3;

                // With a three-frame sheet, each frame is a third of the texture width, and the
                // frame height is fixed at 128.
                iFrameWidth = texture.Width / 3;
                iFrameHeight = 128;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = true;
            }

            // Type 58 is a 140×116 enemy on trajectory 2, moving down-right until y 360. Its
            // bullet type 3 is set through the BulletsType property.
            if (iType == 58)
            {
                GivenXp = 90;

                iCurrentFrame = 0;
                iLife = 200;
                iFrameCount = 1;

                iFrameWidth = 140;
                iFrameHeight = 116;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 2;

                BulletsType = 3;

                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 59 has the same settings as type 58.
            if (iType == 59)
            {
                GivenXp = 90;

                iCurrentFrame = 0;
                iLife = 200;
                iFrameCount = 1;

                iFrameWidth = 140;
                iFrameHeight = 116;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 2;

                BulletsType = 3;

                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 60 is a platform with 1000000 life. While descending on trajectory 1, Update
            // slides it 128 pixels right and back in vertical mode, or along y in side mode. The
            // shadow Draw skips it.
            if (iType == 60)
            {
                GivenXp = 900;

                iCurrentFrame = 0;
                iLife = 1000000;
                iFrameCount = 1;

                iFrameWidth = 128;
                iFrameHeight = 128;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = true;
            }

            // Type 61 is the counterpart of type 60 that slides 128 pixels the other way and back.
            if (iType == 61)
            {
                GivenXp = 900;

                iCurrentFrame = 0;
                iLife = 1000000;
                iFrameCount = 1;

                iFrameWidth = 128;
                iFrameHeight = 128;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = true;
            }

            // Type 62 is a 128×18 horizontal beam. Update shows it for one second out of every
            // two, and Draw adds a red overlay.
            if (iType == 62)
            {
                GivenXp = 900;

                iCurrentFrame = 0;
                iLife = 1000000;
                iFrameCount = 1;

                iFrameWidth = 128;
                iFrameHeight = 18;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = true;
            }

            // Type 63 is an 18×384 vertical beam with the same blink cycle and a green overlay.
            if (iType == 63)
            {
                GivenXp = 900;

                iCurrentFrame = 0;
                iLife = 1000000;
                iFrameCount = 1;

                iFrameWidth = 18;
                iFrameHeight = 384;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = true;
            }

            // Type 64 is a full-texture blocker with 1000000 life that is exempt from the red hit
            // flash.
            if (iType == 64)
            {
                GivenXp = 900;

                iCurrentFrame = 0;
                iLife = 1000000;
                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = true;
            }

            // Type 65 has the same settings as type 64.
            if (iType == 65)
            {
                GivenXp = 900;

                iCurrentFrame = 0;
                iLife = 1000000;
                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = true;
            }

            // Type 66 is a spinning full-texture object with 50 life and no XP. It descends
            // straight and never fires.
            if (iType == 66)
            {
                GivenXp = 0;

                iCurrentFrame = 0;
                iLife = 50;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 67 is a two-frame aiming enemy drawn in the glow style. It descends straight
            // with bullet type 3.
            if (iType == 67)
            {
                GivenXp = 100;

                iCurrentFrame = 0;
                iLife = 250;
                iFrameCount = 2;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = true;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 3;
                IsFocusing = true;

                IsOccluder = false;
            }

            // Type 68 has the same settings as type 67.
            if (iType == 68)
            {
                GivenXp = 100;

                iCurrentFrame = 0;
                iLife = 250;
                iFrameCount = 2;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = true;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 3;
                IsFocusing = true;

                IsOccluder = false;
            }

            // Type 69 is a spinning full-texture enemy with 275 life that curves right on
            // trajectory 6 with bullet type 6.
            if (iType == 69)
            {
                GivenXp = 90;

                iCurrentFrame = 0;
                iLife = 275;
                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = true;

                iTrajectoire = 6;

                iBulletsType = 6;

                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 70 is the curving-left counterpart of type 69.
            if (iType == 70)
            {
                GivenXp = 90;

                iCurrentFrame = 0;
                iLife = 275;
                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = true;

                iTrajectoire = 7;

                iBulletsType = 6;

                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 71 is a spinning full-texture blocker with 1000 life and no XP.
            if (iType == 71)
            {
                GivenXp = 0;

                iCurrentFrame = 0;
                iLife = 1000;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = true;
            }

            // Type 72 is a two-frame pulsing spinner on a straight path. Its bullet type 7 waits
            // 1500 ms at difficulty 1 and 1200 ms above.
            if (iType == 72)
            {
                GivenXp = 40;

                iCurrentFrame = 0;
                iLife = 100;
                iFrameCount = 2;

                iFrameWidth = 64;
                iFrameHeight = 64;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;
                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 7;

                IsFocusing = false;

                IsOccluder = false;
                IsScaleChanging = true;
            }

            // Type 73 is a 700-life aiming enemy that descends straight with bullet type 6.
            if (iType == 73)
            {
                GivenXp = 500;

                iCurrentFrame = 0;
                iLife = 700;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 6;

                IsFocusing = true;

                IsOccluder = false;
            }

            // Type 74 is a 650-life aiming enemy that spirals clockwise down to a 240-pixel orbit
            // on trajectory 19 without firing.
            if (iType == 74)
            {
                GivenXp = 400;

                iCurrentFrame = 0;
                iLife = 650;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 19;

                iBulletsType = 0;

                IsFocusing = true;

                IsOccluder = false;
            }

            // Type 75 is a 2500-life enemy that enters from the left like type 19 and levels off
            // at y 180. It fires bullet type 12.
            if (iType == 75)
            {
                GivenXp = 1500;

                iCurrentFrame = 0;
                iLife = 2500;
                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = false;

                iX = -256;
                iY = 128;

                iTrajectoire = 2;

                iBulletsType = 12;
                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 76 is the right-side counterpart of type 75.
            if (iType == 76)
            {
                GivenXp = 1500;

                iCurrentFrame = 0;
                iLife = 2500;
                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = false;

                iX = 1536;
                iY = 128;

                iTrajectoire = 3;

                iBulletsType = 12;
                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 77 is a 2000-life enemy that starts at y -256 and moves along spotlightAngle on
            // trajectory 24. It is not focusing, so Update does not turn that angle for it, and it
            // keeps whatever value the field already holds.
            if (iType == 77)
            {
                GivenXp = 1000;

                iCurrentFrame = 0;
                iLife = 2000;
                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 24;

                iBulletsType = 10;
                IsFocusing = false;

                IsOccluder = false;
                iY = -256;
            }

            // Type 78 is a 2000-life enemy that starts at y -256 and descends straight with bullet
            // type 14.
            if (iType == 78)
            {
                GivenXp = 1000;

                iCurrentFrame = 0;
                iLife = 2000;
                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 14;
                IsFocusing = false;

                IsOccluder = false;
                iY = -256;
            }

            // Type 79 is a three-frame aiming enemy with 750 life. It moves along its facing with
            // bullet type 9.
            if (iType == 79)
            {
                GivenXp = 750;

                iCurrentFrame = 0;
                iLife = 750;
                iFrameCount = 3;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;
                bRotating = false;

                iTrajectoire = 24;

                iBulletsType = 9;
                IsFocusing = true;

                IsOccluder = false;
            }

            // Type 80 has the same settings as type 79.
            if (iType == 80)
            {
                GivenXp = 750;

                iCurrentFrame = 0;
                iLife = 750;
                iFrameCount = 3;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;
                bRotating = false;

                iTrajectoire = 24;

                iBulletsType = 9;
                IsFocusing = true;

                IsOccluder = false;
            }

            // Type 81 is an eight-frame spinner that enters at (-256, 256) and crosses right at
            // iSpeed on trajectory 10, firing bullet type 6.
            if (iType == 81)
            {
                GivenXp = 200;

                iCurrentFrame = 0;
                iLife = 200;
                iFrameCount = 8;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;
                bRotating = true;

                iX = -256;
                iY = 256;

                iTrajectoire = 10;

                IsFocusing = false;

                IsOccluder = false;

                iBulletsType = 6;
            }

            // Type 82 is the counterpart of type 81, entering at (1536, 256) and crossing left on
            // trajectory 11.
            if (iType == 82)
            {
                GivenXp = 200;

                iCurrentFrame = 0;
                iLife = 200;
                iFrameCount = 8;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;
                bRotating = true;

                iX = 1536;
                iY = 256;

                iTrajectoire = 11;

                IsFocusing = false;

                IsOccluder = false;

                iBulletsType = 6;
            }

            // Type 83 is a 500-life version of type 11, using trajectory 4 and bullet type 5.
            if (iType == 83)
            {
                GivenXp = 250;

                iCurrentFrame = 0;
                iLife = 500;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 4;

                iBulletsType = 5;

                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 84 is a 500-life version of type 12, using trajectory 5 and bullet type 5.
            if (iType == 84)
            {
                GivenXp = 250;

                iCurrentFrame = 0;
                iLife = 500;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 5;

                iBulletsType = 5;

                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 85 is an aiming enemy that descends straight with bullet type 6.
            if (iType == 85)
            {
                GivenXp = 500;

                iCurrentFrame = 0;
                iLife = 400;
                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 6;

                IsFocusing = true;

                IsOccluder = false;
            }

            // Type 86 is type 85 with bullet type 3, which fires once per second at a turning
            // angle.
            if (iType == 86)
            {
                GivenXp = 500;

                iCurrentFrame = 0;
                iLife = 400;
                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 3;

                IsFocusing = true;

                IsOccluder = false;
            }

            // Type 87 starts at y -256 and descends straight. Its bullet type 14 waits 1500 to
            // 1000 ms between shots depending on difficulty.
            if (iType == 87)
            {
                GivenXp = 1000;

                iCurrentFrame = 0;
                iLife = 400;
                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 14;
                IsFocusing = false;

                IsOccluder = false;
                iY = -256;
            }

            // Type 88 is a four-frame aiming enemy that curves right with bullet type 3.
            if (iType == 88)
            {
                GivenXp = 230;

                iCurrentFrame = 0;
                iLife = 250;
                iFrameCount = 4;

                iFrameWidth = 64;
                iFrameHeight = 64;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;
                bRotating = false;

                iTrajectoire = 6;

                iBulletsType = 3;

                IsFocusing = true;

                IsOccluder = false;
            }

            // Type 89 is the curving-left counterpart of type 88.
            if (iType == 89)
            {
                GivenXp = 230;

                iCurrentFrame = 0;
                iLife = 250;
                iFrameCount = 4;

                iFrameWidth = 64;
                iFrameHeight = 64;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;
                bRotating = false;

                iTrajectoire = 7;

                iBulletsType = 3;

                IsFocusing = true;

                IsOccluder = false;
            }

            // Type 90 is a four-frame 128-pixel enemy on a straight path with bullet type 1.
            if (iType == 90)
            {
                GivenXp = 350;

                iCurrentFrame = 0;
                iLife = 300;
                iFrameCount = 4;

                iFrameWidth = 128;
                iFrameHeight = 128;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 1;

                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 91 is type 90 with bullet type 13.
            if (iType == 91)
            {
                GivenXp = 350;

                iCurrentFrame = 0;
                iLife = 300;
                iFrameCount = 4;

                iFrameWidth = 128;
                iFrameHeight = 128;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = true;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 13;

                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 92 is a 90-life full-texture object that descends straight and never fires.
            if (iType == 92)
            {
                GivenXp = 10;

                iCurrentFrame = 0;
                iLife = 90;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 93 has the same settings as type 92.
            if (iType == 93)
            {
                GivenXp = 10;

                iCurrentFrame = 0;
                iLife = 90;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 100 is a spinning object drawn in the glow style and tinted with cChosenColor.
            // It sets no trajectory, so iTrajectoire keeps its previous value; trajectories 6 to 9
            // each have a separate type 100 case.
            if (iType == 100)
            {
                GivenXp = 90;

                iCurrentFrame = 0;
                iLife = 100;
                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = true;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 160 is a 128-pixel blocker with 100000 life, like type 56. It is not in the
            // red-flash exemption list, so it flashes red when hit.
            if (iType == 160)
            {
                GivenXp = 900;

                iCurrentFrame = 0;
                iLife = 100000;
                iFrameCount = 1;

                iFrameWidth = 128;
                iFrameHeight = 128;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = true;
            }

            // Type 161 has the same settings as type 160.
            if (iType == 161)
            {
                GivenXp = 900;

                iCurrentFrame = 0;
                iLife = 100000;
                iFrameCount = 1;

                iFrameWidth = 128;
                iFrameHeight = 128;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = true;
            }

            // Type 187 is an aiming enemy on a straight path with bullet type 1.
            if (iType == 187)
            {
                GivenXp = 200;

                iCurrentFrame = 0;
                iLife = 200;
                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 1;

                IsFocusing = true;

                IsOccluder = false;
            }

            // Type 188 is an aiming enemy on the clockwise spiral of trajectory 19. Its bullet
            // type 15 fires only once DeltaR has shrunk to 240, which takes 46 updates from 700.
            if (iType == 188)
            {
                GivenXp = 200;

                iCurrentFrame = 0;
                iLife = 200;
                iFrameCount = 1;

                iFrameWidth = texture.Width / iFrameCount;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = iFrameWidth;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 19;

                iBulletsType = 15;

                IsFocusing = true;

                IsOccluder = false;
            }

            // Types 200 to 208 are spinning full-texture objects on a straight path that never
            // fire. They differ only in life and XP.
            if (iType == 200)
            {
                GivenXp = 90;

                iCurrentFrame = 0;
                iLife = 50;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = false;
            }

            if (iType == 201)
            {
                GivenXp = 40;

                iCurrentFrame = 0;
                iLife = 50;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = false;
            }

            if (iType == 202)
            {
                GivenXp = 40;

                iCurrentFrame = 0;
                iLife = 50;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = false;
            }

            if (iType == 203)
            {
                GivenXp = 90;

                iCurrentFrame = 0;
                iLife = 100;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = false;
            }

            if (iType == 204)
            {
                GivenXp = 90;

                iCurrentFrame = 0;
                iLife = 100;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = false;
            }

            if (iType == 205)
            {
                GivenXp = 120;

                iCurrentFrame = 0;
                iLife = 200;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = false;
            }

            if (iType == 206)
            {
                GivenXp = 120;

                iCurrentFrame = 0;
                iLife = 200;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = false;
            }

            if (iType == 207)
            {
                GivenXp = 190;

                iCurrentFrame = 0;
                iLife = 500;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = false;
            }

            if (iType == 208)
            {
                GivenXp = 190;

                iCurrentFrame = 0;
                iLife = 500;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = false;
            }

            // Type 209 turns the object back into a tile (bTile true, bEnemy false) with 2000 life
            // and spin. Update then scrolls it as a tile and lets it travel down to y 1280 before
            // recycling it.
            if (iType == 209)
            {
                GivenXp = 290;

                iCurrentFrame = 0;
                iLife = 2000;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = false;
                bEnemy = false;

                bTile = true;
            }

            // Type 210 has the same settings as type 209, including the extended recycling limit.
            if (iType == 210)
            {
                GivenXp = 290;

                iCurrentFrame = 0;
                iLife = 2000;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = true;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = false;
                bEnemy = false;

                bTile = true;
            }

            // Type 301 is a blue puzzle block with PuzzleColor 1. It is an occluder drawn at
            // fScale in its own tint, and types 302 to 304 are the red, green and yellow versions.
            if (iType == 301)
            {
                GivenXp = 0;

                iCurrentFrame = 0;
                iLife = 100;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = true;
                IsPuzzle = true;
                PuzzleColor = 1;
                cTinting = Color.Blue;
            }

            if (iType == 302)
            {
                GivenXp = 0;

                iCurrentFrame = 0;
                iLife = 100;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = true;
                IsPuzzle = true;
                PuzzleColor = 2;
                cTinting = Color.Red;
            }

            if (iType == 303)
            {
                GivenXp = 0;

                iCurrentFrame = 0;
                iLife = 100;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = true;
                IsPuzzle = true;
                PuzzleColor = 3;
                cTinting = Color.Green;
            }

            if (iType == 304)
            {
                GivenXp = 0;

                iCurrentFrame = 0;
                iLife = 100;
                iFrameCount = 1;

                iFrameWidth = texture.Width;
                iFrameHeight = texture.Height;
                SpriteSheetWidth = texture.Width;

                bAnimating = false;
                bRotating = false;

                iTrajectoire = 1;

                iBulletsType = 0;

                IsFocusing = false;

                IsOccluder = true;
                IsPuzzle = true;
                PuzzleColor = 4;
                cTinting = Color.Yellow;
            }
            // Shared tail of SetType. It restarts the back-and-forth run used by types 60 and 61
            // and gives rotating kinds a random start of 0 to 359 degrees.
            MovingInitX = 0;
            MovingDestX = 128;
            XDirection = 1;
            if (bRotating)
            {
                fRotation = rndGen.Next(0, 360);
            }
        }

        /// <summary>
        /// Turns on the enemy branch of Update. SetType leaves it alone, while Generate,
        /// GenerateBigRouages and Reset clear it.
        /// </summary>
        public bool IsEnemy
        {
            get { return bEnemy; }
            set { bEnemy = value; }
        }

        public int FrameHeight
        {
            get { return iFrameHeight; }
            set { iFrameHeight = value; }
        }

        public int FrameWidth
        {
            get { return iFrameWidth; }
            set { iFrameWidth = value; }
        }

        /// <summary>
        /// Prepares a pooled object as an active tile for column X with texture1 and clears
        /// per-spawn state. In vertical mode the tile starts above the screen at (X + 64, -256). In
        /// side mode it starts at x 1408, just right of a 1280-wide screen, at height X + 64 - 280.
        /// Call this before SetType, which reads texture sizes and only adds to the state set here.
        /// </summary>
        public void Generate(int X, Texture2D texture1)
        {
            GivenXp = 0;
            TourCounter = 0;
            texture = texture1;
            iFrameWidth = 128;
            iFrameHeight = 128;
            DeltaR = 700;
            MenuBarAlpha = 20;
            iMenuBarSens = 1;
            IsScaleChanging = false;

            IsASpecOccluder = false;

            // Each mode puts the lateral offset iZ on the axis across the direction of travel.
            if (!SideScroll)
            {
                // X + 64 puts the centre of a 128-pixel tile half a tile to the right of X.
                iX = X + 64;
                iY = -(256);
                Xplace = iX + iZ;
                Yplace = iY;
                fRotation = 0;
                Xorigine = Xplace;
            }

            else if (SideScroll)
            {
                iX = 1408;
                iY = X + 64 - 280;
                Xplace = iX;
                Yplace = iY + iZ;
                fRotation = 90;
            }

            iType = 0;

            bTile = true;
            bEnemy = false;
            bRotating = false;
            bAnimating = false;
            bOccluder = false;

            IsStopped = false;

            // fRotation ends at 0 in both modes here. In side mode, Update sets it to 90 on the
            // next active update.
            fRotation = 0;

            iLife = 1000;

            bActive = true;

            cChosenColor = Color.Orange;

            iCurrentFrame = 0;
            fBulletAngle = 0;

            // Kinds whose SetType branch sets no bullet type keep this 1.
            iBulletsType = 1;

            fLazerTimer = 0;

            fBulletDelayTimer = 0.0f;
            fBulletDelayTimer2 = 0.0f;

            fAngle = 0;

            MovingInitX = 0;
            MovingDestX = 128;
            XDirection = 1;

            // Centieme from 1 to 49 gives each glow-drawn enemy a slightly different size.
            Centieme = rndGen.Next(1, 50);

            IsPuzzle = false;

            IsImmune = false;
            EnemyTimerID = 0;
            SlotId = 0;
            ImmuneTimer = 0.0f;
        }

        /// <summary>
        /// Like Generate, but places the tile by slot number rather than by x. Slots 1 to 14 give
        /// XBig = 128 × (Slot - 3), from -256 to 1408, and any other slot keeps 0, the same as slot
        /// 3. For example, slot 5 gives XBig 256 and iX 320. SlotId is still cleared to 0 at the
        /// end, so the slot passed in is not stored on the object.
        /// </summary>
        public void GenerateBigRouages(int Slot, Texture2D texture1)
        {
            GivenXp = 0;
            TourCounter = 0;
            texture = texture1;
            iFrameWidth = 128;
            iFrameHeight = 128;
            DeltaR = 700;
            MenuBarAlpha = 20;
            iMenuBarSens = 1;


            int XBig = 0;

            if (Slot == 1)
            {
                XBig = -(128 * 2);
            }
            else if (Slot == 2)
            {
                XBig = -(128 * 1);
            }
            else if (Slot == 3)
            {
                XBig = (128 * 0);
            }
            else if (Slot == 4)
            {
                XBig = (128 * 1);
            }
            else if (Slot == 5)
            {
                XBig = (128 * 2);
            }
            else if (Slot == 6)
            {
                XBig = (128 * 3);
            }
            else if (Slot == 7)
            {
                XBig = (128 * 4);
            }
            else if (Slot == 8)
            {
                XBig = (128 * 5);
            }
            else if (Slot == 9)
            {
                XBig = (128 * 6);
            }
            else if (Slot == 10)
            {
                XBig = (128 * 7);
            }
            else if (Slot == 11)
            {
                XBig = (128 * 8);
            }
            else if (Slot == 12)
            {
                XBig = (128 * 9);
            }
            else if (Slot == 13)
            {
                XBig = (128 * 10);
            }
            else if (Slot == 14)
            {
                XBig = (128 * 11);
            }

            IsScaleChanging = false;

            IsASpecOccluder = false;

            if (!SideScroll)
            {
                iX = XBig + 64;
                // The tile starts higher than Generate's, at y -512.
                iY = -(128 * 4);
                Xplace = iX + iZ;
                Yplace = iY;
                fRotation = 0;
                Xorigine = Xplace;
            }

            else if (SideScroll)
            {
                iX = 1408;
                iY = XBig + 64 - 280;
                Xplace = iX;
                Yplace = iY + iZ;
                fRotation = 90;
            }

            iType = 0;

            bTile = true;
            bEnemy = false;
            bRotating = false;
            bAnimating = false;
            bOccluder = false;

            IsStopped = false;

            fRotation = 0;

            iLife = 1000;

            bActive = true;

            cChosenColor = Color.Orange;

            iCurrentFrame = 0;
            fBulletAngle = 0;

            iBulletsType = 1;

            fLazerTimer = 0;

            fBulletDelayTimer = 0.0f;
            fBulletDelayTimer2 = 0.0f;

            fAngle = 0;

            MovingInitX = 0;
            MovingDestX = 128;
            XDirection = 1;

            Centieme = rndGen.Next(1, 50);

            IsPuzzle = false;

            IsImmune = false;
            EnemyTimerID = 0;
            SlotId = 0;
            ImmuneTimer = 0.0f;
        }

        /// <summary>
        /// Restarts the vertical-mode run of types 60 and 61 without touching their position.
        /// MovingInitY and YDirection, used in side mode, are not reset here.
        /// </summary>
        public void ResetMoves()
        {
            MovingInitX = 0;
            MovingDestX = 128;
            XDirection = 1;
        }

        /// <summary>
        /// The setter clamps to the range 0 through iFrameCount inclusive, so on a 4-frame sheet a
        /// value of 4 is accepted. Update's own stepping never leaves the frame at iFrameCount.
        /// </summary>
        public int Frame
        {
            get { return iCurrentFrame; }
            set { iCurrentFrame = (int)MathHelper.Clamp(value, 0, (int)iFrameCount); }
        }

        /// <summary>
        /// Shrinks the object by 0.02 per call. Update calls it on every update while IsImmune is
        /// set, so a full-size object reaches 0 in about 50 updates.
        /// </summary>
        public void Depop()
        {
            fScale -= 0.02f;
        }

        /// <summary>
        /// Returns the object to the pool: inactive, a plain tile of type 0 with no texture, full
        /// scale, and cleared timers and flags. GivenXp and Centieme go back to their defaults so
        /// the next spawn starts clean.
        /// </summary>
        public void Reset()
        {
            GivenXp = 0;
            TourCounter = 0;
            bMorfle = false;
            iFrameWidth = 128;
            iFrameHeight = 128;

            if (!SideScroll)
            {
                // X here is this object's own property, iX. In vertical mode the reset therefore
                // places the object 64 pixels right of its current logical x.
                iX = X + 64;
                iY = -(256);
                Xplace = iX + iZ;
                Yplace = iY;
                fRotation = 0;
            }

            else if (SideScroll)
            {
                iX = 1408;
                iY = X + 64 - 280;
                Xplace = iX;
                Yplace = iY + iZ;
                fRotation = 90;
            }

            bActive = false;
            bTile = true;
            bEnemy = false;
            bRotating = false;
            bAnimating = false;
            IsFocusing = false;
            bOccluder = false;
            IsStopped = false;
            fRotation = 0;
            bFire = false;
            IsASpecOccluder = false;

            iType = 0;
            iLife = 1000;

            iCurrentFrame = 0;
            fBulletDelayTimer = 0.0f;
            fBulletDelayTimer2 = 0.0f;
            fBulletAngle = 0;

            iBulletsType = 1;

            fLazerTimer = 0;

            fAngle = 0;

            Centieme = 1;

            // Without a texture, Draw and the texture-sized SetType branches cannot be used until
            // Generate runs again.
            texture = null;

            MovingInitX = 0;
            MovingDestX = 128;
            XDirection = 1;

            IsPuzzle = false;

            IsImmune = false;
            EnemyTimerID = 0;
            SlotId = 0;
            ImmuneTimer = 0.0f;
            fScale = 1;
        }

        /// <summary>
        /// Rectangle of frame size centred on Xplace/Yplace. For puzzle blocks, fScale is cast to
        /// int before multiplying, so a scale from 0 up to just under 1 gives a zero-size box at
        /// the centre, and a scale from 1 to 1.99 gives the unscaled box. For example, a 64×64
        /// block at fScale 0.6 yields (Xplace, Yplace, 0, 0).
        /// </summary>
        public Rectangle BoundingBox
        {
            get
            {
                if (IsPuzzle == false)
                {
                    return new Rectangle(Xplace - (iFrameWidth / 2),
                                         Yplace - (iFrameHeight / 2),
                                         iFrameWidth,
                                         iFrameHeight);
                }

                else
                {
                    return new Rectangle(Xplace - ((iFrameWidth / 2) * (int)fScale),
                                         Yplace - ((iFrameHeight / 2) * (int)fScale),
                                         iFrameWidth * (int)fScale,
                                         iFrameHeight * (int)fScale);
                }
            }
        }

        /// <summary>
        /// Computes the same rectangle as BoundingBox, case for case.
        /// </summary>
        public Rectangle CollisionBox
        {
            get
            {
                if (IsPuzzle == false)
                {
                    return new Rectangle(Xplace - (iFrameWidth / 2),
                                         Yplace - (iFrameHeight / 2),
                    iFrameWidth,
                    iFrameHeight);
                }

                else
                {
                    return new Rectangle(Xplace - ((iFrameWidth / 2) * (int)fScale),
                                         Yplace - ((iFrameHeight / 2) * (int)fScale),
                    iFrameWidth * (int)fScale,
                    iFrameHeight * (int)fScale);
                }
            }
        }

        /// <summary>
        /// Read after Update to learn whether a shot is due on this update; see bFire for how long
        /// it stays set.
        /// </summary>
        public bool IsFiring
        { get { return bFire; } set { bFire = value; } }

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
        /// Next(1, 4) returns 1, 2 or 3, so each call picks blue, red or green with equal chance
        /// and always assigns one of them. Type 100 draws its base layer in the result.
        /// </summary>
        public void ChoseEnemyColor()
        {
            ColorChoice = rndGen.Next(1, 4);

            if (ColorChoice == 1)
            {
                cChosenColor = Color.Blue;
            }

            else if (ColorChoice == 2)
            {
                cChosenColor = Color.Red;
            }

            else if (ColorChoice == 3)
            {
                cChosenColor = Color.Green;
            }
        }
        /// <summary>
        /// Source rectangle of the current frame on a single-row sprite sheet, where frame n starts
        /// at n × iFrameWidth. For example, with 64-pixel frames, frame 2 is (128, 0, 64, 64).
        /// </summary>
        public Rectangle GetSourceRect()
        {
            return new Rectangle(iFrameWidth * iCurrentFrame, 0, iFrameWidth, iFrameHeight);
        }

        private int ColorChoice;
        /// <summary>
        /// Logical position that the trajectories move. The drawn centre Xplace/Yplace is derived
        /// from it on each update.
        /// </summary>
        public int iX, iY;
        private int iSpeed;
        private int iFrameWidth;
        private int iFrameHeight;
        private int SpriteSheetWidth;
        public int iDestX, iDestY;
        private int iBulletsType;
        private int iChosenPlayer;
        /// <summary>
        /// Drawn centre used by Draw, the two boxes, the on-screen firing check and the horizontal
        /// recycling limits.
        /// </summary>
        private int Xplace, Yplace;
        private int iTrajectoire;
        private int iCurrentFrame;
        /// <summary>
        /// Far end of the back-and-forth run of types 60 and 61; every reset path puts MovingDestX
        /// back to 128.
        /// </summary>
        public int MovingDestX = 128;
        public int MovingDestY = 128;
        public Texture2D texture;
        public int CurrentMoving;
        /// <summary>
        /// When true in vertical mode, types 60 and 61 pause their back-and-forth run. Their
        /// descent and all other movement continue.
        /// </summary>
        public bool IsStopped;
        /// <summary>
        /// +1 or -1. It flips at each end of the type 60 and 61 run.
        /// </summary>
        public int XDirection = 1;
        /// <summary>
        /// Starts at -1 and is never reset by this class, so a side-mode run continues from
        /// wherever a previous use left it.
        /// </summary>
        public int YDirection = -1;
        public int Xorigine;
        /// <summary>
        /// Counts the updates in which fAngle equals exactly 60 (trajectories 6 and 7) or 12
        /// (trajectories 16 to 20). At 2, the trajectory becomes 1, straight travel.
        /// </summary>
        public int TourCounter;

        private int MuzikSens;

        /// <summary>
        /// Draws the main sprite centred on Xplace/Yplace in one of several styles: puzzle blocks
        /// at fScale in their tint, tiles at scale 1, beam types 62 and 63 with a coloured overlay,
        /// a glow group drawn as stacked enlarged copies, and every other kind as a single sprite.
        /// Focusing enemies are rotated by spotlightAngle minus a quarter turn; the others use
        /// fRotation converted from degrees.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            // Puzzle blocks are checked first, so they keep their own style even if bTile is still
            // set.
            if (IsPuzzle == true)
            {
                spriteBatch.Draw(texture,
                                 new Vector2(Xplace, Yplace),
                                 GetSourceRect(),
                                 cTinting,
                                 MathHelper.ToRadians(fRotation),
                                 new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                 fScale,
                                 SpriteEffects.None,
                                 0);
            }

            else if (bTile)
            {
                // Tiles ignore fScale and are drawn at scale 1 in the tint Update gave them: dark
                // grey, or red after a hit.
                spriteBatch.Draw(texture,
                                 new Vector2(Xplace, Yplace),
                                 GetSourceRect(),
                                 cTinting,
                                 MathHelper.ToRadians(fRotation),
                                 new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                 1,
                                 SpriteEffects.None,
                                 0);
            }

            else
            {
                // Beams first draw their full frame in near-white, then overlay a coloured
                // half-frame at scale 2.
                if (iType == 62 || iType == 63)
                {
                    spriteBatch.Draw(texture,
                                     new Vector2(Xplace, Yplace),
                                     GetSourceRect(),
                                     Color.GhostWhite,
                                     MathHelper.ToRadians(fRotation),
                                     new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                     1,
                                     SpriteEffects.None,
                                     0);

                    // Type 62 overlays the left half of its frame at scale 2. Its 128×18 frame
                    // gives a 64×18 source drawn 128×36 around the same centre, in red.
                    if (iType == 62)
                    {
                        spriteBatch.Draw(texture,
                                         new Vector2(Xplace, Yplace),
                                         new Rectangle(0, 0, iFrameWidth / 2, iFrameHeight),
                                         Color.Red,
                                         MathHelper.ToRadians(fRotation),
                                         new Vector2((int)iFrameWidth / 4, (int)iFrameHeight / 2),
                                         2,
                                         SpriteEffects.None,
                                         0);
                    }

                    else if (iType == 63)
                    {
                        // Type 63 overlays the top half of its frame. Its 18×384 frame gives an
                        // 18×192 source drawn 36×384, in green.
                        spriteBatch.Draw(texture,
                                         new Vector2(Xplace, Yplace),
                                         new Rectangle(0, 0, iFrameWidth, iFrameHeight / 2),
                                         Color.Green,
                                         MathHelper.ToRadians(fRotation),
                                         new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 4),
                                         2,
                                         SpriteEffects.None,
                                         0);
                    }
                }

                else if (iType == 29 || iType == 30 || iType == 31 || iType == 32 || iType == 49 || iType == 50 ||
                         iType == 67 || iType == 68 || iType == 41 || iType == 42 || iType == 100)
                {
                    // Type 100 draws two layers: its chosen colour at 1 + Centieme / 100, then a
                    // white copy 0.2 larger, both plus the pulse term when IsScaleChanging is set.
                    // For example, Centieme 25 and MenuBarAlpha 130 give scales of about 1.368 and
                    // 1.568.
                    if (iType == 100)
                    {
                        if (IsScaleChanging)
                        {
                            spriteBatch.Draw(texture,
                                             new Vector2(Xplace, Yplace),
                                             GetSourceRect(),
                                             cChosenColor,
                                             MathHelper.ToRadians(fRotation),
                                             new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                             1 + (Centieme / 100f) + (MenuBarAlpha / 1100f),
                                             SpriteEffects.None,
                                             0);

                            // This white overlay's alpha is MuzikAlpha, which Update swings up and
                            // down.
                            spriteBatch.Draw(texture,
                                             new Vector2(Xplace, Yplace),
                                             GetSourceRect(),
                                             new Color(255, 255, 255, MuzikAlpha),
                                             MathHelper.ToRadians(fRotation),
                                             new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                             1 + (Centieme / 100f) + 0.2f + (MenuBarAlpha / 1100f),
                                             SpriteEffects.None,
                                             0);


                        }

                        else
                        {
                            spriteBatch.Draw(texture,
                                             new Vector2(Xplace, Yplace),
                                             GetSourceRect(),
                                             cChosenColor,
                                             MathHelper.ToRadians(fRotation),
                                             new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                             1 + (Centieme / 100f),
                                             SpriteEffects.None,
                                             0);

                            spriteBatch.Draw(texture,
                                             new Vector2(Xplace, Yplace),
                                             GetSourceRect(),
                                             new Color(255, 255, 255, MuzikAlpha),
                                             MathHelper.ToRadians(fRotation),
                                             new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                             1 + (Centieme / 100f) + 0.2f,
                                             SpriteEffects.None,
                                             0);
                        }
                    }

                    else
                    {
                        // The other glow types draw three layers: a violet-red base, then two
                        // near-white copies 0.1 and 0.2 larger drawn over it. With Centieme 10 and
                        // no pulse, the scales are 1.1, 1.2 and 1.3.
                        if (IsScaleChanging)
                        {
                            if (IsFocusing)
                            {
                                // Every focusing path, including the shadows, rotates by
                                // spotlightAngle minus π/2 instead of using fRotation.
                                spriteBatch.Draw(texture,
                                    new Vector2(Xplace, Yplace),
                                    GetSourceRect(),
                                    Color.MediumVioletRed,
                                    spotlightAngle - MathHelper.ToRadians(90),
                                    new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                    1 + (Centieme / 100f) + (MenuBarAlpha / 1100f),
                                    SpriteEffects.None,
                                    0);

                                spriteBatch.Draw(texture,
                                    new Vector2(Xplace, Yplace),
                                    GetSourceRect(),
                                    Color.GhostWhite,
                                    spotlightAngle - MathHelper.ToRadians(90),
                                    new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                    1 + (Centieme / 100f) + 0.1f + (MenuBarAlpha / 1100f),
                                    SpriteEffects.None,
                                    0);

                                spriteBatch.Draw(texture,
                                                 new Vector2(Xplace, Yplace),
                                                 GetSourceRect(),
                                                 Color.GhostWhite,
                                                 spotlightAngle - MathHelper.ToRadians(90),
                                                 new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                                 1 + (Centieme / 100f) + 0.2f + (MenuBarAlpha / 1100f),
                                                 SpriteEffects.None,
                                                 0);
                            }

                            else
                            {
                                spriteBatch.Draw(texture,
                                                new Vector2(Xplace, Yplace),
                                                GetSourceRect(),
                                                Color.MediumVioletRed,
                                                MathHelper.ToRadians(fRotation),
                                                new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                                1 + (Centieme / 100f) + (MenuBarAlpha / 1100f),
                                                SpriteEffects.None,
                                                0);

                                spriteBatch.Draw(texture,
                                                 new Vector2(Xplace, Yplace),
                                                 GetSourceRect(),
                                                 Color.GhostWhite,
                                                 MathHelper.ToRadians(fRotation),
                                                 new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                                 1 + (Centieme / 100f) + 0.1f + (MenuBarAlpha / 1100f),
                                                 SpriteEffects.None,
                                                 0);

                                spriteBatch.Draw(texture,
                                                 new Vector2(Xplace, Yplace),
                                                 GetSourceRect(),
                                                 Color.GhostWhite,
                                                 MathHelper.ToRadians(fRotation),
                                                 new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                                 1 + (Centieme / 100f) + 0.2f + (MenuBarAlpha / 1100f),
                                                 SpriteEffects.None,
                                                 0);
                            }

                        }

                        else
                        {
                            if (IsFocusing)
                            {
                                spriteBatch.Draw(texture,
                                    new Vector2(Xplace, Yplace),
                                    GetSourceRect(),
                                    Color.MediumVioletRed,
                                    spotlightAngle - MathHelper.ToRadians(90),
                                    new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                    1 + (Centieme / 100f),
                                    SpriteEffects.None,
                                    0);

                                spriteBatch.Draw(texture,
                                    new Vector2(Xplace, Yplace),
                                    GetSourceRect(),
                                    Color.GhostWhite,
                                    spotlightAngle - MathHelper.ToRadians(90),
                                    new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                    1 + (Centieme / 100f) + 0.1f,
                                    SpriteEffects.None,
                                    0);

                                spriteBatch.Draw(texture,
                                                 new Vector2(Xplace, Yplace),
                                                 GetSourceRect(),
                                                 Color.GhostWhite,
                                                 spotlightAngle - MathHelper.ToRadians(90),
                                                 new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                                 1 + (Centieme / 100f) + 0.2f,
                                                 SpriteEffects.None,
                                                 0);
                            }

                            else
                            {
                                spriteBatch.Draw(texture,
                                                new Vector2(Xplace, Yplace),
                                                GetSourceRect(),
                                                Color.MediumVioletRed,
                                                MathHelper.ToRadians(fRotation),
                                                new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                                1 + (Centieme / 100f),
                                                SpriteEffects.None,
                                                0);

                                spriteBatch.Draw(texture,
                                                 new Vector2(Xplace, Yplace),
                                                 GetSourceRect(),
                                                 Color.GhostWhite,
                                                 MathHelper.ToRadians(fRotation),
                                                 new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                                 1 + (Centieme / 100f) + 0.1f,
                                                 SpriteEffects.None,
                                                 0);

                                spriteBatch.Draw(texture,
                                                 new Vector2(Xplace, Yplace),
                                                 GetSourceRect(),
                                                 Color.GhostWhite,
                                                 MathHelper.ToRadians(fRotation),
                                                 new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                                 1 + (Centieme / 100f) + 0.2f,
                                                 SpriteEffects.None,
                                                 0);
                            }
                        }
                    }
                }

                else
                {
                    // Plain enemies are drawn once. Focusing ones are drawn in white with the
                    // spotlight rotation; the others are drawn in cTinting (white, or red for one
                    // update after a hit) with fRotation.
                    if (IsScaleChanging)
                    {
                        if (IsFocusing)
                        {
                            spriteBatch.Draw(texture,
                                            new Vector2(Xplace, Yplace),
                                            GetSourceRect(),
                                            Color.White,
                                            spotlightAngle - MathHelper.ToRadians(90),
                                            new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                            1 + (MenuBarAlpha / 1100f),
                                            SpriteEffects.None,
                                            0);
                        }

                        else
                        {
                            spriteBatch.Draw(texture,
                                            new Vector2(Xplace, Yplace),
                                            GetSourceRect(),
                                            cTinting,
                                            MathHelper.ToRadians(fRotation),
                                            new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                            1 + (MenuBarAlpha / 1100f),
                                            SpriteEffects.None,
                                            0);
                        }

                    }

                    else
                    {
                        if (IsFocusing)
                        {
                            spriteBatch.Draw(texture,
                                            new Vector2(Xplace, Yplace),
                                            GetSourceRect(),
                                            Color.White,
                                            spotlightAngle - MathHelper.ToRadians(90),
                                            new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                            1,
                                            SpriteEffects.None,
                                            0);
                        }

                        else
                        {
                            spriteBatch.Draw(texture,
                                            new Vector2(Xplace, Yplace),
                                            GetSourceRect(),
                                            cTinting,
                                            MathHelper.ToRadians(fRotation),
                                            new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                            1,
                                            SpriteEffects.None,
                                            0);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Draws a translucent black copy (alpha 90) offset 60 pixels right and down, for every
        /// non-tile object except the sliding platforms 60 and 61. In most cases it uses the same
        /// rotation and the scale of the outermost layer that Draw uses for that kind, so it
        /// matches the sprite's outline.
        /// </summary>
        public void Draw(Microsoft.Xna.Framework.Graphics.SpriteBatch spriteBatch, int X)
        {
            if (bTile == false && iType != 60 && iType != 61)
            {
                // Both beam layers get a shadow, at the same sizes as in Draw.
                if (iType == 62 || iType == 63)
                {
                    spriteBatch.Draw(texture,
                                     new Vector2(Xplace + 60, Yplace + 60),
                                     GetSourceRect(),
                                     new Color(0, 0, 0, 90),
                                     MathHelper.ToRadians(fRotation),
                                     new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                     1,
                                     SpriteEffects.None,
                                     0);

                    if (iType == 62)
                    {
                        spriteBatch.Draw(texture,
                                         new Vector2(Xplace + 60, Yplace + 60),
                                         new Rectangle(0, 0, iFrameWidth / 2, iFrameHeight),
                                         new Color(0, 0, 0, 90),
                                         MathHelper.ToRadians(fRotation),
                                         new Vector2((int)iFrameWidth / 4, (int)iFrameHeight / 2),
                                         2,
                                         SpriteEffects.None,
                                         0);
                    }

                    else if (iType == 63)
                    {
                        spriteBatch.Draw(texture,
                                         new Vector2(Xplace + 60, Yplace + 60),
                                         new Rectangle(0, 0, iFrameWidth, iFrameHeight / 2),
                                         new Color(0, 0, 0, 90),
                                         MathHelper.ToRadians(fRotation),
                                         new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 4),
                                         2,
                                         SpriteEffects.None,
                                         0);
                    }
                }

                else if (iType == 29 || iType == 30 || iType == 31 || iType == 32 || iType == 49 || iType == 50 ||
                         iType == 67 || iType == 68 || iType == 41 || iType == 42 || iType == 100)
                {
                    // The glow group's shadow takes the scale of its largest copy, including the
                    // +0.2 step and any pulse.
                    if (iType == 100)
                    {
                        if (IsScaleChanging)
                        {
                            spriteBatch.Draw(texture,
                                            new Vector2(Xplace + 60, Yplace + 60),
                                            GetSourceRect(),
                                            new Color(0, 0, 0, 90),
                                            MathHelper.ToRadians(fRotation),
                                            new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                            1 + (Centieme / 100f) + 0.2f + (MenuBarAlpha / 1100f),
                                            SpriteEffects.None,
                                            0);

                        }

                        else
                        {
                            spriteBatch.Draw(texture,
                                            new Vector2(Xplace + 60, Yplace + 60),
                                            GetSourceRect(),
                                            new Color(0, 0, 0, 90),
                                            MathHelper.ToRadians(fRotation),
                                            new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                            1 + (Centieme / 100f) + 0.2f,
                                            SpriteEffects.None,
                                            0);
                        }
                    }

                    else
                    {
                        if (IsScaleChanging)
                        {
                            if(IsFocusing)
                            {
                                spriteBatch.Draw(texture,
                                                 new Vector2(Xplace + 60, Yplace + 60),
                                                 GetSourceRect(),
                                                 new Color(0, 0, 0, 90),
                                                 spotlightAngle - MathHelper.ToRadians(90),
                                                 new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                                 1 + (Centieme / 100f) + 0.2f + (MenuBarAlpha / 1100f),
                                                 SpriteEffects.None,
                                                 0);
                            }

                            else
                            {
                                spriteBatch.Draw(texture,
                                                 new Vector2(Xplace + 60, Yplace + 60),
                                                 GetSourceRect(),
                                                 new Color(0, 0, 0, 90),
                                                 MathHelper.ToRadians(fRotation),
                                                 new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                                 1 + (Centieme / 100f) + 0.2f + (MenuBarAlpha / 1100f),
                                                 SpriteEffects.None,
                                                 0);
                            }

                        }

                        else
                        {
                            if(IsFocusing)
                            {
                                spriteBatch.Draw(texture,
                                                 new Vector2(Xplace + 60, Yplace + 60),
                                                 GetSourceRect(),
                                                 new Color(0, 0, 0, 90),
                                                 spotlightAngle - MathHelper.ToRadians(90),
                                                 new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                                 1 + (Centieme / 100f) + 0.2f,
                                                 SpriteEffects.None,
                                                 0);
                            }

                            else
                            {
                                spriteBatch.Draw(texture,
                                                 new Vector2(Xplace + 60, Yplace + 60),
                                                 GetSourceRect(),
                                                 new Color(0, 0, 0, 90),
                                                 MathHelper.ToRadians(fRotation),
                                                 new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                                 1 + (Centieme / 100f) + 0.2f,
                                                 SpriteEffects.None,
                                                 0);
                            }
                        }
                    }
                }

                else
                {
                    if (IsScaleChanging)
                    {
                        if (IsFocusing)
                        {
                            spriteBatch.Draw(texture,
                                             new Vector2(Xplace + 60, Yplace + 60),
                                             GetSourceRect(),
                                             new Color(0, 0, 0, 90),
                                             spotlightAngle - MathHelper.ToRadians(90),
                                             new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                             1 + (MenuBarAlpha / 1100f),
                                             SpriteEffects.None,
                                             0);
                        }

                        else
                        {
                            spriteBatch.Draw(texture,
                                             new Vector2(Xplace + 60, Yplace + 60),
                                             GetSourceRect(),
                                             new Color(0, 0, 0, 90),
                                             MathHelper.ToRadians(fRotation),
                                             new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                             1 + (MenuBarAlpha / 1100f),
                                             SpriteEffects.None,
                                             0);
                        }

                    }

                    else
                    {
                        if(IsFocusing)
                        {
                            spriteBatch.Draw(texture,
                                            new Vector2(Xplace + 60, Yplace + 60),
                                            GetSourceRect(),
                                            new Color(0, 0, 0, 90),
                                            spotlightAngle - MathHelper.ToRadians(90),
                                            new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                            1f,
                                            SpriteEffects.None,
                                            0);
                        }

                        else
                        {
                            // This plain case follows fScale, so the shadow shrinks along with
                            // Depop.
                            spriteBatch.Draw(texture,
                                            new Vector2(Xplace + 60, Yplace + 60),
                                            GetSourceRect(),
                                            new Color(0, 0, 0, 90),
                                            MathHelper.ToRadians(fRotation),
                                            new Vector2((int)iFrameWidth / 2, (int)iFrameHeight / 2),
                                            fScale,
                                            SpriteEffects.None,
                                            0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Per-frame step. InputDestX/Y is the point that focusing enemies turn toward and that
        /// trajectory 21 chases. Difficulty 1 to 4 selects the fire cadence, and values outside
        /// that range match none of most cadence tables. The drawn position is copied before the
        /// movement step, so Xplace/Yplace lag iX/iY by one update, and firing is judged from that
        /// earlier position.
        /// </summary>
        public void Update(GameTime gameTime, int InputDestX, int InputDestY, int Difficulty, SoundManager soundManager)
        {
            // Seconds feed the animation, laser and beam timers, and milliseconds feed the cadence
            // tables.
            float timer = (float)gameTime.ElapsedGameTime.TotalSeconds;
            float timer2 = (float)gameTime.ElapsedGameTime.TotalMilliseconds;

            // Both clocks advance before the bActive check, so an inactive object keeps
            // accumulating time until Generate clears it.
            fBulletDelayTimer += timer;
            fBulletDelayTimer2 += timer2;

            if (bActive == true)
            {
                if (IsImmune)
                {
                    Depop();

                    if (fScale <= 0)
                    {
                        // Reset does not end this call. The rest of the update runs on the reset
                        // state, with bTile true, so the tile branch still moves the object by
                        // iSpeed once.
                        Reset();
                    }
                }

                if (IsScaleChanging)
                {
                    // Starting at 20, the counter climbs 30, 40 … 260 and then falls back to 20.
                    // The direction only flips at or beyond the ends, so it passes 255 by one
                    // step.
                    if (MenuBarAlpha <= 20)
                    {
                        iMenuBarSens = 10;
                    }

                    else if (MenuBarAlpha >= 255)
                    {
                        iMenuBarSens = -10;
                    }

                    MenuBarAlpha += iMenuBarSens;
                }

                if (SideScroll)
                {
                    fRotation = 90;
                }

                // Beam types 62 and 63 set their own drawn position in the movement section to
                // blink on and off, so the usual copy is skipped for them.
                if (iType != 62 && iType != 63)
                {
                    if (!SideScroll)
                    {
                        Xplace = iX + iZ;
                        Yplace = iY;
                    }

                    else
                    {
                        Xplace = iX;
                        Yplace = iY + iZ;
                    }
                }

                // Tiles scroll at iSpeed toward the bottom, or toward the left in side mode. They
                // flash red for one update after a hit and are dark grey otherwise.
                if (bTile == true)
                {
                    if (!SideScroll)
                    {
                        iY += iSpeed;
                    }

                    else
                    {
                        iX += -iSpeed;
                    }

                    if (bMorfle == true)
                    {
                        Tint = Color.Red;
                        bMorfle = false;
                    }

                    else
                    {
                        Tint = new Color(40, 40, 40, 255);
                    }

                    if (bRotating == true)
                    {
                        fRotation += 2;
                        if (fRotation == 360)
                        {
                            fRotation = 0;
                        }
                    }
                }

                if (bEnemy == true)
                {
                    // bFire is lowered first so it stays true only for the update in which a timer
                    // elapses.
                    bFire = false;

                    if (bAnimating == true)
                    {
                        // Type 57's frame tracks damage: life from 1000 down to 666 shows frame 0,
                        // 665 to 333 shows frame 1, and 332 to 0 shows frame 2. Below 0 no branch
                        // matches, so frame 2 stays.
                        if (iType == 57)
                        {
                            if (iLife >= 666)
                            {
                                iCurrentFrame = 0;
                            }

                            else if (iLife < 666 && iLife >= 333)
                            {
                                iCurrentFrame = 1;
                            }

                            else if (iLife < 333 && iLife >= 0)
                            {
                                iCurrentFrame = 2;
                            }
                        }

                        else
                        {
                            // With 4 frames, the counter goes 0, 1, 2, 3, then reaches 4 and is
                            // set back to 0 in the same update, so frame 4 is never drawn. Each
                            // step waits just over 0.1 s.
                            fAnimationTimer += timer;
                            if (fAnimationTimer > 0.1)
                            {
                                if (iCurrentFrame < iFrameCount)
                                {
                                    ++iCurrentFrame;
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

                    if (IsFocusing)
                    {
                        // Turns at most SpotlightTurnSpeed (1 radian) per update from the drawn
                        // centre toward the input point.
                        spotlightAngle = TurnToFace(new Vector2(Xplace, Yplace), new Vector2(InputDestX, InputDestY), spotlightAngle, SpotlightTurnSpeed);
                    }

                    if (bRotating == true)
                    {
                        // Types 33 and 34 spin at 0.5 degrees per update instead of 2. The angle
                        // wraps to 0 on reaching 360.
                        if (iType != 33 && iType != 34)
                        {
                            fRotation += 2;
                        }

                        else
                        {
                            fRotation += 0.5f;
                        }

                        if (fRotation >= 360)
                        {
                            fRotation = 0;
                        }
                    }

                    // Puzzle blocks skip this tint logic so their SetType colour stays.
                    if(IsPuzzle == false)
                    {
                        if (bMorfle == true)
                        {
                            // The heavy blockers 53 to 56 and 60 to 65 do not turn red when hit,
                            // but their hit flag is still consumed.
                            if (iType != 53 && iType != 54 && iType != 55 && iType != 56 && iType != 60 && iType != 61 && iType != 62 &&
                                iType != 63 && iType != 64 && iType != 65)
                            {
                                Tint = Color.Red;
                            }

                            bMorfle = false;
                        }

                        else
                        {
                            // Type 100 takes its chosen colour on each update and swings
                            // MuzikAlpha between 20 and 260, the alpha of its white overlay in
                            // Draw.
                            if (iType == 100)
                            {
                                Tint = cChosenColor;

                                if (MuzikAlpha <= 20)
                                {
                                    MuzikSens = 10;
                                }

                                else if (MuzikAlpha >= 255)
                                {
                                    MuzikSens = -10;
                                }

                                MuzikAlpha += MuzikSens;
                            }

                            else
                            {
                                Tint = Color.White;
                            }
                        }
                    }
                    
                    // Shots are scheduled only while the drawn centre is within the 1280×720
                    // screen, and never for types 53 to 57. The clocks keep running off screen, so
                    // a shot can come on the first update back on screen.
                    if (Xplace >= 0 && Xplace <= 1280 && Yplace <= 720 && Yplace >= 0 && iType != 53 && iType != 54 && iType != 55 && iType != 56 && iType != 57)
                    {
                        // Bullet type 1 fires every 3000 ms at difficulty 1, 2100 ms at 2, 1200 ms
                        // at 3 and 1000 ms at 4. Because difficulty 1 is tested first, type -1
                        // uses 3000 ms at difficulty 1 and 2100 ms at difficulties 2, 3 and 4.
                        if (iBulletsType == 1)
                        {
                            if (Difficulty == 1)
                            {
                                if (fBulletDelayTimer2 >= 3000)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 2 || iType == -1)
                            {
                                if (fBulletDelayTimer2 >= 2100)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 3)
                            {
                                if (fBulletDelayTimer2 >= 1200)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 4)
                            {
                                if (fBulletDelayTimer2 >= 1000)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }
                        }

                        else if (iBulletsType == 2)
                        {
                            // Bullet type 2 is a laser burst. fLazerTimer counts on-screen
                            // seconds, and from 2 to 2.5 s the laser fires whenever 0.02 s have
                            // passed, at most once per update, which is up to about 25 shots. Then
                            // the cycle restarts.
                            fLazerTimer += timer;

                            if (fLazerTimer >= 2)
                            {
                                if (fBulletDelayTimer >= 0.02)
                                {
                                    bFire = true;
                                    fBulletDelayTimer = 0;
                                }

                                if (fLazerTimer >= 2.5f)
                                {
                                    fLazerTimer = 0;
                                }
                            }
                        }

                        else if (iBulletsType == 3)
                        {
                            // Bullet type 3 fires one shot per second, each turned 0.5 further
                            // than the last.
                            if (fBulletDelayTimer >= 1)
                            {
                                bFire = true;
                                fBulletDelayTimer = 0;
                                fBulletAngle += 0.5f;
                            }
                        }

                        else if (iBulletsType == 4)
                        {
                            // Bullet type 4 is a helix. In each 2000 ms cycle it fires every 0.3 s
                            // during the first 1000 ms at difficulty 1, or the first 1250 ms
                            // above, adding 0.5 to the angle per shot; the rest of the cycle is
                            // quiet. Since the quiet gap exceeds 0.3 s, a shot comes at the start
                            // of each window, giving about four shots per cycle at difficulty 1
                            // and five above.
                            float HelixTime = 0;

                            if (Difficulty >= 2)
                            {
                                HelixTime = 1250f;
                            }

                            else
                            {
                                HelixTime = 1000f;
                            }

                            if (fBulletDelayTimer2 >= 0 && fBulletDelayTimer2 <= HelixTime && fBulletDelayTimer >= 0.3)
                            {
                                bFire = true;
                                fBulletDelayTimer = 0;
                                fBulletAngle += 0.5f;
                            }

                            // Restarting at 2000 ms sets the length of one helix cycle.
                            if (fBulletDelayTimer2 >= 2000f)
                            {
                                fBulletDelayTimer2 = 0;
                            }
                        }

                        else if (iBulletsType == 5)
                        {
                            // Bullet type 5 waits 3000, 2500, 2000 and 2000 ms for difficulties 1
                            // to 4.
                            if (Difficulty == 1)
                            {
                                if (fBulletDelayTimer2 >= 3000)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 2)
                            {
                                if (fBulletDelayTimer2 >= 2500)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 3)
                            {
                                if (fBulletDelayTimer2 >= 2000)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 4)
                            {
                                if (fBulletDelayTimer2 >= 2000)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }
                        }

                        else if (iBulletsType == 6)
                        {
                            // Bullet type 6 waits 1500, 1500, 1200 and 1200 ms for difficulties 1
                            // to 4.
                            if (Difficulty == 1)
                            {
                                if (fBulletDelayTimer2 >= 1500)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 2)
                            {
                                if (fBulletDelayTimer2 >= 1500)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 3)
                            {
                                if (fBulletDelayTimer2 >= 1200)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 4)
                            {
                                if (fBulletDelayTimer2 >= 1200)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }
                        }

                        else if (iBulletsType == 7)
                        {
                            // Bullet type 7 waits 1500 ms at difficulty 1 and 1200 ms at any
                            // difficulty of 2 or more.
                            if (Difficulty == 1)
                            {
                                if (fBulletDelayTimer2 >= 1500)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty >= 2)
                            {
                                if (fBulletDelayTimer2 >= 1200)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }
                        }

                        else if (iBulletsType == 8)
                        {
                            // Bullet type 8 waits 1000, 875, 750 and 750 ms for difficulties 1 to
                            // 4.
                            if (Difficulty == 1)
                            {
                                if (fBulletDelayTimer2 >= 1000)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 2)
                            {
                                if (fBulletDelayTimer2 >= 875)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 3)
                            {
                                if (fBulletDelayTimer2 >= 750)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 4)
                            {
                                if (fBulletDelayTimer2 >= 750)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }
                        }

                        else if (iBulletsType == 9)
                        {
                            // Bullet type 9 waits 3000, 2500, 2250 and 2250 ms for difficulties 1
                            // to 4.
                            if (Difficulty == 1)
                            {
                                if (fBulletDelayTimer2 >= 3000)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 2)
                            {
                                if (fBulletDelayTimer2 >= 2500)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 3)
                            {
                                if (fBulletDelayTimer2 >= 2250)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 4)
                            {
                                if (fBulletDelayTimer2 >= 2250)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }
                        }

                        else if (iBulletsType == 10)
                        {
                            // Bullet types 10 to 13 share one table: 2000, 1750, 1500 and 1500 ms
                            // for difficulties 1 to 4.
                            if (Difficulty == 1)
                            {
                                if (fBulletDelayTimer2 >= 2000)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 2)
                            {
                                if (fBulletDelayTimer2 >= 1750)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 3)
                            {
                                if (fBulletDelayTimer2 >= 1500)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 4)
                            {
                                if (fBulletDelayTimer2 >= 1500)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }
                        }

                        else if (iBulletsType == 11)
                        {
                            if (Difficulty == 1)
                            {
                                if (fBulletDelayTimer2 >= 2000)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 2)
                            {
                                if (fBulletDelayTimer2 >= 1750)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 3)
                            {
                                if (fBulletDelayTimer2 >= 1500)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 4)
                            {
                                if (fBulletDelayTimer2 >= 1500)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }
                        }

                        else if (iBulletsType == 12)
                        {
                            if (Difficulty == 1)
                            {
                                if (fBulletDelayTimer2 >= 2000)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 2)
                            {
                                if (fBulletDelayTimer2 >= 1750)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 3)
                            {
                                if (fBulletDelayTimer2 >= 1500)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 4)
                            {
                                if (fBulletDelayTimer2 >= 1500)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }
                        }

                        else if (iBulletsType == 13)
                        {
                            if (Difficulty == 1)
                            {
                                if (fBulletDelayTimer2 >= 2000)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 2)
                            {
                                if (fBulletDelayTimer2 >= 1750)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 3)
                            {
                                if (fBulletDelayTimer2 >= 1500)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 4)
                            {
                                if (fBulletDelayTimer2 >= 1500)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }
                        }

                        else if (iBulletsType == 14)
                        {
                            // Bullet type 14 waits 1500, 1250, 1000 and 1000 ms for difficulties 1
                            // to 4.
                            if (Difficulty == 1)
                            {
                                if (fBulletDelayTimer2 >= 1500)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 2)
                            {
                                if (fBulletDelayTimer2 >= 1250)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 3)
                            {
                                if (fBulletDelayTimer2 >= 1000)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 4)
                            {
                                if (fBulletDelayTimer2 >= 1000)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }
                        }

                        else if (iBulletsType == 15)
                        {
                            // Bullet type 15 uses the type 14 intervals but fires only once DeltaR
                            // is at most 240, that is, after an orbiting trajectory has pulled the
                            // object in.
                            if (Difficulty == 1)
                            {
                                if (fBulletDelayTimer2 >= 1500 && DeltaR <= 240)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 2)
                            {
                                if (fBulletDelayTimer2 >= 1250 && DeltaR <= 240)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 3)
                            {
                                if (fBulletDelayTimer2 >= 1000 && DeltaR <= 240)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }

                            else if (Difficulty == 4)
                            {
                                if (fBulletDelayTimer2 >= 1000 && DeltaR <= 240)
                                {
                                    bFire = true;
                                    fBulletDelayTimer2 = 0;
                                }
                            }
                        }
                    }

                    // Vertical-mode movement. It changes iX/iY, which the next update copies into
                    // the drawn position.
                    if (!SideScroll)
                    {
                        // IsStopped pauses only the sideways run of types 60 and 61.
                        if (IsStopped == false)
                        {
                            // Type 60 bounces between offsets 0 and 128. From 0 it steps +1 per
                            // update; on the update that reaches 128 it flips direction and steps
                            // back, so iX is unchanged that update. It then steps back to 0 and
                            // flips again.
                            if (iType == 60)
                            {
                                if (MovingInitX < MovingDestX)
                                {
                                    MovingInitX += XDirection;
                                    iX += XDirection;
                                }

                                if (MovingInitX == MovingDestX)
                                {
                                    XDirection = -XDirection;
                                    MovingInitX += XDirection;
                                    iX += XDirection;
                                }

                                if (MovingInitX == 0)
                                {
                                    XDirection = -XDirection;
                                    MovingInitX += XDirection;
                                    iX += XDirection;
                                }
                            }

                            else if (iType == 61)
                            {
                                // Type 61 mirrors type 60 between 0 and -128. With XDirection 1 it
                                // first steps left, flips at -128, and returns to 0.
                                if (MovingInitX > 0 - 128)
                                {
                                    MovingInitX -= XDirection;
                                    iX -= XDirection;
                                }

                                if (MovingInitX == 0)
                                {
                                    XDirection = -XDirection;
                                    MovingInitX -= XDirection;
                                    iX -= XDirection;
                                }

                                if (MovingInitX == 0 - 128)
                                {
                                    XDirection = -XDirection;
                                    MovingInitX -= XDirection;
                                    iX -= XDirection;
                                }
                            }
                        }

                        // Beam blink cycle on fBulletDelayTimer. Up to 1 s the beam is parked off
                        // screen at x -128. Between 1 and 2 s it is shown at its place and
                        // Beam2Sound is requested on every update. At 2 s the timer restarts, and
                        // that one update keeps the previous position.
                        if (iType == 62 || iType == 63)
                        {
                            if (fBulletDelayTimer <= 1)
                            {
                                Xplace = -128;
                                Yplace = iY;
                            }

                            else if (fBulletDelayTimer >= 2)
                            {
                                fBulletDelayTimer = 0;
                            }

                            else
                            {
                                soundManager.PlaySound(soundManager.Beam2Sound);
                                Xplace = iX + iZ;
                                Yplace = iY;
                            }
                        }

                        // Trajectory 1 descends straight at iSpeed.
                        if (iTrajectoire == 1)
                        {
                            iY += iSpeed;
                        }

                        else if (iTrajectoire == 2)
                        {
                            // Trajectory 2: types 1 and 2 fall at triple speed. Other kinds move
                            // down and right until a set height, then hover around it.
                            if (iType == 1 || iType == 2)
                            {
                                iY += iSpeed * 3;
                            }

                            else if (iType == 19 || iType == 20 || iType == 75 || iType == 76)
                            {
                                // Types 19, 20, 75 and 76 level off at 180. With iSpeed 2, from iY
                                // 178 one update moves to (x + 2, 180) and the next back to 178,
                                // so the object drifts right by iSpeed every two updates around
                                // that height.
                                if (iY < 180)
                                {
                                    iY += iSpeed;
                                    iX += iSpeed;
                                }

                                else
                                {
                                    iY -= iSpeed;
                                }
                            }
                            else
                            {
                                // The remaining kinds level off at 360 in the same way.
                                if (iY < 360)
                                {
                                    iY += iSpeed;
                                    iX += iSpeed;
                                }

                                else
                                {
                                    iY -= iSpeed;
                                }
                            }
                        }

                        else if (iTrajectoire == 3)
                        {
                            // Trajectory 3 mirrors trajectory 2, drifting left.
                            if (iType == 19 || iType == 20 || iType == 75 || iType == 76)
                            {
                                if (iY < 180)
                                {
                                    iY += iSpeed;
                                    iX -= iSpeed;
                                }

                                else
                                {
                                    iY -= iSpeed;
                                }
                            }

                            else
                            {
                                if (iY < 360)
                                {
                                    iY += iSpeed;
                                    iX -= iSpeed;
                                }

                                else
                                {
                                    iY -= iSpeed;
                                }
                            }
                        }

                        else if (iTrajectoire == 4)
                        {
                            // Trajectory 4 drifts left one pixel per update while descending at
                            // iSpeed.
                            iY += iSpeed;
                            iX--;
                        }

                        else if (iTrajectoire == 5)
                        {
                            // Trajectory 5 drifts right one pixel per update while descending at
                            // iSpeed.
                            iY += iSpeed;
                            iX++;
                        }

                        else if (iTrajectoire == 6)
                        {
                            // TourCounter advances only when fAngle equals 60 exactly. After two
                            // such updates the object switches to straight descent.
                            if (fAngle == 60)
                            {
                                TourCounter++;
                            }

                            if (TourCounter == 2)
                            {
                                iTrajectoire = 1;
                            }

                            // Most kinds spin 2 degrees per update here. Types 11 and 12 stay
                            // upright, and types 27 and 28 spin 30 degrees per update.
                            if (iType != 11 && iType != 12 && iType != 27 && iType != 28)
                            {
                                fRotation += 2;
                                fAngle += 0.01f;
                            }

                            else if (iType == 11 || iType == 12)
                            {
                                fRotation = 0;
                                fAngle += 0.01f;
                            }

                            else if (iType == 27 || iType == 28)
                            {
                                fRotation += 30;
                                fAngle += 0.01f;
                            }

                            if (iType != 100)
                            {
                                // The step is (cos, sin) × 4 truncated to whole pixels. At fAngle
                                // 0.1 that is (3, 0), because 3.98 and 0.40 both truncate down,
                                // and the y step stays 0 until fAngle passes about 0.253. The
                                // curve continues until iY reaches 340, or fAngle 270; then the
                                // object falls 4 pixels per update.
                                if (iY < 340 && fAngle < 270)
                                {
                                    iX += (int)(Math.Cos(fAngle) * 4);
                                    iY += (int)(Math.Sin(fAngle) * 4);
                                }

                                else
                                {
                                    iY += 4;
                                }
                            }

                            else
                            {
                                // Type 100 sways sideways by cos × 4 while descending at iSpeed
                                // instead of following the curve.
                                iX += (int)(Math.Cos(fAngle) * 4);
                                iY += iSpeed;
                            }
                        }

                        else if (iTrajectoire == 7)
                        {
                            // Trajectory 7 is the left-bending mirror of trajectory 6, with the
                            // same TourCounter rule.
                            if (fAngle == 60)
                            {
                                TourCounter++;
                            }

                            if (TourCounter == 2)
                            {
                                iTrajectoire = 1;
                            }

                            // For types 11, 12, 27 and 28 this branch does not advance fAngle,
                            // unlike trajectory 6.
                            if (iType != 11 && iType != 12 && iType != 27 && iType != 28)
                            {
                                fRotation += 2;
                                fAngle += 0.01f;
                            }

                            else if (iType == 11 || iType == 12)
                            {
                                fRotation = 0;
                            }

                            else if (iType == 27 || iType == 28)
                            {
                                fRotation += 30;
                            }

                            if (iType != 100)
                            {
                                if (iY < 340 && fAngle < 270)
                                {
                                    // The x step is subtracted here, so the curve bends left.
                                    iX -= (int)(Math.Cos(fAngle) * 4);
                                    iY += (int)(Math.Sin(fAngle) * 4);
                                }

                                else
                                {
                                    iY += 4;
                                }
                            }

                            else
                            {
                                iX += (int)(Math.Cos(fAngle) * 4);
                                iY += iSpeed;
                            }
                        }

                        else if (iTrajectoire == 8)
                        {
                            // Trajectory 8 descends at three times iSpeed and stops once iY
                            // reaches 200, holding there. Type 100 does not move on trajectories 8
                            // and 9.
                            if (iY < 200 && iType != 100)
                            {
                                iY += iSpeed * 3;
                            }
                        }

                        else if (iTrajectoire == 9)
                        {
                            // Trajectory 9 is the same with a 400 limit.
                            if (iY < 400 && iType != 100)
                            {
                                iY += iSpeed * 3;
                            }
                        }

                        else if (iTrajectoire == 10)
                        {
                            // Trajectories 10 and 11 cross the screen horizontally at iSpeed while
                            // spinning, right and left respectively.
                            fRotation += 2;
                            iX += iSpeed;
                        }

                        else if (iTrajectoire == 11)
                        {
                            fRotation += 2;
                            iX -= iSpeed;
                        }

                        else if (iTrajectoire == 12)
                        {
                            // Trajectories 12 and 13 cross horizontally at double speed, and
                            // trajectory 14 descends at double speed.
                            iX += iSpeed * 2;
                        }

                        else if (iTrajectoire == 13)
                        {
                            iX -= iSpeed * 2;
                        }

                        else if (iTrajectoire == 14)
                        {
                            iY += iSpeed * 2;
                        }

                        else if (iTrajectoire == 15)
                        {
                            // The speed doubles once the animation reaches frame 3, the last frame
                            // of a 4-frame sheet, and drops back when the frame wraps to 0.
                            if (iCurrentFrame >= 3)
                            {
                                iY += iSpeed * 2;
                            }

                            else
                            {
                                iY += iSpeed;
                            }
                        }

                        else if (iTrajectoire == 16)
                        {
                            // Orbit around (640, 300), with the position set outright from fAngle
                            // and DeltaR. DeltaR falls from 700 by 10 per update to 150, so the
                            // object spirals in over 55 updates, and a full circle at 0.04 per
                            // update takes about 157 updates. Because y subtracts the sine, the
                            // object moves counter-clockwise on screen. The first update gives
                            // DeltaR 690 and fAngle 0.04, placing it at about (1329, 273).
                            if (fAngle == 12)
                            {
                                TourCounter++;
                            }

                            if (TourCounter == 2)
                            {
                                iTrajectoire = 1;
                            }

                            if (DeltaR > 150)
                            {
                                DeltaR -= 10;
                            }

                            fRotation += 2;
                            fAngle += 0.04f;

                            iX = 640 + (int)(Math.Cos(fAngle) * DeltaR);
                            iY = 300 - (int)(Math.Sin(fAngle) * DeltaR);
                        }

                        else if (iTrajectoire == 17)
                        {
                            // Trajectory 17 is the same orbit traversed clockwise, with fAngle
                            // decreasing.
                            if (fAngle == 12)
                            {
                                TourCounter++;
                            }

                            if (TourCounter == 2)
                            {
                                iTrajectoire = 1;
                            }

                            if (DeltaR > 150)
                            {
                                DeltaR -= 10;
                            }

                            fRotation += 2;
                            fAngle -= 0.04f;

                            iX = 640 + (int)(Math.Cos(fAngle) * DeltaR);
                            iY = 300 - (int)(Math.Sin(fAngle) * DeltaR);
                        }

                        else if (iTrajectoire == 18)
                        {
                            // Trajectory 18 is a wider, slower orbit: the radius stops at 240 and
                            // fAngle steps by 0.02, about 314 updates per circle.
                            if (fAngle == 12)
                            {
                                TourCounter++;
                            }

                            if (TourCounter == 2)
                            {
                                iTrajectoire = 1;
                            }

                            if (DeltaR > 240)
                            {
                                DeltaR -= 10;
                            }

                            fRotation += 2;
                            fAngle += 0.02f;

                            iX = 640 + (int)(Math.Cos(fAngle) * DeltaR);
                            iY = 300 - (int)(Math.Sin(fAngle) * DeltaR);
                        }

                        else if (iTrajectoire == 19)
                        {
                            // Trajectory 19 is the clockwise version of trajectory 18.
                            if (fAngle == 12)
                            {
                                TourCounter++;
                            }

                            if (TourCounter == 2)
                            {
                                iTrajectoire = 1;
                            }

                            if (DeltaR > 240)
                            {
                                DeltaR -= 10;
                            }

                            fRotation += 2;
                            fAngle -= 0.02f;

                            iX = 640 + (int)(Math.Cos(fAngle) * DeltaR);
                            iY = 300 - (int)(Math.Sin(fAngle) * DeltaR);
                        }

                        else if (iTrajectoire == 20)
                        {
                            // fAngle jumps 1.5 radians per update, so the cos and sin terms act as
                            // a jitter of up to 4 pixels around a steady descent at iSpeed.
                            if (fAngle == 12)
                            {
                                TourCounter++;
                            }

                            if (TourCounter == 2)
                            {
                                iTrajectoire = 1;
                            }

                            fRotation += 2;
                            fAngle += 1.5f;
                            iX += (int)(Math.Cos(fAngle) * 4);
                            iY += iSpeed;
                            iY -= (int)(Math.Sin(fAngle) * 4);
                        }

                        else if (iTrajectoire == 21)
                        {
                            // Trajectory 21 steps toward the input point by iSpeed on each axis
                            // independently, comparing with the drawn centre. Near the target it
                            // can overshoot by up to iSpeed and step back.
                            if (InputDestY > Yplace)
                            {
                                iY += iSpeed;
                            }

                            else if (InputDestY < Yplace)
                            {
                                iY -= iSpeed;
                            }

                            if (InputDestX > Xplace)
                            {
                                iX += iSpeed;
                            }

                            else if (InputDestX < Xplace)
                            {
                                iX -= iSpeed;
                            }
                        }

                        else if (iTrajectoire == 22)
                        {
                            // Trajectory 22 moves away from x 640 at three times iSpeed: an object
                            // in the right half goes right, and one in the left half goes left.
                            if (Xplace >= 640)
                            {
                                iX += 3 * iSpeed;
                            }

                            else if (Xplace < 640)
                            {
                                iX -= 3 * iSpeed;
                            }
                        }

                        else if (iTrajectoire == 23)
                        {
                            // Box path tied to the texture height h. At x exactly 280 it descends
                            // until iY reaches 720 - h/2 - 10, then moves right until x 1000,
                            // climbs until iY reaches h/2 + 10, and then runs right again. For h
                            // 100 the turns happen at iY 660 and 60. The drawn position is
                            // refreshed first so these tests see this update's position.
                            Xplace = iX;
                            Yplace = iY;

                            if (Xplace == 280 && iY < 720 - (int)(texture.Height / 2) - 10)
                            {
                                iY += iSpeed;
                            }

                            if (iY >= 720 - (int)(texture.Height / 2) - 10 && Xplace < 1000)
                            {
                                iX += iSpeed;
                            }

                            if (Xplace >= 1000 && iY >= (int)(texture.Height / 2) + 10)
                            {
                                iY -= iSpeed;
                            }

                            if (iY <= (int)(texture.Height / 2) + 10 && Xplace >= 1000)
                            {
                                iX += iSpeed;
                            }
                        }

                        else if (iTrajectoire == 24)
                        {
                            // Trajectory 24 moves iSpeed pixels along spotlightAngle, truncating
                            // each axis separately. With iSpeed 3 and an angle of π/4 the step is
                            // (2, 2).
                            iX += (int)(Math.Cos(spotlightAngle) * iSpeed);
                            iY += (int)(Math.Sin(spotlightAngle) * iSpeed);
                        }

                        else if (iTrajectoire == 25)
                        {
                            // Trajectory 25 is the same at twice the speed.
                            iX += (int)(Math.Cos(spotlightAngle) * 2 * iSpeed);
                            iY += (int)(Math.Sin(spotlightAngle) * 2 * iSpeed);
                        }

                        else if (iTrajectoire == 26)
                        {
                            // Trajectories 26 to 29 are spinning diagonal moves: up-right,
                            // up-left, down-right and down-left.
                            fRotation += 2;
                            iX += iSpeed;
                            iY -= iSpeed;

                        }
                        else if (iTrajectoire == 27)
                        {
                            fRotation += 2;
                            iX -= iSpeed;
                            iY -= iSpeed;
                        }

                        else if (iTrajectoire == 28)
                        {
                            fRotation += 2;
                            iX += iSpeed;
                            iY += iSpeed;
                        }

                        else if (iTrajectoire == 29)
                        {
                            fRotation += 2;
                            iX -= iSpeed;
                            iY += iSpeed;
                        }
                    }

                    // Side-mode movement uses the same pattern numbers with the axes turned, so
                    // descent becomes leftward travel (iX decreasing) and sideways offsets go to
                    // iY.
                    if (SideScroll)
                    {
                        // Side-mode type 60 bounces iY over 128 pixels. With YDirection starting
                        // at -1, the first update steps one pixel and straight back, then the run
                        // proceeds.
                        if (iType == 60)
                        {
                            if (MovingInitY < MovingDestY)
                            {
                                MovingInitY += YDirection;
                                iY += YDirection;
                            }

                            if (MovingInitY == MovingDestY)
                            {
                                YDirection = -YDirection;
                                MovingInitY += YDirection;
                                iY += YDirection;
                            }

                            if (MovingInitY <= 0)
                            {
                                YDirection = -YDirection;
                                MovingInitY += YDirection;
                                iY += YDirection;
                            }
                        }

                        else if (iType == 61)
                        {
                            // Side-mode type 61 mirrors type 60, with MovingInitY between 0 and
                            // -128.
                            if (MovingInitY > 0 - 128)
                            {
                                MovingInitY -= YDirection;
                                iY -= YDirection;
                            }

                            if (MovingInitY >= 0)
                            {
                                YDirection = -YDirection;
                                MovingInitY -= YDirection;
                                iY -= YDirection;
                            }

                            if (MovingInitY == 0 - 128)
                            {
                                YDirection = -YDirection;
                                MovingInitY -= YDirection;
                                iY -= YDirection;
                            }
                        }

                        else if (iType == 62 || iType == 63)
                        {
                            // Same blink cycle as in vertical mode, but the beam is parked above
                            // the screen at y -128, and no sound is requested in side mode.
                            if (fBulletDelayTimer <= 1)
                            {
                                Yplace = -128;
                                Xplace = iX;
                            }

                            else if (fBulletDelayTimer >= 2)
                            {
                                fBulletDelayTimer = 0;
                            }

                            else
                            {
                                Yplace = iY + iZ;
                                Xplace = iX;
                            }
                        }

                        // Trajectory 1 moves left at iSpeed.
                        if (iTrajectoire == 1)
                        {
                            iX += -iSpeed;
                        }

                        else if (iTrajectoire == 2)
                        {
                            // Types 1 and 2 move left at triple speed. Other kinds move left and
                            // up while iX is below 360 and otherwise move right by iSpeed, because
                            // subtracting -iSpeed adds it.
                            if (iType == 1 || iType == 2)
                            {
                                iX += -iSpeed * 3;
                            }

                            else
                            {
                                if (iX < 360)
                                {
                                    iX += -iSpeed;
                                    iY += -iSpeed;
                                }

                                else
                                {
                                    iX -= -iSpeed;
                                }
                            }
                        }

                        else if (iTrajectoire == 3)
                        {
                            // Below x 360 the object moves left and down, since subtracting
                            // -iSpeed raises iY. Otherwise it moves right.
                            if (iX < 360)
                            {
                                iX += -iSpeed;
                                iY -= -iSpeed;
                            }

                            else
                            {
                                iX -= -iSpeed;
                            }
                        }

                        else if (iTrajectoire == 4)
                        {
                            // Trajectories 4 and 5 move left while drifting one pixel up or down
                            // per update.
                            iX += -iSpeed;
                            iY--;
                        }

                        else if (iTrajectoire == 5)
                        {
                            iX += -iSpeed;
                            iY++;
                        }

                        else if (iTrajectoire == 6)
                        {
                            // Same angle stepping as vertical trajectory 6, with cos driving y and
                            // sin driving x. Once iY reaches 280 the object rises by 2 × Speed per
                            // update.
                            if (iType != 11 && iType != 12 && iType != 27 && iType != 28)
                            {
                                fRotation += 2;
                                fAngle += 0.01f;
                            }

                            else if (iType == 11 || iType == 12)
                            {
                                fRotation = 0;
                                fAngle += 0.01f;
                            }

                            else if (iType == 27 || iType == 28)
                            {
                                fRotation += 30;
                                fAngle += 0.01f;
                            }

                            if (iType != 100)
                            {
                                if (iY < 280)
                                {
                                    iY += (int)(Math.Cos(fAngle) * 4);
                                    iX += (int)(Math.Sin(fAngle) * 4);
                                }

                                else
                                {
                                    iY -= 2 * Speed;
                                }
                            }

                            else
                            {
                                iY += (int)(Math.Cos(fAngle) * 4);
                                iX -= iSpeed;
                            }
                        }

                        else if (iTrajectoire == 7)
                        {
                            // Trajectory 7 mirrors trajectory 6 on the y axis.
                            if (iType != 11 && iType != 12 && iType != 27 && iType != 28)
                            {
                                fRotation += 2;
                                fAngle += 0.01f;
                            }

                            else if (iType == 11 || iType == 12)
                            {
                                fRotation = 0;
                            }

                            else if (iType == 27 || iType == 28)
                            {
                                fRotation += 30;
                            }

                            if (iType != 100)
                            {
                                if (iY < 280)
                                {
                                    iY -= (int)(Math.Cos(fAngle) * 4);
                                    iX += (int)(Math.Sin(fAngle) * 4);
                                }

                                else
                                {
                                    iY -= 2 * Speed;
                                }
                            }

                            else
                            {
                                iY += (int)(Math.Cos(fAngle) * 4);
                                iX += -iSpeed;
                            }
                        }

                        else if (iTrajectoire == 8)
                        {
                            // Trajectory 8 moves left at triple speed only while iX is below 200;
                            // trajectory 9 uses 400.
                            if (iX < 200 && iType != 100)
                            {
                                iX += -iSpeed * 3;
                            }
                        }

                        else if (iTrajectoire == 9)
                        {
                            if (iX < 400 && iType != 100)
                            {
                                iX += -iSpeed * 3;
                            }
                        }

                        else if (iTrajectoire == 10)
                        {
                            // Trajectories 10 and 11 move up or down at iSpeed while spinning.
                            fRotation += 2;
                            iY += -iSpeed;
                        }

                        else if (iTrajectoire == 11)
                        {
                            fRotation += 2;
                            iY -= -iSpeed;
                        }

                        else if (iTrajectoire == 12)
                        {
                            // Trajectories 12 and 13 move vertically at double speed, and
                            // trajectory 14 moves left at double speed.
                            iY += -iSpeed * 2;
                        }

                        else if (iTrajectoire == 13)
                        {
                            iY -= -iSpeed * 2;
                        }

                        else if (iTrajectoire == 14)
                        {
                            iX += -iSpeed * 2;
                        }

                        else if (iTrajectoire == 15)
                        {
                            // Leftward speed doubles while the animation is on frame 3 or later.
                            if (iCurrentFrame >= 3)
                            {
                                iX += -iSpeed * 2;
                            }

                            else
                            {
                                iX += -iSpeed;
                            }
                        }
                    }
                }

                // Off-screen recycling. Below y 896 the object is reset, except types 209 and 210,
                // which may go down to y 1280. Otherwise it is reset when above y -384 (again
                // except 209 and 210), or when drawn left of x -512 or right of x 1792. The
                // SetType spawn points at x -256 and 1536 and at y -256 fall inside these limits.
                if (iY > 720 + 176)
                {
                    if (iType == 209 || iType == 210)
                    {
                        if (iY > 720 + 560)
                        {
                            Reset();
                        }
                    }

                    else
                    {
                        Reset();
                    }
                }

                else
                {
                    if (iY < -384 && iType != 209 && iType != 210)
                    {
                        Reset();
                    }

                    else if (Xplace < -512)
                    {
                        Reset();
                    }

                    else if (Xplace > 1792)
                    {
                        Reset();
                    }
                }
            }
        }

        /// <summary>
        /// Maximum turn per update for TurnToFace, in radians (about 57 degrees).
        /// </summary>
        private const float SpotlightTurnSpeed = 1f;
    }
}

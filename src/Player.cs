/*
 * Holds one ship's state for an XNA game: position, life, lives, experience and level, weapon
 * stats, timers, and pools of bullets, impact explosions and three side capsules. The constructor
 * loads textures through the game's ContentManager and fills every pool, so nothing is null
 * afterwards. Update advances timers each frame and derives level, speed, bullet scale and capsule
 * count from experience. It also places the reactor effects, runs the respawn phase, and sets tint
 * and animation frame. DrawShadows, ShieldDraw and PlainDraw render from the fields Update leaves,
 * while GetDamage, UpdateState, Die, Reset and EndGame change life and status from outside.
 * UpdateState raises StateChanged when the shield state differs from LastState, and the next
 * active Update syncs LastState and clears the flag.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using EasyPak;


namespace Overdriven
{
    //     ****************************
    //     *    Class Player          *
    //     ****************************
    //    Summary:
    //      Player data class.
    public class Player
    {
        //Variables used in class
        private static int GainSpeed = 0;

        /// <summary>
        /// Ship centre in screen pixels: drawing uses the frame centre as origin, and BoundingBox
        /// and CollisionBox are centred here. Both stay 0 after construction until Reset, Die or
        /// the X and Y setters move them.
        /// </summary>
        private int iX;
        private int iY;
        /// <summary>
        /// Spawn point given to the constructor; Reset and EndGame copy it back into the position.
        /// </summary>
        private int iDefaultX;
        private int iDefaultY;

        /// <summary>
        /// Normal speed is this plus GainSpeed, and Overdriven speed is half of it plus GainSpeed.
        /// At level 4 (GainSpeed 3) that gives 8 + 3 = 11 normally and 4 + 3 = 7 when Overdriven.
        /// </summary>
        private static int MovementRateMax = 8;//Max movement of ship PIXEL/FRAME
        /// <summary>
        /// Only a starting value: every Update of an active, living ship overwrites both rates from
        /// MovementRateMax and GainSpeed.
        /// </summary>
        public int iShipVerticalMoveRate = MovementRateMax;
        public int iShipHorizontalMovementRate = MovementRateMax;

        /// <summary>
        /// Points that Update maps each frame to level, gain speed, bullet scale and capsule count;
        /// EndGame sets it back to 0.
        /// </summary>
        private int iExperience;
        /// <summary>
        /// Recomputed from experience on every active Update, so a value written through Level is
        /// replaced on the next frame.
        /// </summary>
        private int iLevel = 1;

        /// <summary>
        /// Size used only by BoundingBox; the animation source rectangle uses iFrameWidth and
        /// iFrameHeight instead.
        /// </summary>
        private int iSpriteWidth = 64;
        private int iSpriteHeight = 62;
        int iWeaponLevel;
        private int iScrollRate;
        private int iFacing;
        /// <summary>
        /// Upper bound for WeaponLevel, so the weapon level can only be 0 or 1.
        /// </summary>
        private int iMaxWeaponLevel = 1;
        /// <summary>
        /// Upper bound for FireRate. FireRate may reach 4, while FireDelay caps its lookup at the
        /// last of the three table entries.
        /// </summary>
        private int iShipMaxFireRate = 4;
        /// <summary>
        /// Static because the array field initializers below use it, and a field initializer cannot
        /// read an instance field. It sets the size of both the bullet and impact explosion pools.
        /// </summary>
        private static int iMaxBullets = 48;//Max bullets that a ship can shoot at any given time

        /// <summary>
        /// Size of one animation frame. GetSourceRect steps across the sheet by iFrameWidth per
        /// frame, and the draw calls use half of each, (32, 31), as the rotation origin.
        /// </summary>
        int iFrameWidth = 64;
        int iFrameHeight = 62;
        int iSuperBombs;
        int iCredits;

        /// <summary>
        /// Current life, kept at or below fMaxLife by GetDamage; UpdateState reads it to pick the
        /// shield state.
        /// </summary>
        private float fLife = 100f;
        /// <summary>
        /// Ceiling for fLife and the length of the red part of the life bar. GetDamage moves it
        /// together with fLife and caps it at 100.
        /// </summary>
        private float fMaxLife = 100f;

        /// <summary>
        /// Set to 250 by GetDamage on damage and counted down in milliseconds by Update while the
        /// ship is active. It can end a little below zero because the last step subtracts a whole
        /// frame.
        /// </summary>
        public float DurationTimer;

        /// <summary>
        /// Shield state from UpdateState: 1 above 60 life, 2 at 60 or below, and 3 at 60 or below
        /// while Overdriven. LastState is the value Update last acknowledged, and comparing the two
        /// is what raises StateChanged.
        /// </summary>
        int iState = 1;
        int LastState = 1;

        int iWeaponFireRate;

        int iCurrentFrame;
        /// <summary>
        /// Written on every active Update from DefaultBulletScale or DefaultOverdrivenBulletScale.
        /// The experience brackets set those defaults, so they are the values that actually apply.
        /// </summary>
        int iBulletScale = 1;
        int DefaultBulletScale = 1;
        int DefaultOverdrivenBulletScale = 4;
       

        /// <summary>
        /// Delays looked up by FireDelay with the fire rate as index; rates 2, 3 and 4 all read the
        /// last entry.
        /// </summary>
        private float[] fFireRateDelay = new float[3] { 0.05f, 0.1f, 0.05f };

        /// <summary>
        /// Update adds each frame's milliseconds to fHeadHunterTimer even when the ship is inactive
        /// or dead; this delay is in the same milliseconds.
        /// </summary>
        public float fHeadHunterDelay = 1000f;
        public float fHeadHunterTimer;

        /// <summary>
        /// Length of the respawn phase in milliseconds: Update ends repopping once fRepopTimer
        /// reaches 2000.
        /// </summary>
        public float fRepopDelayTImer = 2000f;

        /// <summary>
        /// These durations are in seconds. Update divides the millisecond timers by 1000 before
        /// comparing, so Quint and Waves clear after 10 s.
        /// </summary>
        public float QuintDelayTimer = 10f;
        public float WavesDelayTimer = 10f;
        /// <summary>
        /// Delay in milliseconds, matching ButtonTimer, which Update advances on every call.
        /// </summary>
        public float ButtonTimerDelay = 500f;


        public string Controls = "X360 Controller";
        /// <summary>
        /// When nonzero, Update copies PlayerColor[ChosenColorNbr] into ChosenColor each frame, so
        /// ChosenColorNbr must stay within 0 to 4.
        /// </summary>
        public int PlayerNumber;
        public int ChosenColorNbr;

        /// <summary>
        /// Alpha of the outer white shield layers. Update steps it 200, 180, 160, 140, 120, 100 and
        /// then back to 200, a six-frame pulse.
        /// </summary>
        int AlphaMove = 200;
        /// <summary>
        /// Exposed read-only through SuperBombDelay; the matching SuperBombTimer is advanced in
        /// milliseconds by Update.
        /// </summary>
        float fSuperBombDelayTimer = 1000f;
        /// <summary>
        /// Backing values for the rotation-change properties; nothing in this class advances or
        /// compares them.
        /// </summary>
        float fHorizontalChangeCount;
        float fHorizontalChangeDelay = .01f;
        float fVerticalChangeCount;
        float fVerticalChangeDelay = .01f;
        float fBulletDelayTimer;
        float fSuperBombTimer;

        int iLives = 3;
        int iMaxLives = 3;
        int iScore;

        /// <summary>
        /// Ship rotation in degrees: 0 for vertical scrolling and 90 for side scrolling, as set by
        /// SetBulletScrolling. Every draw converts it to radians.
        /// </summary>
        float fRotation;
        /// <summary>
        /// Shield spin in degrees, advanced by 40 on each active Update.
        /// </summary>
        float fShieldRotation;
        /// <summary>
        /// Backing value for FrameLength, never negative because its setter clamps at 0.
        /// </summary>
        private float fFrameRate;
        /// <summary>
        /// Seconds accumulated by Update; fElapsed2 grows only while repopping. Reset and Die zero
        /// both.
        /// </summary>
        private float fElapsed;
        private float fElapsed2;

        private float fPowerUpSpawnCounter;
        private float fFlashBombsSpawnCounter;
        private float fLifeUpSpawnCounter;
        private float fBoardUpdateDelay;

        bool bThrusting;
        /// <summary>
        /// Damage flag raised by GetDamage for negative amounts. The next active Update tints the
        /// ship NavajoWhite, shakes it and clears the flag, so the flash lasts one frame. Charge
        /// and ChargeKeyboard do nothing while it is set.
        /// </summary>
        bool bMorfle;

        /// <summary>
        /// Both pools are filled in the constructor with one object per slot, so neither array
        /// holds null after construction.
        /// </summary>
        public BulletImpactExplosion[] BulletImpactExplosions = new BulletImpactExplosion[iMaxBullets];
        public Bullet[] Bullets = new Bullet[iMaxBullets];
        /// <summary>
        /// Raised by UpdateState when the state differs from LastState, and cleared by Update after
        /// it syncs LastState.
        /// </summary>
        bool bStateChange;
        bool bAltFire;
        bool bActive;
        bool bOverdriven;
        bool bDead;
        /// <summary>
        /// True from a non-final Die until the end of the 2000 ms respawn. While it is set,
        /// GetDamage ignores life changes and PlainDraw blinks the ship.
        /// </summary>
        bool bRepoping;
        /// <summary>
        /// Milliseconds into the respawn phase. Die and Reset start it at 0, and PlainDraw uses its
        /// remainder modulo 100 for blinking.
        /// </summary>
        float fRepopTimer = 2f;
        /// <summary>
        /// Number of active capsules, 0 to 3, that Update sets from the experience bracket.
        /// </summary>
        public int ActiveCapsulesNbr;
        float fDodgeDelayTimer = 200f;
        /// <summary>
        /// Update adds frame milliseconds to fDodgeTimer on every call; it starts equal to the 200
        /// delay.
        /// </summary>
        float fDodgeTimer = 200f;
        bool bFire;
        /// <summary>
        /// Cleared by Update once QuintTimer reaches QuintDelayTimer seconds; Reset and Die also
        /// clear it, as they do IsWavesFired.
        /// </summary>
        public bool IsQuintFired;
        public float QuintTimer;

        public bool IsWavesFired;
        public float WavesTimer;

        bool bAltFireActive;
        /// <summary>
        /// Cleared by Reset and Die; not otherwise read in this class.
        /// </summary>
        public bool AugmentCapsuleDistance;
        bool bGoL;
        bool bGoR;
        bool bKeyboard;

        /// <summary>
        /// UpdateHitsCounter clears the hit count once fTimerHit reaches fTimerHitDelay; fTimerHit
        /// changes only through the TimerHit property.
        /// </summary>
        float fTimerHit;
        float fTimerHitDelay = 1f;

        bool bShowHits;
        int iHitsCounter;
        /// <summary>
        /// True only during the Update in which the level rose above LastLevel, because Update
        /// clears it before the level check.
        /// </summary>
        public bool LevelHasChanged;
        public int LastLevel = 1;

        public float ButtonTimer;
        

        /// <summary>
        /// Read by SetBulletScrolling and by Update when placing the reactor effects.
        /// </summary>
        public bool SideScroll;

        /// <summary>
        /// Static, so all players draw from one random sequence; ShakeIt uses it.
        /// </summary>
        private static Random rndGen = new Random();

        //Ship effects
        public Reactor reactor;
        /// <summary>
        /// Reactor effects that Update repositions behind the ship each frame and reactivates when
        /// they report inactive.
        /// </summary>
        public ReactorCrame reactorCrame;
        public ShipElectricityAnimation shipelectricityanimation;
        public SpawnCircle spawncircle;
        /// <summary>
        /// Five selectable ship colours indexed by ChosenColorNbr.
        /// </summary>
        public Color[] PlayerColor = new Color[5];

        //Ship textures
        public Texture2D t2dShipUncoloredPart;
        public Texture2D t2dShipColoredPart;
        public Texture2D t2dReactor;
        public Texture2D t2dBulletImpactExplosion;
        public Texture2D t2dshipelectricityanimation;
        public Texture2D t2dShield;
        public Texture2D t2dShipBall;
        public Texture2D t2dShipWhiteBar;
        public Texture2D t2dSpawnCircle;

        public Texture2D PlayerTextureBox;

        /// <summary>
        /// Colour for the uncoloured hull texture and the inner shield layers. Update sets it to
        /// ChosenColor each frame, or to NavajoWhite for the one frame after damage.
        /// </summary>
        Color cTinting;
        public Color ChosenColor;

        /// <summary>
        /// Three side capsules that Update switches on by experience bracket, and that are updated
        /// and drawn with the ship.
        /// </summary>
        public Capsule[] capsules = new Capsule[3];
        //     *    Function Player         *
        //     ******************************
        //    Summary:
        //      Player constructor
        //
        //    Parameters:
        //      ** Game
        //       [in] Game object. Used for loading contents
        //
        //      ** X
        //       [in] Player X coord
        //
        //      ** Y
        //       [in] Player Y coord
        public Player(Game game, int X, int Y)
        {
            // Only the defaults are stored here; iX and iY stay 0 until Reset, Die or the position
            // setters move the ship.
            iDefaultX = X;
            iDefaultY = Y;
            bOverdriven = false;

            ContentManager contentmanager;
            contentmanager = game.Content;

            

            // Each Load goes through the game's ContentManager, which throws when an asset is
            // missing, so construction fails rather than leaving a null texture.
            t2dShipUncoloredPart = contentmanager.Load<Texture2D>("Textures\\Ships\\ShipBackUncolored");
            t2dShipColoredPart = contentmanager.Load<Texture2D>("Textures\\Ships\\ShipColoredPart");
            t2dReactor = contentmanager.Load<Texture2D>("Textures\\Ships\\ShipReactorSheet");
            t2dBulletImpactExplosion = contentmanager.Load<Texture2D>("Textures\\Effects\\BulletImpactExplosion");
            t2dshipelectricityanimation = contentmanager.Load<Texture2D>("Textures\\Effects\\ShipElectricityAnimation");
            t2dShield = contentmanager.Load<Texture2D>("Textures\\Ships\\Shield");
            t2dShipBall = contentmanager.Load<Texture2D>("Textures\\Ships\\ShipBall");
            t2dShipWhiteBar = contentmanager.Load<Texture2D>("Textures\\Ships\\ShipWhiteBar");
            t2dSpawnCircle = contentmanager.Load<Texture2D>("Textures\\Ships\\SpawnCircle");

            PlayerTextureBox = contentmanager.Load<Texture2D>("Textures\\Ships\\PpCb1");

            // Fills the palette that Update indexes with ChosenColorNbr.
            for (int i = 0; i < 5; i++)
            {
                PlayerColor[0] = Color.DarkViolet;
                PlayerColor[1] = Color.Blue;
                PlayerColor[2] = Color.Red;
                PlayerColor[3] = Color.Green;
                PlayerColor[4] = Color.Gold;
            }

            //Create bullet animation explosion
            for (int i = 0; i < iMaxBullets; i++)
            {
                // Each of the 48 slots receives its own explosion and bullet, so later code can
                // index any slot without a null check.
                BulletImpactExplosions[i] = new BulletImpactExplosion(t2dBulletImpactExplosion, 0, 0, 32, 32, 16);
                Bullets[i] = new Bullet(game);
            }
            for (int i = 0; i < 3; i++)
            {
                // Each capsule gets a reference back to this player and an ID equal to its index.
                // Update uses the same index to switch capsules on by level.
                capsules[i] = new Capsule(game, this);
                capsules[i].CapsuleID = i;
            }

            // The effect objects are built after the textures because each constructor is handed
            // one of them.
            spawncircle = new SpawnCircle (t2dSpawnCircle);
            reactor = new Reactor(t2dReactor, 0, 0, 16, 8, 3);
            reactorCrame = new ReactorCrame(t2dReactor, 0, 0, 16, 8, 3);
            shipelectricityanimation = new ShipElectricityAnimation(t2dshipelectricityanimation, 0, 0, 80, 100, 4);
        }

        //     ******************************
        //     *      Properties         *
        //     ******************************
        public float Life
        {
            get { return fLife; }
            // Assigns directly, skipping the clamp to MaxLife that GetDamage applies.
            set { fLife = value; }
        }

        public float MaxLife
        {
            get { return fMaxLife; }
            set { fMaxLife = value; }
        }

        /// <summary>
        /// Adds X to both MaxLife and Life, so a positive X heals and a negative X damages and also
        /// shortens the red max bar. While repopping, the change is skipped but the clamps still
        /// run. For example, 100/100 with X = -20 gives 80/80, the damage flash and DurationTimer
        /// 250. Then X = +30 gives 110/110, which is clamped to a max of 100 and life of 100.
        /// </summary>
        public void GetDamage(float X)
        {
            if (!bRepoping)
            {
                fMaxLife += X;
                fLife += X;
                if (X < 0f)
                {
                    bMorfle = true;
                    DurationTimer = 250;
                }

            }
            // A max of exactly 0 becomes 1, and fLife is then capped at whichever max results.
            if (fMaxLife > 100f) { fMaxLife = 100f; }
            else
                if (fMaxLife == 0f) { fMaxLife = 1f; }
            if (fLife > fMaxLife) { fLife = fMaxLife; }
        }

        /// <summary>
        /// Nudges the ship by a random offset; Update calls it on the frame after damage.
        /// </summary>
        public void ShakeIt()
        {
            int i;
            int j;

            // Random.Next excludes its upper bound, so j is 1 and i lies in -10 to 9, which moves
            // the ship vertically by up to 10 pixels.
            j = rndGen.Next(1, 2);
            i = rndGen.Next(-10, 10);

            if (j == 1) { iY = iY + i; }
            else
            {
                if (j == 2) { iX = iX + i; }
            }
        }

        /// <summary>
        /// Copies SideScroll into the ship rotation, both reactor effects and all 48 bullets.
        /// Setting SideScroll alone rotates nothing, so call this after changing it.
        /// </summary>
        public void SetBulletScrolling()
        {
            if (SideScroll == true)
            {
                fRotation = 90f;
                reactor.SideScroll = true;
                reactorCrame.SideScroll = true;
                for (int i = 0; i < iMaxBullets; i++)
                {
                    Bullets[i].SideScroll = true;
                }
            }
            else
                if (SideScroll == false)
                {

                    fRotation = 0f;
                    reactor.SideScroll = false;
                    reactorCrame.SideScroll = false;
                    for (int i = 0; i < iMaxBullets; i++)
                    {
                        Bullets[i].SideScroll = false;
                    }
                }
        }

        //     *    Property X            *
        //     ******************************
        //    Summary:
        //      Read/write X Coord
        public int X
        {
            get
            {
                return iX;
            }

            set
            {
                iX = value;
            }
        }

        // Returns total possible objects
        public static int MaxBullets
        {
            get
            {
                return iMaxBullets;
            }
        }

        //     *    Property Y            *
        //     ******************************
        //    Summary:
        //      Read/write Y coord
        public int Y
        {
            get
            {
                return iY;
            }

            set
            {
                iY = value;
            }
        }

        public int BulletScale
        {
            get
            {
                return iBulletScale;
            }
            set
            {
                iBulletScale = value;
            }
        }


        //     *    Property Score       *
        //     ******************************
        //    Summary:
        //      Read/Write current game score
        public int Score
        {
            get
            {
                return iScore;
            }

            set
            {
                iScore = value;
            }
        }

        // Lives
        public int Lives
        {
            get
            {
                return iLives;
            }

            set
            {
                iLives = value;
            }
        }

        public int MaxLives
        {
            get
            {
                return iMaxLives;
            }

            set
            {
                iMaxLives = value;
            }
        }

        public int Credits
        {
            get
            {
                return iCredits;
            }

            set
            {
                iCredits = value;
            }
        }


        //     *    Property Width          *
        //     *****************************
        //    Summary:
        //      Read/Write width of player sprite
        public int SpriteWidth
        {
            get
            {
                return iSpriteWidth;
            }

            set
            {
                iSpriteWidth = value;
            }
        }


        //     *    Property Height       *
        //     *****************************
        //    Summary:
        //      Read/Write height of player sprite
        public int SpriteHeight
        {
            get
            {
                return iSpriteHeight;
            }

            set
            {
                iSpriteHeight = value;
            }
        }

        //     *    Property Facing       *
        //     *****************************
        //    Summary:
        //      Read/Write facing of player sprite
        public int Facing
        {
            get
            {
                return iFacing;
            }

            set
            {
                iFacing = value;
            }
        }

        public int HitsCounter
        {
            get
            {
                return iHitsCounter;
            }

            set
            {
                iHitsCounter = value;
            }
        }

        public bool AltFireIsActive
        {
        get
        {
            return bAltFireActive;
        }

        set
        {
            bAltFireActive = value;
        }
        
        }

        // Controls
        public bool IsKeyboard
        {
            get
            {
                return bKeyboard;
            }     
            set
            {
               bKeyboard = value;           
            }
        }

        public bool IsRepoping
        {
            get
            {
                return bRepoping;
            }

            set
            {
                bRepoping = value;
            }
        }

        
        //Used for player animation
        public bool Thrusting
        {
            get
            {
                return bThrusting;
            }

            set
            {
                bThrusting = value;
            }
        }

        //Defines wether current mode is Overdriven or Normal
        public bool IsOverdriven
        {
            get
            {
                return bOverdriven;
            }

            set
            {
                bOverdriven = value;
            }
        }

        // Checks if player has died
        public bool IsDead
        {
            get
            {
                return bDead;
            }

            set
            {
                bDead = value;
            }
        }

        //Used to check wether alternative fire is being used
        public bool AltFire
        {
            get
            {
                return bAltFire;
            }

            set
            {
                bAltFire = value;
            }
        }

        // Checks if the player is firing. Used on screen update
        public bool IsFiring
        {
            get
            {
                return bFire;
            }

            set
            {
                bFire = value;
            }
        }

        // Active
        public bool IsActive
        {
            get
            {
                return bActive;
            }

            set
            {
                bActive = value;
            }
        }

        public bool GoL
        {
            get
            {
                return bGoL;
            }
            set
            {
                bGoL = value;
            }
        }

        public bool GoR
        {
            get
            {
                return bGoR;
            }
            set
            {
                bGoR = value;
            }
        }

        public bool ShowHits
        {
            get
            {
                return bShowHits;
            }

            set
            {
                bShowHits = value;
            }
        }


        //The speed at which it scrolls.
        public int ScrollRate
        {
            get
            {
                return iScrollRate;
            }

            set
            {
                iScrollRate = value;
            }
        }

        
        public float FrameLength
        {
            get
            {
                return fFrameRate;
            }
            set
            {
                // Negative frame lengths are stored as 0.
                fFrameRate = Math.Max(value, 0);
            }
        }


        //Firing delay timer. Gets timer back at 0 after being more than the fire rate property
        public float BulletDelayTimer
        {
            get
            {
                return fBulletDelayTimer;
            }

            set
            {
                fBulletDelayTimer = value;
            }
        }

        public float BoardUpdateDelay
        {
            get
            {
                return fBoardUpdateDelay;
            }

            set
            {
                fBoardUpdateDelay = value;
            }
        }

        public int VerticalMovementRate
        {
            get
            {
                return iShipVerticalMoveRate;
            }

            set
            {
                iShipVerticalMoveRate = value;
            }
        }

        public int HorizontalMovementRate
        {
            get
            {
                return iShipHorizontalMovementRate;
            }

            set
            {
                iShipHorizontalMovementRate = value;
            }
        }


        public bool IsMorfling
        {
            get
            {
                return bMorfle;
            }

            set
            {
                bMorfle = value;
            }
        }


        public float DodgeDelayTimer
        {
            get
            {
                return fDodgeDelayTimer;
            }
            set
            {
                fDodgeDelayTimer = value;
            }
        }

        public float DodgeTimer
        {
            get
            {
                return fDodgeTimer;
            }
            set
            {
                fDodgeTimer = value;
            }
        }


        //Superbomb delay timer. Gets timer back at 0 after being more than the superbomb delay property
        public float SuperBombTimer
        {
            get
            {
                return fSuperBombTimer;
            }

            set
            {
                fSuperBombTimer = value;
            }
        }



        //Counter for rotation change in horizontal controlling
        public float HorizontalChangeCount
        {
            get
            {
                return fHorizontalChangeCount;
            }

            set
            {
                fHorizontalChangeCount = value;
            }
        }

        //Delays the rotation changes of horizontal controlling
        public float HorizontalChangeDelay
        {
            get
            {
                return fHorizontalChangeDelay;
            }
            set
            {
                fHorizontalChangeDelay = value;
            }
        }


        //Counter for rotation change in vertical controlling
        public float VerticalChangeCount
        {
            get
            {
                return fVerticalChangeCount;
            }

            set
            {
                fVerticalChangeCount = value;
            }
        }


        //Delays the rotation changes of vertical controlling
        public float VerticalChangeDelay
        {
            get
            {
                return fVerticalChangeDelay;
            }
            set
            {
                fVerticalChangeDelay = value;
            }
        }


        //Timer to show Hits Counter.
        public float TimerHit
        {
            get
            {
                return fTimerHit;
            }

            set
            {
                fTimerHit = value;
            }
        }


        public float PowerUpSpawnCounter
        {
            get
            {
                return fPowerUpSpawnCounter;
            }

            set
            {
                fPowerUpSpawnCounter = value;
            }
        }


        public float FlashBombsSpawnCounter
        {
            get
            {
                return fFlashBombsSpawnCounter;
            }

            set
            {
                fFlashBombsSpawnCounter = value;
            }
        }


        public float LifeUpSpawnCounter
        {
            get
            {
                return fLifeUpSpawnCounter;
            }

            set
            {
                fLifeUpSpawnCounter = value;
            }
        }


        //     *    Function BoundingBox    *
        //     ******************************
        //    Summary:
        //      Returns player's bounding rectangle
        public Rectangle BoundingBox
        {
            get
            {
                // Sprite-sized box centred on the ship: at (100, 200) it is x 68, y 169, 64 by 62.
                return new Rectangle(iX - (iSpriteWidth / 2),
                                 iY - (iSpriteHeight / 2),
                                 iSpriteWidth,
                                 iSpriteHeight);
            }
        }

        public Rectangle CollisionBox
        {
            get
            {
                // Fixed 42 by 40 hit box centred on the ship, smaller than the sprite: at (100,
                // 200) it starts at x 79, y 180.
                return new Rectangle(iX - 21, iY - 20, 42, 40);
            }
        }

        //     *    Function SmartBombs    *
        //     ******************************
        //    Summary:
        //      Super bomb Count Property
        public int SuperBombs
        {
            get
            {
                return iSuperBombs;
            }

            set
            {
                iSuperBombs = value;
            }
        }

        //     *    Function Firerate    *
        //     ******************************
        //    Summary:
        //      Firerate property Determines howoften the ship fires
        public int FireRate
        {
            get
            {
                return iWeaponFireRate;
            }

            set
            {
                // Clamped through float to 0..4, so 7 becomes 4 and -2 becomes 0.
                iWeaponFireRate =
                    (int)MathHelper.Clamp((float)value,
                                      0, iShipMaxFireRate);
            }
        }

        // Firerate delay
        public float FireDelay
        {
            get
            {
                // Clamps the index to the table: rate 0 reads 0.05, rate 1 reads 0.1, and rates 2
                // to 4 read 0.05.
                return fFireRateDelay[Math.Min(iWeaponFireRate, fFireRateDelay.Length - 1)];
            }
        }

        //     *    Function Experience    *
        //     ******************************
        //    Summary:
        //      Experience thrust Property
        public int Experience
        {
            get
            {
                return iExperience;
            }

            set
            {
                iExperience = value;
            }
        }

        //     *    Function Level    *
        //     ******************************
        //    Summary:
        //      ShipLevel thrust Property
        public int Level
        {
            get
            {
                return iLevel;
            }

            set
            {
                iLevel = value;
            }
        }

        //     *    Function BulletLevel    *
        //     ******************************
        //    Summary:
        //      Bulletlevel property defines how powerfull are the bullets
        public int WeaponLevel
        {
            get
            {
                return iWeaponLevel;
            }

            set
            {
                // Clamped to 0..iMaxWeaponLevel, so 3 becomes 1.
                iWeaponLevel =
                    (int)MathHelper.Clamp((float)value,
                                          0, iMaxWeaponLevel);
            }
        }

        public void RemoveBullet(int iBullet)
        {
            // Only deactivates the slot; the object stays in the pool for reuse. An index outside
            // 0..47 throws.
            Bullets[iBullet].IsActive = false;
        }

        public Rectangle GetSourceRect()
        {
            // Frames sit side by side on one row: frame 1 gives x 64, y 0, 64 by 62.
            return new Rectangle(iFrameWidth * iCurrentFrame, 0, iFrameWidth, iFrameHeight);
        }


        //     *    Function Reset       *
        //     ******************************
        //    Summary:
        //      Resets Object properties to pre-defined options
        public void Reset()
        {
            // Restores a fresh ship at the spawn point and plays the spawn circle there. Lives,
            // score, experience and level are left untouched.
            iWeaponFireRate = 0;
            iWeaponLevel = 0;
            iScrollRate = 0;
            iFacing = 0;

            iX = iDefaultX;
            iY = iDefaultY;
            
            fMaxLife = 100f;
            fLife = 100f;

            bOverdriven = false;
            IsQuintFired = false;
            IsWavesFired = false;
            fRepopTimer = 0f;
            bRepoping = false;
            bMorfle = false;
            fElapsed2 = 0f;
            fElapsed = 0f;


            spawncircle.Spawn(iX, iY);
            AugmentCapsuleDistance = false;
            LevelHasChanged = false;
            // With LastLevel back at 1, the first Update after a Reset with, say, 20000 experience
            // computes level 4 and raises LevelHasChanged again.
            LastLevel = 1;
        }

        //     *    Function EndGame     *
        //     ******************************
        //    Summary:
        //      Resets position, life and level when the game ends
        public void EndGame()
        {
            // Puts position, life and level back to game-start values and zeroes experience.
            // Lives, score and respawn flags are left as they are, and no spawn circle is played.
            iWeaponFireRate = 0;
            iWeaponLevel = 0;
            iScrollRate = 0;
            iFacing = 0;

            iX = iDefaultX;
            iY = iDefaultY;

            fLife = 100f;
            fMaxLife = 100f;

            iLevel = 1;
            iExperience = 0;
            bOverdriven = false;
            LastLevel = 1;
        }

        public float SuperBombDelay
        {

            get { return fSuperBombDelayTimer; }
        }

        //     *    Function Die                *
        //     ************************************
        //    Summary:
        //      Resets Object properties after Player has died
        //       (loses life)
        public void Die()
        {
            //Reset partial parameters
            iWeaponFireRate = 0;
            iWeaponLevel = 0;
            iScrollRate = 0;
            iFacing = 0;

            //Reset life
            fMaxLife = 100f;
            fLife = 100f;

            bOverdriven = false;
            // Takes one life per call; experience and level are kept. With 1 life left this
            // reaches 0, and the check below marks the player dead instead of respawning.
            iLives--;

            fRepopTimer = 0f;
            fElapsed2 = 0f;
            fElapsed = 0f;
            IsQuintFired = false;
            IsWavesFired = false;
            bMorfle = false;
            bShowHits = false;

            AugmentCapsuleDistance = false;

            //Move back inside the screen
            if (iY > 760) { iY = 640; }
            // Positions below 760 or outside -40..1320 horizontally are pulled back to 640 so the
            // respawn starts on screen. For example, a ship at (1400, 300) respawns at (640, 300).
            if ((iX > 1320) || (iX < -40)) { iX = 640; }

            //Set status
            if (iLives <= 0)
            {
                // Update and every draw method skip a dead player.
                IsDead = true;
            }
            else
            {
                // Starts the 2000 ms respawn that Update counts down, during which GetDamage
                // changes nothing.
                bRepoping = true;

                spawncircle.Spawn(iX, iY);

            }
        }

        public Color Tint
        {
            get
            {
                return cTinting;
            }
            set
            {
                cTinting = value;
            }
        }


        public void Charge(int X)
        {
            // Drops life to 20 when it is at least 20 and no damage flag is pending, so 75 becomes
            // 20 and 15 is left alone. UnCharge then restores it point by point.
            if (Life >= 20f && !IsMorfling) { fLife = 20f; }
        }

        public void ChargeKeyboard()
        {
            if (Life >= 20f && !IsMorfling) { fLife = 20f; }
        }

        public void UnCharge()
        {
            // Adds one point per call while below MaxLife, so climbing from 20 back to 100 takes
            // 80 calls.
            if (fLife < fMaxLife)
            {
                fLife++;
            }
        }

        public void UpdateState()
        {
            // Life above 100 matches no branch and keeps the previous state. For example, life 70
            // gives 1, and life 45 gives 3 when Overdriven and 2 otherwise.
            if ((fLife <= 100f) && (fLife > 60f))
            {
                iState = 1;
            }
            else if (fLife <= 60f)
            {
                if (IsOverdriven)
                {
                    iState = 3;
                }
                else
                {
                    iState = 2;
                }
            }
            // LastState is synced only in Update, so a change stays flagged until then. Entering
            // state 3 also starts the electricity effect 40 pixels above the ship in the chosen
            // colour.
            if (iState != LastState)
            {
                bStateChange = true;
                if (iState == 3)
                {
                    shipelectricityanimation.Activate(this.X, this.Y - 40, ChosenColor);
                }
            }
        }

        public int State
        {
            get { return iState; }
            // Writing State directly bypasses the life thresholds until the next UpdateState.
            set { iState = value; }
        }

        public bool StateChanged
        {
            get { return bStateChange; }
            set { bStateChange = value; }
        }

        //     *    Function ShieldDraw     *
        //     ********************************
        //    Summary:
        //      Draws ship shield
        //
        //    Parameters:
        //      ** spriteBatch
        //       [in] SpriteBatch object
        public void ShieldDraw(SpriteBatch spriteBatch)
        {
            // Each layer is drawn as a white copy with the pulsing AlphaMove alpha, then a tinted
            // copy slightly smaller. State 3 uses the ball texture at scales 1.6 and 1.5, and
            // states 1 and 2 use the shield at 1.6 and 1.5. State 1 adds a counter-rotating pair
            // at 1.4 and 1.2, so a healthy ship shows four layers.
            if (IsActive && (!IsDead))
            {
                if (iState == 3)
                {
                    spriteBatch.Draw(t2dShipBall, new Vector2((float)iX, (float)iY), new Rectangle(0, 0, 64, 62), new Color(255, 255, 255, AlphaMove), MathHelper.ToRadians(fShieldRotation), new Vector2(iFrameWidth / 2, iFrameHeight / 2), 1.6f, SpriteEffects.None, 0f);
                    spriteBatch.Draw(t2dShipBall, new Vector2((float)iX, (float)iY), new Rectangle(0, 0, 64, 62), cTinting, MathHelper.ToRadians(fShieldRotation), new Vector2(iFrameWidth / 2, iFrameHeight / 2), 1.5f, SpriteEffects.None, 0f);
                }
                if ((iState == 2) || (iState == 1))
                {
                    spriteBatch.Draw(t2dShield, new Vector2((float)iX, (float)iY), new Rectangle(0, 0, 64, 62), new Color(255, 255, 255, AlphaMove), MathHelper.ToRadians(fShieldRotation), new Vector2(iFrameWidth / 2, iFrameHeight / 2), 1.6f, SpriteEffects.None, 0f);
                    spriteBatch.Draw(t2dShield, new Vector2((float)iX, (float)iY), new Rectangle(0, 0, 64, 62), cTinting, MathHelper.ToRadians(fShieldRotation), new Vector2(iFrameWidth / 2, iFrameHeight / 2), 1.5f, SpriteEffects.None, 0f);
                }
                if (iState == 1)
                {
                    spriteBatch.Draw(t2dShield, new Vector2((float)iX, (float)iY), new Rectangle(0, 0, 64, 62), new Color(255, 255, 255, AlphaMove), MathHelper.ToRadians(-fShieldRotation), new Vector2(iFrameWidth / 2, iFrameHeight / 2), 1.4f, SpriteEffects.None, 0f);
                    spriteBatch.Draw(t2dShield, new Vector2((float)iX, (float)iY), new Rectangle(0, 0, 64, 62), cTinting, MathHelper.ToRadians(-fShieldRotation), new Vector2(iFrameWidth / 2, iFrameHeight / 2), 1.2f, SpriteEffects.None, 0f);
                }


            }
        }

        public void PlainDraw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            if (IsActive && (!IsDead))
            {
                // Capsules are drawn before the hull so that, when the batch keeps submission
                // order, the ship covers them.
                if (bRepoping == false)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        capsules[i].Draw(spriteBatch, gameTime);
                    }
                    spriteBatch.Draw(t2dShipUncoloredPart, new Vector2((float)iX, (float)iY), GetSourceRect(), cTinting, MathHelper.ToRadians(fRotation), new Vector2(iFrameWidth / 2, iFrameHeight / 2), 1f, SpriteEffects.None, 0f);
                    // The life bar is drawn in up to four passes: black at full height, red scaled
                    // by MaxLife, yellow flashing at 20 life or less, then green scaled by fLife.
                    // With MaxLife 80 and life 40, red covers 80% of the bar height and green 40%.
                    if (iCurrentFrame == 0)
                    {
                        spriteBatch.Draw(t2dShipWhiteBar, new Vector2((float)iX, (float)iY + 4), new Rectangle(0, 0, t2dShipWhiteBar.Width, t2dShipWhiteBar.Height), Color.Black, MathHelper.ToRadians(fRotation), new Vector2(t2dShipWhiteBar.Width / 2, t2dShipWhiteBar.Height / 2), 1f, SpriteEffects.None, 0f);
                        spriteBatch.Draw(t2dShipWhiteBar, new Vector2((float)iX, (float)iY + 4), new Rectangle(0, 0, t2dShipWhiteBar.Width, (int)(t2dShipWhiteBar.Height * MaxLife / 100)), Color.Red, MathHelper.ToRadians(fRotation), new Vector2(t2dShipWhiteBar.Width / 2, t2dShipWhiteBar.Height / 2), 1f, SpriteEffects.None, 0f);
                        if (fLife <= 20f)
                        {
                            TimeSpan timer = gameTime.TotalGameTime;
                            // Milliseconds % 100 < 50 lights the yellow warning for the first 50
                            // ms of each 100 ms of game time.
                            if (timer.Milliseconds % 100 < 50)
                            {

                                spriteBatch.Draw(t2dShipWhiteBar, new Vector2((float)iX, (float)iY + 4), new Rectangle(0, 0, t2dShipWhiteBar.Width, (int)(t2dShipWhiteBar.Height * MaxLife / 100)), Color.Yellow, MathHelper.ToRadians(fRotation), new Vector2(t2dShipWhiteBar.Width / 2, t2dShipWhiteBar.Height / 2), 1f, SpriteEffects.None, 0f);
                            }
                        }
                        spriteBatch.Draw(t2dShipWhiteBar, new Vector2((float)iX, (float)iY + 4), new Rectangle(0, 0, t2dShipWhiteBar.Width, (int)(t2dShipWhiteBar.Height * fLife / 100)), Color.Green, MathHelper.ToRadians(fRotation), new Vector2(t2dShipWhiteBar.Width / 2, t2dShipWhiteBar.Height / 2), 1f, SpriteEffects.None, 0f);
                    }
                    else
                        if (iCurrentFrame == 1)
                        {
                            // Frame 1 repeats the same four-pass bar shifted 7 pixels left; frame
                            // 2 below shifts it 7 pixels right.
                            spriteBatch.Draw(t2dShipWhiteBar, new Vector2((float)iX - 7, (float)iY + 4), new Rectangle(0, 0, t2dShipWhiteBar.Width, t2dShipWhiteBar.Height), Color.Black, MathHelper.ToRadians(fRotation), new Vector2(t2dShipWhiteBar.Width / 2, t2dShipWhiteBar.Height / 2), 1f, SpriteEffects.None, 0f);
                            spriteBatch.Draw(t2dShipWhiteBar, new Vector2((float)iX - 7, (float)iY + 4), new Rectangle(0, 0, t2dShipWhiteBar.Width, (int)(t2dShipWhiteBar.Height * MaxLife / 100)), Color.Red, MathHelper.ToRadians(fRotation), new Vector2(t2dShipWhiteBar.Width / 2, t2dShipWhiteBar.Height / 2), 1f, SpriteEffects.None, 0f);
                            if (fLife <= 20f)
                            {
                                TimeSpan timer = gameTime.TotalGameTime;
                                if (timer.Milliseconds % 100 < 50)
                                {
                                    spriteBatch.Draw(t2dShipWhiteBar, new Vector2((float)iX - 7, (float)iY + 4), new Rectangle(0, 0, t2dShipWhiteBar.Width, (int)(t2dShipWhiteBar.Height * MaxLife / 100)), Color.Yellow, MathHelper.ToRadians(fRotation), new Vector2(t2dShipWhiteBar.Width / 2, t2dShipWhiteBar.Height / 2), 1f, SpriteEffects.None, 0f);
                                }
                            }
                            spriteBatch.Draw(t2dShipWhiteBar, new Vector2((float)iX - 7, (float)iY + 4), new Rectangle(0, 0, t2dShipWhiteBar.Width, (int)(t2dShipWhiteBar.Height * fLife / 100)), Color.Green, MathHelper.ToRadians(fRotation), new Vector2(t2dShipWhiteBar.Width / 2, t2dShipWhiteBar.Height / 2), 1f, SpriteEffects.None, 0f);
                        }
                        else
                            if (iCurrentFrame == 2)
                            {
                                spriteBatch.Draw(t2dShipWhiteBar, new Vector2((float)iX + 7, (float)iY + 4), new Rectangle(0, 0, t2dShipWhiteBar.Width, t2dShipWhiteBar.Height), Color.Black, MathHelper.ToRadians(fRotation), new Vector2(t2dShipWhiteBar.Width / 2, t2dShipWhiteBar.Height / 2), 1f, SpriteEffects.None, 0f);
                                spriteBatch.Draw(t2dShipWhiteBar, new Vector2((float)iX + 7, (float)iY + 4), new Rectangle(0, 0, t2dShipWhiteBar.Width, (int)(t2dShipWhiteBar.Height * MaxLife / 100)), Color.Red, MathHelper.ToRadians(fRotation), new Vector2(t2dShipWhiteBar.Width / 2, t2dShipWhiteBar.Height / 2), 1f, SpriteEffects.None, 0f);
                                if (fLife <= 20f)
                                {
                                    TimeSpan timer = gameTime.TotalGameTime;
                                    if (timer.Milliseconds % 100 < 50)
                                    {

                                        spriteBatch.Draw(t2dShipWhiteBar, new Vector2((float)iX + 7, (float)iY + 4), new Rectangle(0, 0, t2dShipWhiteBar.Width, (int)(t2dShipWhiteBar.Height * MaxLife / 100)), Color.Yellow, MathHelper.ToRadians(fRotation), new Vector2(t2dShipWhiteBar.Width / 2, t2dShipWhiteBar.Height / 2), 1f, SpriteEffects.None, 0f);
                                    }
                                }
                                spriteBatch.Draw(t2dShipWhiteBar, new Vector2((float)iX + 7, (float)iY + 4), new Rectangle(0, 0, t2dShipWhiteBar.Width, (int)(t2dShipWhiteBar.Height * fLife / 100)), Color.Green, MathHelper.ToRadians(fRotation), new Vector2(t2dShipWhiteBar.Width / 2, t2dShipWhiteBar.Height / 2), 1f, SpriteEffects.None, 0f);
                            }
                    // The coloured part is drawn untinted last, on top of the hull and the bar.
                    spriteBatch.Draw(t2dShipColoredPart, new Vector2((float)iX, (float)iY), GetSourceRect(), Color.White, MathHelper.ToRadians(fRotation), new Vector2(iFrameWidth / 2, iFrameHeight / 2), 1f, SpriteEffects.None, 0f);
                }
                else
                    if ((bRepoping == true) && (fRepopTimer % 100 > 70))
                    {
                        spriteBatch.Draw(t2dShipUncoloredPart, new Vector2((float)iX, (float)iY), GetSourceRect(), cTinting, MathHelper.ToRadians(fRotation), new Vector2(iFrameWidth / 2, iFrameHeight / 2), 1f, SpriteEffects.None, 0f);
                        spriteBatch.Draw(t2dShipColoredPart, new Vector2((float)iX, (float)iY), GetSourceRect(), Color.White, MathHelper.ToRadians(fRotation), new Vector2(iFrameWidth / 2, iFrameHeight / 2), 1f, SpriteEffects.None, 0f);
                    }
            }
        }

        public void DrawShadows(SpriteBatch spriteBatch)
        {
            if (IsActive && ((!IsDead)))
            {
                for (int i = 0; i < 3; i++)
                {
                    capsules[i].DrawShadows(spriteBatch);
                }
                // Black silhouette at alpha 90, offset 60 pixels right and down; shadows are drawn
                // even while repopping.
                spriteBatch.Draw(t2dShipUncoloredPart, new Vector2((float)iX + 60, (float)iY + 60), GetSourceRect(), new Color(0, 0, 0, 90), MathHelper.ToRadians(fRotation), new Vector2(iFrameWidth / 2, iFrameHeight / 2), 1f, SpriteEffects.None, 0f);
            }
        }

        public void UpdateHitsCounter()
        {
            // Hits stay visible while the timer is under the delay and the count is nonzero; once
            // the delay is reached, both are cleared.
            if (fTimerHit >= fTimerHitDelay) { iHitsCounter = 0; bShowHits = false; }
            else { if (iHitsCounter != 0) { bShowHits = true; } }
        }

        public void UpdateAI(GameTime gameTime, int InputDestX, int InputDestY)
        {
        }

        //     *    Function Update         *
        //     ******************************
        //    Summary:
        //      Updates player object on every frame
        //
        //    Parameters:
        //      ** gameTime
        //       [in] GameTime object
        public void Update(GameTime gametime)
        {
            // These timers advance before the active check, so they run even for an inactive or
            // dead ship. Milliseconds is the millisecond component of the TimeSpan, which equals
            // the whole frame only for frames under a second.
            fElapsed += (float)gametime.ElapsedGameTime.TotalSeconds;
            fDodgeTimer += gametime.ElapsedGameTime.Milliseconds;
            fSuperBombTimer += gametime.ElapsedGameTime.Milliseconds;
            fHeadHunterTimer += gametime.ElapsedGameTime.Milliseconds;
            ButtonTimer += gametime.ElapsedGameTime.Milliseconds;

            // With PlayerNumber 0, ChosenColor is left as it was.
            if(PlayerNumber != 0)
            {
                ChosenColor = PlayerColor[ChosenColorNbr];
            }

            //Update if active
            if ((bActive) && (!IsDead))
            {
                if (DurationTimer > 0)
                {
                    DurationTimer -= (float)gametime.ElapsedGameTime.Milliseconds;
                }

                if (IsQuintFired == true)
                {
                    QuintTimer += gametime.ElapsedGameTime.Milliseconds;
                    // At 16 ms frames, QuintTimer reaches 10000 after 625 frames; the flag then
                    // clears and the timer restarts at 0.
                    if (QuintTimer / 1000 >= QuintDelayTimer)
                    {
                        QuintTimer = 0f;
                        IsQuintFired = false;

                    }
                }

                if (IsWavesFired == true)
                {
                    WavesTimer += gametime.ElapsedGameTime.Milliseconds;
                    // Same countdown as Quint, using WavesDelayTimer seconds.
                    if (WavesTimer / 1000 >= WavesDelayTimer)
                    {
                        WavesTimer = 0f;
                        IsWavesFired = false;

                    }
                }

                // Cleared first so that the flag lasts only for the Update in which the level
                // rose.
                LevelHasChanged = false;
                //Takes points added by kills to define ship level

                if (iExperience < 5000)
                {
                    // Levels by experience: under 5000 is level 1, then levels 2 to 9 start at
                    // 5000, 10000, 18000, 40000, 65000, 90000, 120000 and 150000. Gain speed runs
                    // 1, 2, 2, 3, 3, 4 and then stays 4. Capsules switch on one at a time at
                    // levels 3, 5 and 7. Bullet scale becomes 2 from level 8, and the Overdriven
                    // scale 6 at level 9. For example, 45000 gives level 5, gain 3, capsules 0 and
                    // 1.
                    iLevel = 1;
                    GainSpeed = 1;
                    DefaultBulletScale = 1;
                    DefaultOverdrivenBulletScale = 5;
                    capsules[0].IsActive = false;
                    capsules[1].IsActive = false;
                    capsules[2].IsActive = false;
                    ActiveCapsulesNbr = 0;
                }
                else if (iExperience >= 5000 && iExperience < 10000)
                {
                    iLevel = 2;
                    GainSpeed = 2;
                    DefaultBulletScale = 1;
                    DefaultOverdrivenBulletScale = 5;
                    capsules[0].IsActive = false;
                    capsules[1].IsActive = false;
                    capsules[2].IsActive = false;
                    ActiveCapsulesNbr = 0;
                }
                else if (iExperience >= 10000 && iExperience < 18000)
                {
                    iLevel = 3;
                    GainSpeed = 2;
                    DefaultBulletScale = 1;
                    DefaultOverdrivenBulletScale = 5;
                    capsules[0].IsActive = true;
                    capsules[1].IsActive = false;
                    capsules[2].IsActive = false;
                    ActiveCapsulesNbr = 1;

                }
                else if (iExperience >= 18000 && iExperience < 40000)
                {
                    iLevel = 4;
                    GainSpeed = 3;
                    DefaultBulletScale = 1;
                    DefaultOverdrivenBulletScale = 5;
                    capsules[0].IsActive = true;
                    capsules[1].IsActive = false;
                    capsules[2].IsActive = false;
                    ActiveCapsulesNbr = 1;
                }
                else if (iExperience >= 40000 && iExperience < 65000)
                {
                    iLevel = 5;
                    GainSpeed = 3;
                    DefaultBulletScale = 1;
                    DefaultOverdrivenBulletScale = 5;
                    capsules[0].IsActive = true;
                    capsules[1].IsActive = true;
                    capsules[2].IsActive = false;
                    ActiveCapsulesNbr = 2;
                }
                else if (iExperience >= 65000 && iExperience < 90000)
                {
                    iLevel = 6;
                    GainSpeed = 4;
                    DefaultBulletScale = 1;
                    DefaultOverdrivenBulletScale = 5;
                    capsules[0].IsActive = true;
                    capsules[1].IsActive = true;
                    capsules[2].IsActive = false;
                    ActiveCapsulesNbr = 2;
                }
                else if (iExperience >= 90000 && iExperience < 120000)
                {
                    iLevel = 7;
                    GainSpeed = 4;
                    DefaultBulletScale = 1;
                    DefaultOverdrivenBulletScale = 5;
                    capsules[0].IsActive = true;
                    capsules[1].IsActive = true;
                    capsules[2].IsActive = true;
                    ActiveCapsulesNbr = 3;
                }
                else if (iExperience >= 120000 && iExperience < 150000)
                {
                    iLevel = 8;
                    GainSpeed = 4;
                    DefaultBulletScale = 2;
                    DefaultOverdrivenBulletScale = 5;
                    capsules[0].IsActive = true;
                    capsules[1].IsActive = true;
                    capsules[2].IsActive = true;
                    ActiveCapsulesNbr = 3;
                }
                else if (iExperience >= 150000)
                {
                    iLevel = 9;
                    GainSpeed = 4;
                    DefaultBulletScale = 2;
                    DefaultOverdrivenBulletScale = 6;
                    capsules[0].IsActive = true;
                    capsules[1].IsActive = true;
                    capsules[2].IsActive = true;
                    ActiveCapsulesNbr = 3;
                }

                // Falling experience lowers iLevel but not LastLevel, so regaining a level already
                // reached raises no flag.
                if (iLevel > LastLevel)
                {
                    LevelHasChanged = true;
                    LastLevel = iLevel;
                }

                if (this.bOverdriven == true)
                {

                    // At level 9, Overdriven gives speed 4 + 4 = 8 and bullet scale 6, while
                    // normal mode gives 8 + 4 = 12 and scale 2.
                    iShipVerticalMoveRate = (MovementRateMax / 2) + GainSpeed;
                    iShipHorizontalMovementRate = (MovementRateMax / 2) + GainSpeed;
                    BulletScale = DefaultOverdrivenBulletScale;
                
                }
                else
                {

                    iShipVerticalMoveRate = MovementRateMax + GainSpeed;
                    iShipHorizontalMovementRate = MovementRateMax + GainSpeed;
                    BulletScale = DefaultBulletScale;
                
                }

                // All three capsules receive Update with this player, whether or not their bracket
                // switched them on.
                for (int i = 0; i < 3; i++)
                {
                    capsules[i].Update(gametime, this);
                }
                reactor.Update(gametime);
                reactorCrame.Update(gametime);
                shipelectricityanimation.Update(gametime);
                spawncircle.Update(gametime, iX, iY);
                // Reactor trails sit half the hull texture height behind the centre, with the
                // second one 5 pixels further out. They go below the ship when scrolling
                // vertically and to its left when side scrolling, matching the 90 degree rotation.
                if (SideScroll == false)
                {
                    reactor.X = X;
                    reactor.Y = Y + t2dShipUncoloredPart.Height / 2;
                    reactorCrame.X = X;
                    reactorCrame.Y = Y + t2dShipUncoloredPart.Height / 2 + 5;
                    // Reactivated whenever the effect reports inactive, so the trail restarts at
                    // the current position.
                    if (reactor.IsActive == false)
                    {
                        reactor.Activate(iX, iY + +t2dShipUncoloredPart.Height / 2);
                    }
                    if (reactorCrame.IsActive == false)
                    {
                        reactorCrame.Activate(iX, iY + +t2dShipUncoloredPart.Height / 2 + 5);
                    }
                }
                else
                    if (SideScroll == true)
                    {
                        reactor.X = X - t2dShipUncoloredPart.Height / 2;
                        reactor.Y = Y;
                        reactorCrame.X = X - t2dShipUncoloredPart.Height / 2 - 5;
                        reactorCrame.Y = Y;
                        if (reactor.IsActive == false)
                        {
                            reactor.Activate(iX - t2dShipUncoloredPart.Height / 2, iY);
                        }
                        if (reactorCrame.IsActive == false)
                        {
                            reactorCrame.Activate(iX - t2dShipUncoloredPart.Height / 2 - 5, iY);
                        }
                    }
                if ((bRepoping == true))
                {
                    fElapsed2 += (float)gametime.ElapsedGameTime.TotalSeconds;
                    // Milliseconds accumulate until 2000; at 16 ms frames the respawn lasts 125
                    // frames before repopping ends.
                    fRepopTimer += gametime.ElapsedGameTime.Milliseconds;
                    if (fRepopTimer >= fRepopDelayTImer)
                    {
                        bRepoping = false;
                        fRepopTimer = 0f;
                    }
                }

                // The angle runs 0, 40, … 360, 400 and then resets to 0, since 360 still passes
                // the <= 360 test.
                if (fShieldRotation <= 360)
                {
                    fShieldRotation += 40;
                }
                else
                {
                    fShieldRotation = 0;
                }

                if (bStateChange == true)
                {
                    // Acknowledges the change raised by UpdateState, so StateChanged reads true
                    // for at most one Update.
                    LastState = iState;
                    bStateChange = false;
                }

                if (AlphaMove > 100)
                {
                    AlphaMove -= 20;
                }
                else
                {
                    AlphaMove = 200;
                }




                if (bMorfle == true)
                {
                    cTinting = Color.NavajoWhite;
                    bMorfle = false;
                    // ShakeIt runs once per damage flag, moving the ship vertically.
                    ShakeIt();
                }
                else
                {
                    cTinting = ChosenColor;
                }
                // Update animation frame
                if (bThrusting == true)
                {
                    // While thrusting, facing 0 shows frame 2, facing 1 shows frame 1, and
                    // anything else frame 0. PlainDraw shifts the life bar to match the frame.
                    if (iFacing == 0) { iCurrentFrame = 2; }
                    else
                        if (iFacing == 1) { iCurrentFrame = 1; }
                        else
                            iCurrentFrame = 0;
                }
                else
                {
                    iCurrentFrame = 0;
                }

                // Outside the play area the ship takes 20 damage every frame. From 100/100, five
                // frames give 80, 60, 40, 20 and 0 for both values, after which GetDamage raises
                // the max to 1. A repopping ship loses nothing.
                if (iY > 760 || (iX > 1320) || (iX < -40))
                {
                    GetDamage(-20f);
                }
            }
        }
    }
}

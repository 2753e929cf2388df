/*
 * Runs one multi-part boss on XNA. Generate stores five part textures and per-type start values.
 * Update moves parts 2 to 5 around part 1 and advances the clocks, animation and hit tint.
 * BossBehaviour chooses a phase from remaining life, moves part 1 and, inside timed windows, fires
 * bullets and spawns enemies through GameManager's pools. The two Draw overloads render shadows,
 * then parts and a life bar. Update and BossBehaviour share fBulletDelayTimer: Update only adds
 * elapsed time, the attack blocks zero it to end each cycle, and Generate must run before Update
 * or Draw, which read what it sets.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using EasyPak;


namespace Overdriven
{
    /// <summary>
    /// Holds all state for one boss: five part textures, per-part positions, firing flags and
    /// spotlight angles, life, phase and the timers that drive attacks. Most fields are public so
    /// the caller can read positions for collisions and toggle part flags. Generate, Update, Draw
    /// and BossBehaviour each branch on iType separately, so the per-type offsets in each must
    /// agree. For example, a part placed 200 pixels out in Generate is moved to whatever Update
    /// computes for that type on the next call.
    /// </summary>
    public class Boss
    {
     /// <summary>
     /// One generator shared by every Boss instance, used for retargeting and for pink bullet
     /// angles. Because it is static, all bosses draw successive values from a single sequence
     /// rather than each holding their own.
     /// </summary>
     private static Random rndGen = new Random();

        //Textures
        Texture2D TexturePartie1;
        Texture2D TexturePartie2;
        Texture2D TexturePartie3;
        Texture2D TexturePartie4;
        Texture2D TexturePartie5;
        /// <summary>
        /// Texture for the life bar, drawn twice in Draw: once full width as a dark backing, once
        /// cropped to the share of life left.
        /// </summary>
        Texture2D Lifebar;
        /// <summary>
        /// Colour passed to most part draws. Update overwrites it on every active call, red for one
        /// update after a hit and white otherwise.
        /// </summary>
        Color cTinting;
        /// <summary>
        /// Set to orange by Generate and exposed through ChosenColor; the part draws here use
        /// cTinting or fixed colours instead.
        /// </summary>
        Color cChosenColor;

        //Dimensions des textures
        int TexturePartie1Width;
        /// <summary>
        /// Texture sizes cached by Generate. BoundingBox and CollisionBox read part 1's cached
        /// width and height from these fields rather than from the texture.
        /// </summary>
        int TexturePartie2Width;
        int TexturePartie3Width;
        int TexturePartie4Width;
        int TexturePartie5Width;

        int TexturePartie1Height;
        int TexturePartie2Height;
        int TexturePartie3Height;
        int TexturePartie4Height;
        int TexturePartie5Height;

        /// <summary>
        /// Backing value for the Speed property; nothing in this class moves the boss by it.
        /// </summary>
        int iSpeed;

        /// <summary>
        /// Phase seen at the start of the previous BossBehaviour call. When it differs from Phase,
        /// the attack timer restarts, so a new phase begins its pattern from zero rather than
        /// part-way through.
        /// </summary>
        public int LastPhase = 1;
        /// <summary>
        /// Remaining hit points. Generate sets it to iMaxLife and GetDamage lowers it, and it can
        /// go below zero when a hit is larger than what is left. For example, 150 life and a 400
        /// hit leaves -250.
        /// </summary>
        public int Life;
        /// <summary>
        /// Per-type maximum life. It is used for the phase thresholds, the type 5 part-loss
        /// thresholds and the life bar width, where Draw divides by it.
        /// </summary>
        int iMaxLife;

        int BoundingBoxWidth;
        int BoundingBoxHeight;

        /// <summary>
        /// Frame index into part 1's horizontal strip. The animation step in Update keeps it
        /// between 0 and iFrameCount - 1, while the Frame setter allows iFrameCount itself.
        /// </summary>
        int iCurrentFrame;
        /// <summary>
        /// Second frame counter, stepped alongside iCurrentFrame but wrapping at its own count,
        /// iFrameCount2.
        /// </summary>
        int iCurrentFrame2;
        /// <summary>
        /// Only type 4 turns this on in Generate, and Reset turns it off. While it is false, Update
        /// leaves both frame counters alone.
        /// </summary>
        bool bAnimating;

        /// <summary>
        /// Per-type countdown in seconds, set by Generate and lowered by Update from each update's
        /// whole-millisecond part.
        /// </summary>
        float BossCountDown = 60;

        /// <summary>
        /// Horizontal direction flags for part 1's side-to-side sweep. After the first descent step
        /// exactly one of the pair is true, and the sweep code swaps them at the edge limits.
        /// </summary>
        bool GoRight = false;
        bool GoLeft = false;

        //Tirs
        bool Part1IsFiring = false;
        /// <summary>
        /// Per-part firing flags, exposed through IsFiring1 to IsFiring5. Update clears all five
        /// each call, and only some type 1 and type 5 windows set Part1IsFiring.
        /// </summary>
        bool Part2IsFiring = false;
        bool Part3IsFiring = false;
        bool Part4IsFiring = false;
        bool Part5IsFiring = false;

        /// <summary>
        /// Latch that limits the boss laser sound to one play per attack window. Without it, a
        /// window spanning several updates would restart the sound on each of them. The firing
        /// branches set it and the gap branch clears it.
        /// </summary>
        public bool IsSounding = false;

        /// <summary>
        /// Signed step used only by type 3, whose fRotation rocks between 0 and 10 degrees. The
        /// sign flips when either end is reached or passed, so with 0.2 the angle takes about 50
        /// updates to cross the range.
        /// </summary>
        float RotationSpeed = 0.2f;

        //Angles de rotation
        public float spotlightAngle1 = 90;
        /// <summary>
        /// Aim angles in radians, turned toward the chosen player by TurnToFace. The starting value
        /// of 90 is outside -π..π and is wrapped into that range on the first turn. Types 5 and 7,
        /// and type 4's part 2, are drawn with these angles.
        /// </summary>
        public float spotlightAngle2 = 90;
        public float spotlightAngle3 = 90;
        public float spotlightAngle4 = 90;
        public float spotlightAngle5 = 90;

        /// <summary>
        /// Spin angle in degrees. It is converted with MathHelper.ToRadians for drawing and for
        /// type 2's orbit, and cast to int as the base angle of pink ring volleys.
        /// </summary>
        float fRotation = 0;
        float fRotation2 = 0;
        /// <summary>
        /// Largest turn, in radians, that TurnToFace applies per call. One radian is about 57
        /// degrees, so a spotlight facing exactly away from its target, a difference of π, needs
        /// four calls to face it.
        /// </summary>
        const float SpotlightTurnSpeed = 1f;
        /// <summary>
        /// Horizontal offset of type 1's parts 2 and 3 from part 1. Generate sets it to 300, and
        /// Update places those parts at Xpart1 plus and minus this value each call.
        /// </summary>
        int DeltaPart2And3 = 300;
        /// <summary>
        /// Direction value paired with DeltaPart2And3, set to 1 by Generate and flipped between -1
        /// and 1 by the limit checks in BossBehaviour.
        /// </summary>
        int Senspart2And3 = 1;

        /// <summary>
        /// Attack clock in seconds. Update adds the elapsed time. BossBehaviour compares it with
        /// each phase's windows and sets it back to 0 at the end of a cycle, or on the call after a
        /// phase change.
        /// </summary>
        float fBulletDelayTimer;
        /// <summary>
        /// Seconds since the last animation step. Update advances the frame once this passes 0.05,
        /// then sets it to zero.
        /// </summary>
        float fAnimationTimer = 0.01f;

        /// <summary>
        /// Attack phase, 1, 2 or 3. BossBehaviour recomputes it from Life on every call, and it
        /// selects which attack block runs.
        /// </summary>
        public int Phase = 1;

        /// <summary>
        /// Set by Generate and cleared by Reset. Draw, Update, BossBehaviour and
        /// BossPartsExplosions do nothing while it is false.
        /// </summary>
        public bool IsActive;
        /// <summary>
        /// Hit flag set by GetDamage. Update turns it into a one-update red tint and clears it in
        /// the same call.
        /// </summary>
        public bool IsMorfling;
        /// <summary>
        /// Set once life is at or below zero. Update stops changing the boss while it is set, but
        /// BossBehaviour and Draw check only IsActive.
        /// </summary>
        public bool IsDead;
        /// <summary>
        /// Screen width used to centre the life bar and its text at x GameWidth / 2; with 1280 that
        /// is x 640.
        /// </summary>
        public int GameWidth = 1280;

        /// <summary>
        /// Index into gameManager.player of the player the boss aims at. Nothing checks its range.
        /// BossBehaviour draws a new one at random when the current player is inactive or dead.
        /// </summary>
        int iChosenPlayer = 1;
        /// <summary>
        /// Explosion flags for type 5's parts. BossBehaviour and BossPartsExplosions raise an
        /// explosion at a part while its flag is true, and BossBehaviour sets IsExploding5 when
        /// part 5 is removed.
        /// </summary>
        public bool IsExploding5 = false;
        public bool IsExploding4 = false;
        public bool IsExploding3 = false;
        public bool IsExploding2 = false;
        public bool SideScroll = false;
        /// <summary>
        /// Pixel offset of the shadow copies, applied to both X and Y in Draw(SpriteBatch, int).
        /// Generate and Reset set it to 60, so a shadow sits 60 right and 60 below its part.
        /// </summary>
        int OmbreDecalage = 80;
        /// <summary>
        /// Boss variant. Generate sets up types 1 to 7, and Update, Draw and BossBehaviour each
        /// branch on it. Reset sets it to 0, which matches none of those branches.
        /// </summary>
        int iType = 1;
        /// <summary>
        /// Number of frames across part 1's texture. Source rectangles and collision boxes divide
        /// the texture width by it, so it must stay at least 1. Generate sets 1, or 7 for type 4.
        /// </summary>
        int iFrameCount = 1;
        /// <summary>
        /// Frame count for the second counter; type 4's animated updates set it to 4.
        /// </summary>
        int iFrameCount2 = 1;

        /// <summary>
        /// When true, Update turns all five spotlight angles toward the chosen player every call.
        /// Generate turns it on for types 4, 5 and 7, and Reset turns it off.
        /// </summary>
        public bool IsFocusing;

        /// <summary>
        /// Per-part alive flags, all true after Reset. Draw skips or recolours parts whose flag is
        /// false. Type 5 clears parts 5, 4, 3 and 2 in turn as its life falls.
        /// </summary>
        public bool Part1IsActive = true;
        public bool Part2IsActive = true;
        public bool Part3IsActive = true;
        public bool Part4IsActive = true;
        public bool Part5IsActive = true;

        /// <summary>
        /// Vertical direction for type 3's phase 3 bounce between heights 50 and 300: true moves
        /// down the screen, false moves up.
        /// </summary>
        public bool GoDown = false;

        public int Speed
        {
            get { return iSpeed; }
            set { iSpeed = value; }
        }

        /// <summary>
        /// Stored without a range check. BossBehaviour and the fire helpers index
        /// gameManager.player with it directly.
        /// </summary>
        public int ChosenPlayer
        {
            get { return iChosenPlayer; }
            set { iChosenPlayer = value; }
        }

        /// <summary>
        /// Returns the frame rectangle for a strip of FrameWidth-wide frames. With FrameWidth 128,
        /// as Reset sets it, frame 2 starts at x 256. It uses FrameWidth and FrameHeight, not the
        /// texture sizes Generate caches.
        /// </summary>
        public Rectangle GetSourceRect()
        {
            return new Rectangle(FrameWidth * iCurrentFrame, 0, FrameWidth, FrameHeight);
        }

        /// <summary>
        /// Setting the type, here or through SetType, does not redo Generate's per-type setup of
        /// offsets, life or frame count. Only the branch chosen in later calls changes.
        /// </summary>
        public int Type
        {
            get { return iType; }
            set { iType = value; }
        }

        public void SetType(int i)
        {
            iType = i;
        }

        //Position
        public int Xpart1;
        /// <summary>
        /// Part coordinates in pixels. XpartN is the position used for movement, aiming, firing and
        /// spawning. MovingXPartN is XpartN plus Z and is what Draw and BossPartsExplosions use.
        /// YPartN is shared by both.
        /// </summary>
        public int YPart1;
        public int MovingXPart1;
        public int Xpart2;
        public int YPart2;
        public int MovingXPart2;
        public int Xpart3;
        public int YPart3;
        public int MovingXPart3;
        public int Xpart4;
        public int YPart4;
        public int MovingXPart4;
        public int Xpart5;
        public int YPart5;
        public int MovingXPart5;
        public int Xpart6;
        public int YPart6;
        public int MovingXPart6;
        public int Xpart7;
        public int YPart7;
        public int MovingXPart7;
        public int Xpart8;
        public int YPart8;
        public int MovingXPart8;
        public int Xpart9;
        public int YPart9;
        public int MovingXPart9;

        /// <summary>
        /// Horizontal shift added to every XpartN to give MovingXPartN. Generate, Reset and Update
        /// copy it in, so a change shows in drawing only after the next of those calls.
        /// </summary>
        public int Z;
        /// <summary>
        /// Frame size read only by GetSourceRect; Reset sets both to 128.
        /// </summary>
        public int FrameHeight;
        public int FrameWidth;

        //Chargement de la Texture EnemyPhoto et affectation des Rectangles de Boundings
        public void Generate(int X, Texture2D texture1, Texture2D texture2, Texture2D texture3, Texture2D texture4, Texture2D texture5, int zType, Texture2D LifeBarTexture)
        {
            // Stores the five part textures and the life bar, caches their sizes, then applies the
            // per-type start: part 1 at x X and y -1000, partner offsets, frame count, focusing
            // and maximum life. Firing flags, the sound latch and GoDown are cleared, and Phase
            // returns to 1. Part*IsActive, the spotlight angles and fBulletDelayTimer keep their
            // previous values, so only Reset brings the part flags back to true.
            TexturePartie1 = texture1;
            TexturePartie2 = texture2;
            TexturePartie3 = texture3;
            TexturePartie4 = texture4;
            TexturePartie5 = texture5;
            Lifebar = LifeBarTexture;

            // Each texture's Width and Height are read here, so all five part textures must be
            // non-null. The cached values are what the box properties use later.
            TexturePartie1Width = TexturePartie1.Width;
            TexturePartie2Width = TexturePartie2.Width;
            TexturePartie3Width = TexturePartie3.Width;
            TexturePartie4Width = TexturePartie4.Width;
            TexturePartie5Width = TexturePartie5.Width;

            TexturePartie1Height = TexturePartie1.Height;
            TexturePartie2Height = TexturePartie2.Height;
            TexturePartie3Height = TexturePartie3.Height;
            TexturePartie4Height = TexturePartie4.Height;
            TexturePartie5Height = TexturePartie5.Height;

            // Starting with every firing flag and the sound latch cleared means the first attack
            // window plays its laser sound.
            Part1IsFiring = false;
            Part2IsFiring = false;
            Part3IsFiring = false;
            Part4IsFiring = false;
            Part5IsFiring = false;
            IsSounding = false;

            GoDown = false;

            //Dimension de la Box de collision
            BoundingBoxWidth = texture1.Width;
            BoundingBoxHeight = texture1.Height;

            //Positions
            Xpart1 = X;
            // Restores type 1's spread, so a reused boss starts with parts 2 and 3 at 300 either
            // side of part 1 before any movement.
            DeltaPart2And3 = 300;
            Senspart2And3 = 1;

            iType = zType;
            // LastPhase is left alone. If the previous fight ended in phase 3, the next
            // BossBehaviour call sees a change from 3 to 1 and zeroes the attack timer.
            Phase = 1;

            // Types 1 and 7 share an outer pair 200 either side of part 1 and differ in inner
            // spread, focusing and life. Update recomputes these offsets every call, so the values
            // here matter only until the first Update.
            if (iType == 1 || iType == 7)
            {

                // -1000 starts part 1 far above the top edge. Phase 1's descent adds 1 per call
                // and the firing gate needs YPart1 above 0, so type 1 or 7 waits about 1000 calls
                // before it can fire.
                YPart1 = 0 - 1000;

                Xpart4 = Xpart1 + 200;
                Xpart5 = Xpart1 - 200;

                // One frame, so source rectangles and collision boxes use the whole texture width,
                // and animation stays off.
                iFrameCount = 1;
                bAnimating = false;

                if (iType == 1)
                {
                    BossCountDown = 120;
                    Xpart2 = Xpart1 + 20;
                    Xpart3 = Xpart1 - 20;

                    IsFocusing = false;
                    // With 28000 life, 20000 left is phase 1, 10000 is phase 2 and 3000 is phase
                    // 3.
                    iMaxLife = 28000;
                }

                if (iType == 7)
                {
                    BossCountDown = 120;
                    Xpart2 = Xpart1 + 50;
                    Xpart3 = Xpart1 - 50;

                    // Type 7 focuses, so Update turns its spotlights toward the target every call.
                    // Its inner parts are drawn along those angles.
                    IsFocusing = true;
                    iMaxLife = 45200;
                }
            }
            else if (iType == 2)
            {
                // Types 2, 3, 4 and 6 start with every partner stacked on part 1. Update spreads
                // the parts of types 2, 3 and 4 on its first call.
                BossCountDown = 120;
                YPart1 = 0 - 1000;
                Xpart2 = Xpart1;
                Xpart3 = Xpart1;
                Xpart4 = Xpart1;
                Xpart5 = Xpart1;

                iFrameCount = 1;
                bAnimating = false;

                IsFocusing = false;

                iMaxLife = 34700;
            }
            else if (iType == 3)
            {
                // Type 3 has the shortest countdown, 60 seconds, of the configured types.
                BossCountDown = 60;
                YPart1 = 0 - 1000;
                Xpart2 = Xpart1;
                Xpart3 = Xpart1;
                Xpart4 = Xpart1;
                Xpart5 = Xpart1;

                iFrameCount = 1;
                bAnimating = false;

                IsFocusing = false;

                iMaxLife = 52000;
            }
            else if (iType == 4)
            {
                BossCountDown = 80;
                YPart1 = 0 - 1000;
                Xpart2 = Xpart1;
                Xpart3 = Xpart1;
                Xpart4 = Xpart1;
                Xpart5 = Xpart1;

                // Seven frames across part 1's strip, with animation on. While animating, Update
                // keeps setting the counts to 7 and 4.
                iFrameCount = 7;
                bAnimating = true;

                IsFocusing = true;
                iMaxLife = 59400;
            }
            else if (iType == 6)
            {
                // Type 6 uses the stacked start and the second-highest life, 67000, below type 5's
                // 80000.
                BossCountDown = 120;
                YPart1 = 0 - 1000;
                Xpart2 = Xpart1;
                Xpart3 = Xpart1;
                Xpart4 = Xpart1;
                Xpart5 = Xpart1;

                iFrameCount = 1;
                bAnimating = false;

                IsFocusing = false;

                iMaxLife = 67000;
            }
            else if (iType == 5)
            {
                // Type 5 has the longest countdown and the most life. Its parts 2 and 3 start 200
                // either side of part 1, matching where Update keeps them.
                BossCountDown = 200;
                YPart1 = 0 - 1000;

                Xpart4 = Xpart1;
                Xpart5 = Xpart1;
                Xpart2 = Xpart1 + 200;
                Xpart3 = Xpart1 - 200;

                iFrameCount = 1;
                bAnimating = false;

                IsFocusing = true;
                iMaxLife = 80000;
            }

            IsActive = true;
            fRotation = 0;

            cChosenColor = Color.Orange;
            iCurrentFrame = 0;
            OmbreDecalage = 60;

            // Seeding the drawn positions here means a Draw before the first Update shows the new
            // layout instead of a previous fight's positions.
            MovingXPart1 = Xpart1 + Z;
            MovingXPart2 = Xpart2 + Z;
            MovingXPart3 = Xpart3 + Z;
            MovingXPart4 = Xpart4 + Z;
            MovingXPart5 = Xpart5 + Z;

            // For a type outside the listed branches, iMaxLife keeps whatever it held before and
            // Life copies that value.
            Life = iMaxLife;
        }

        public int Frame
        {
            get { return iCurrentFrame; }

            set
            {
                // MathHelper.Clamp allows iFrameCount itself, one past the last index the
                // animation step uses. With 7 frames, setting 9 stores 7 and setting -2 stores 0.
                iCurrentFrame = (int)MathHelper.Clamp(value, 0, iFrameCount);
            }
        }

        public void GetDamage(int iDamage)
        {
            // The hit is flagged for Update's red tint even when the damage is zero or the boss is
            // already down.
            IsMorfling = true;

            // Damage applies only while life is positive. A hit that finds life at 0 or below
            // marks the boss dead instead. For example, Life 150 and damage 400 leaves Life at
            // -250 with IsDead still false until the next GetDamage or UpdateState.
            if (Life > 0)
            {
                Life -= iDamage;
            }
            else
            {
                IsDead = true;
            }
        }

        public void UpdateState()
        {
            //secured Boss death
            if (Life <= 0)
            {
                // Covers the case GetDamage leaves open, where a hit takes Life to zero or below.
                // Update calls this on every active call, so IsDead is set within one update of
                // the fatal hit.
                IsDead = true;
            }
        }

        public void Reset()
        {
            // Returns the boss to an inactive, off-screen state for reuse: flags off, every part
            // at y -1000, type 0 and all parts active again. Life, iMaxLife, the spotlight angles,
            // fBulletDelayTimer and the partner X positions keep their values.
            IsMorfling = false;
            IsFocusing = false;
            GoDown = false;
            IsSounding = false;

            // GetSourceRect is the only reader of these sizes.
            FrameWidth = 128;
            FrameHeight = 128;

            // Only part 1's X returns to 0. The other X positions keep their last values and feed
            // the MovingX copies below.
            Xpart1 = 0;
            YPart1 = 0 - 1000;
            YPart2 = 0 - 1000;
            YPart3 = 0 - 1000;
            YPart4 = 0 - 1000;
            YPart5 = 0 - 1000;

            MovingXPart1 = Xpart1 + Z;
            MovingXPart2 = Xpart2 + Z;
            MovingXPart3 = Xpart3 + Z;
            MovingXPart4 = Xpart4 + Z;
            MovingXPart5 = Xpart5 + Z;

            IsActive = false;

            bAnimating = false;
            fRotation = 0;
            // Type 0 matches no branch in Update, Draw or BossBehaviour, so even a boss marked
            // active again would neither move nor draw its parts until Generate sets a type.
            iType = 0;

            iCurrentFrame = 0;
            OmbreDecalage = 60;

            IsDead = false;

            IsActive = false;

            Part1IsFiring = false;
            Part2IsFiring = false;
            Part3IsFiring = false;
            Part4IsFiring = false;
            Part5IsFiring = false;

            // All five part flags return to true, so a type 5 boss that lost parts draws and
            // counts all of them in its next fight.
            Part1IsActive = true;
            Part2IsActive = true;
            Part3IsActive = true;
            Part4IsActive = true;
            Part5IsActive = true;
        }

        public Rectangle BoundingBox
        {
            get
            {
                // A box two thirds the size of one frame, centred on part 1. With a 384 by 192
                // texture and one frame, it starts 128 left and 64 above the part and is 256 by
                // 128. Integer division runs left to right, so a 700-wide strip of 7 frames gives
                // 100 / 3 = 33 for the offset and 100 * 2 / 3 = 66 for the width.
                return new Rectangle(MovingXPart1 - TexturePartie1Width / iFrameCount / 3, YPart1 - TexturePartie1Height / 3, TexturePartie1Width / iFrameCount * 2 / 3, TexturePartie1Height * 2 / 3);

            }
        }

        public Rectangle CollisionBox
        {
            get
            {
                // Computes exactly the same rectangle as BoundingBox. Only part 1 is covered; the
                // other parts have no box here.
                return new Rectangle(MovingXPart1 - TexturePartie1Width / iFrameCount / 3, YPart1 - TexturePartie1Height / 3, TexturePartie1Width / iFrameCount * 2 / 3, TexturePartie1Height * 2 / 3);
            }
        }

        /// <summary>
        /// Wrappers over the per-part firing flags. A value set from outside lasts only until
        /// Update's next call clears all five.
        /// </summary>
        public bool IsFiring1
        {
            get { return Part1IsFiring; }
            set { Part1IsFiring = value; }

        }

        public bool IsFiring2
        {
            get { return Part2IsFiring; }
            set { Part2IsFiring = value; }

        }

        public bool IsFiring3
        {
            get { return Part3IsFiring; }
            set { Part3IsFiring = value; }

        }

        public bool IsFiring4
        {
            get { return Part4IsFiring; }
            set { Part4IsFiring = value; }

        }

        public bool IsFiring5
        {
            get { return Part5IsFiring; }
            set { Part5IsFiring = value; }

        }

        public Color Tint
        {
            // Update overwrites the tint on every active call, so a value set from outside shows
            // for at most one draw.
            get { return cTinting; }
            set { cTinting = value; }
        }

        public Color ChosenColor
        {
            get { return cChosenColor; }
            set { cChosenColor = value; }
        }

        public void Draw(SpriteBatch spriteBatch, SpriteFont sf1, GameTime gameTime)
        {
            // Draws the current type's parts back to front, then the life bar and its number. With
            // SpriteBatch's default deferred sorting, each later call covers earlier ones. Most
            // sprites are centred on their part position through an origin of half the texture
            // size.
            if (IsActive)
            {
                // Types 1 and 7 draw their inner pair first, so part 1 and the outer parts 4 and 5
                // are drawn over them.
                if (Type == 1 || iType == 7)
                {
                    if (Type == 1)
                    {
                        // Type 1 draws parts 2 and 3 without rotation, whether or not their flags
                        // are active.
                        spriteBatch.Draw(TexturePartie2, new Vector2(MovingXPart2, YPart2), new Rectangle(0, 0, TexturePartie2.Width, TexturePartie2.Height), cTinting, MathHelper.ToRadians(0), new Vector2(TexturePartie2.Width / 2, TexturePartie2.Height / 2), 1.0f, SpriteEffects.None, 0f);
                        spriteBatch.Draw(TexturePartie3, new Vector2(MovingXPart3, YPart3), new Rectangle(0, 0, TexturePartie3.Width, TexturePartie3.Height), cTinting, MathHelper.ToRadians(0), new Vector2(TexturePartie3.Width / 2, TexturePartie3.Height / 2), 1.0f, SpriteEffects.None, 0f);
                    }

                    if (iType == 7)
                    {
                        // Type 7 turns its inner pair by the spotlight angle minus a quarter turn.
                        // The origin at one quarter of the height makes each part pivot near its
                        // top rather than its centre.
                        spriteBatch.Draw(TexturePartie2, new Vector2(MovingXPart2, YPart2), new Rectangle(0, 0, TexturePartie2.Width, TexturePartie2.Height), cTinting, spotlightAngle2 - MathHelper.ToRadians(90), new Vector2(TexturePartie2.Width / 2, TexturePartie2.Height / 4), 1.0f, SpriteEffects.None, 0f);
                        spriteBatch.Draw(TexturePartie3, new Vector2(MovingXPart3, YPart3), new Rectangle(0, 0, TexturePartie3.Width, TexturePartie3.Height), cTinting, spotlightAngle3 - MathHelper.ToRadians(90), new Vector2(TexturePartie3.Width / 2, TexturePartie3.Height / 4), 1.0f, SpriteEffects.None, 0f);
                    }

                    spriteBatch.Draw(TexturePartie1, new Vector2(MovingXPart1, YPart1), new Rectangle(0, 0, TexturePartie1.Width, TexturePartie1.Height), cTinting, MathHelper.ToRadians(0), new Vector2(TexturePartie1.Width / 2, TexturePartie1.Height / 2), 1.0f, SpriteEffects.None, 0f);

                    // An active outer part spins with fRotation. A lost one is drawn red and spins
                    // four times as fast. Part 5 always turns the opposite way to part 4.
                    if (Part4IsActive)
                    {
                        spriteBatch.Draw(TexturePartie4, new Vector2(MovingXPart4, YPart4), new Rectangle(0, 0, TexturePartie4.Width, TexturePartie4.Height), cTinting, MathHelper.ToRadians(fRotation), new Vector2(TexturePartie4.Width / 2, TexturePartie4.Height / 2), 1.0f, SpriteEffects.None, 0f);
                    }
                    else
                    {
                        spriteBatch.Draw(TexturePartie4, new Vector2(MovingXPart4, YPart4), new Rectangle(0, 0, TexturePartie4.Width, TexturePartie4.Height), Color.Red, MathHelper.ToRadians(fRotation * 4), new Vector2(TexturePartie4.Width / 2, TexturePartie4.Height / 2), 1.0f, SpriteEffects.None, 0f);
                    }

                    if (Part5IsActive)
                    {
                        spriteBatch.Draw(TexturePartie5, new Vector2(MovingXPart5, YPart5), new Rectangle(0, 0, TexturePartie5.Width, TexturePartie5.Height), cTinting, MathHelper.ToRadians(-fRotation), new Vector2(TexturePartie5.Width / 2, TexturePartie5.Height / 2), 1.0f, SpriteEffects.None, 0f);
                    }
                    else
                    {
                        spriteBatch.Draw(TexturePartie5, new Vector2(MovingXPart5, YPart5), new Rectangle(0, 0, TexturePartie5.Width, TexturePartie5.Height), Color.Red, MathHelper.ToRadians(-fRotation * 4), new Vector2(TexturePartie5.Width / 2, TexturePartie5.Height / 2), 1.0f, SpriteEffects.None, 0f);
                    }
                }

                if (Type == 2)
                {
                    // Type 2 draws each surviving part. The four orbiting parts spin at twice
                    // fRotation, so at fRotation 45 they are turned 90 degrees.
                    if (Part1IsActive)
                    {
                        spriteBatch.Draw(TexturePartie1, new Vector2(MovingXPart1, YPart1), new Rectangle(0, 0, TexturePartie1.Width, TexturePartie1.Height), cTinting, MathHelper.ToRadians(0), new Vector2(TexturePartie1.Width / 2, TexturePartie1.Height / 2), 1.0f, SpriteEffects.None, 0f);
                    }

                    if (Part2IsActive)
                    {
                        spriteBatch.Draw(TexturePartie2, new Vector2(MovingXPart2, YPart2), new Rectangle(0, 0, TexturePartie2.Width, TexturePartie2.Height), cTinting, MathHelper.ToRadians(fRotation * 2), new Vector2(TexturePartie2.Width / 2, TexturePartie2.Height / 2), 1.0f, SpriteEffects.None, 0f);
                    }

                    if (Part3IsActive)
                    {
                        spriteBatch.Draw(TexturePartie3, new Vector2(MovingXPart3, YPart3), new Rectangle(0, 0, TexturePartie3.Width, TexturePartie3.Height), cTinting, MathHelper.ToRadians(fRotation * 2), new Vector2(TexturePartie3.Width / 2, TexturePartie3.Height / 2), 1.0f, SpriteEffects.None, 0f);
                    }

                    if (Part4IsActive)
                    {
                        spriteBatch.Draw(TexturePartie4, new Vector2(MovingXPart4, YPart4), new Rectangle(0, 0, TexturePartie4.Width, TexturePartie4.Height), cTinting, MathHelper.ToRadians(fRotation * 2), new Vector2(TexturePartie4.Width / 2, TexturePartie4.Height / 2), 1.0f, SpriteEffects.None, 0f);
                    }

                    if (Part5IsActive)
                    {
                        spriteBatch.Draw(TexturePartie5, new Vector2(MovingXPart5, YPart5), new Rectangle(0, 0, TexturePartie5.Width, TexturePartie5.Height), cTinting, MathHelper.ToRadians(fRotation * 2), new Vector2(TexturePartie5.Width / 2, TexturePartie5.Height / 2), 1.0f, SpriteEffects.None, 0f);
                    }
                }

                if (Type == 3)
                {
                    // Type 3 draws the four side parts first, with 2 and 4 spinning one way and 3
                    // and 5 the other, so part 1 ends up on top.
                    if (Part2IsActive)
                    {
                        spriteBatch.Draw(TexturePartie2, new Vector2(MovingXPart2, YPart2), new Rectangle(0, 0, TexturePartie2.Width, TexturePartie2.Height), cTinting, MathHelper.ToRadians(fRotation * 2), new Vector2(TexturePartie2.Width / 2, TexturePartie2.Height / 2), 1.0f, SpriteEffects.None, 0f);
                    }

                    if (Part3IsActive)
                    {
                        spriteBatch.Draw(TexturePartie3, new Vector2(MovingXPart3, YPart3), new Rectangle(0, 0, TexturePartie3.Width, TexturePartie3.Height), cTinting, MathHelper.ToRadians(-fRotation * 2), new Vector2(TexturePartie3.Width / 2, TexturePartie3.Height / 2), 1.0f, SpriteEffects.None, 0f);
                    }

                    if (Part4IsActive)
                    {
                        spriteBatch.Draw(TexturePartie4, new Vector2(MovingXPart4, YPart4), new Rectangle(0, 0, TexturePartie4.Width, TexturePartie4.Height), cTinting, MathHelper.ToRadians(fRotation * 2), new Vector2(TexturePartie4.Width / 2, TexturePartie4.Height / 2), 1.0f, SpriteEffects.None, 0f);
                    }

                    if (Part5IsActive)
                    {
                        spriteBatch.Draw(TexturePartie5, new Vector2(MovingXPart5, YPart5), new Rectangle(0, 0, TexturePartie5.Width, TexturePartie5.Height), cTinting, MathHelper.ToRadians(-fRotation * 2), new Vector2(TexturePartie5.Width / 2, TexturePartie5.Height / 2), 1.0f, SpriteEffects.None, 0f);
                    }

                    if (Part1IsActive)
                    {
                        spriteBatch.Draw(TexturePartie1, new Vector2(MovingXPart1, YPart1), new Rectangle(0, 0, TexturePartie1.Width, TexturePartie1.Height), cTinting, MathHelper.ToRadians(0), new Vector2(TexturePartie1.Width / 2, TexturePartie1.Height / 2), 1.0f, SpriteEffects.None, 0f);
                    }
                }

                if (Type == 4)
                {
                    // Type 4 draws part 1's current frame as stacked copies: one red halo each at
                    // 1.3, 1.25 and 1.2 scale while parts 5, 4 and 3 are active, then part 2, then
                    // three core layers at 1.0, 1.05 and 1.1. The source x is iCurrentFrame times
                    // the frame width, so with a 700-wide strip of 7 frames, frame 3 reads x 300
                    // to 400.
                    if (Part5IsActive)
                    {
                        spriteBatch.Draw(TexturePartie1, new Vector2(MovingXPart1, YPart1), new Rectangle(((iCurrentFrame) * TexturePartie1.Width / iFrameCount), 0, TexturePartie1.Width / iFrameCount, TexturePartie1.Height), Color.Red, MathHelper.ToRadians(0), new Vector2((TexturePartie1.Width / iFrameCount / 2), TexturePartie1.Height / 2), 1.3f, SpriteEffects.None, 0f);
                    }

                    if (Part4IsActive)
                    {
                        spriteBatch.Draw(TexturePartie1, new Vector2(MovingXPart1, YPart1), new Rectangle(((iCurrentFrame) * TexturePartie1.Width / iFrameCount), 0, TexturePartie1.Width / iFrameCount, TexturePartie1.Height), Color.Red, MathHelper.ToRadians(0), new Vector2((TexturePartie1.Width / iFrameCount / 2), TexturePartie1.Height / 2), 1.25f, SpriteEffects.None, 0f);
                    }

                    if (Part3IsActive)
                    {
                        spriteBatch.Draw(TexturePartie1, new Vector2(MovingXPart1, YPart1), new Rectangle(((iCurrentFrame) * TexturePartie1.Width / iFrameCount), 0, TexturePartie1.Width / iFrameCount, TexturePartie1.Height), Color.Red, MathHelper.ToRadians(0), new Vector2((TexturePartie1.Width / iFrameCount / 2), TexturePartie1.Height / 2), 1.2f, SpriteEffects.None, 0f);
                    }

                    if (Part2IsActive)
                    {
                        // Part 2 is drawn white at 0.75 scale and turned by its spotlight angle
                        // minus a quarter turn, 96 pixels below part 1 where Update places it.
                        spriteBatch.Draw(TexturePartie2, new Vector2(MovingXPart2, YPart2), new Rectangle(0, 0, TexturePartie2.Width, TexturePartie2.Height), Color.White, spotlightAngle2 - MathHelper.ToRadians(90), new Vector2(TexturePartie2.Width / 2, TexturePartie2.Height / 2), 0.75f, SpriteEffects.None, 0f);
                    }

                    spriteBatch.Draw(TexturePartie1, new Vector2(MovingXPart1, YPart1), new Rectangle(((iCurrentFrame) * TexturePartie1.Width / iFrameCount), 0, TexturePartie1.Width / iFrameCount, TexturePartie1.Height), Color.GhostWhite, MathHelper.ToRadians(0), new Vector2((TexturePartie1.Width / iFrameCount / 2), TexturePartie1.Height / 2), 1.0f, SpriteEffects.None, 0f);
                    spriteBatch.Draw(TexturePartie1, new Vector2(MovingXPart1, YPart1), new Rectangle(((iCurrentFrame) * TexturePartie1.Width / iFrameCount), 0, TexturePartie1.Width / iFrameCount, TexturePartie1.Height), Color.PaleVioletRed, MathHelper.ToRadians(0), new Vector2((TexturePartie1.Width / iFrameCount / 2), TexturePartie1.Height / 2), 1.05f, SpriteEffects.None, 0f);
                    spriteBatch.Draw(TexturePartie1, new Vector2(MovingXPart1, YPart1), new Rectangle(((iCurrentFrame) * TexturePartie1.Width / iFrameCount), 0, TexturePartie1.Width / iFrameCount, TexturePartie1.Height), Color.Red, MathHelper.ToRadians(0), new Vector2((TexturePartie1.Width / iFrameCount / 2), TexturePartie1.Height / 2), 1.1f, SpriteEffects.None, 0f);
                }

                if (Type == 5)
                {
                    // Type 5 turns part 1 by spotlightAngle1 and draws part 5 with an alpha of
                    // (int)spotlightAngle1 + 200. Once the angle lies in -π..π, that alpha is
                    // between 197 and 203.
                    spriteBatch.Draw(TexturePartie1, new Vector2(MovingXPart1, YPart1), new Rectangle(0, 0, TexturePartie1.Width, TexturePartie1.Height), cTinting, spotlightAngle1 - MathHelper.ToRadians(90), new Vector2(TexturePartie1.Width / 2, TexturePartie1.Height / 2), 1.0f, SpriteEffects.None, 0f);
                    spriteBatch.Draw(TexturePartie2, new Vector2(MovingXPart2, YPart2), new Rectangle(0, 0, TexturePartie2.Width, TexturePartie2.Height), cTinting, MathHelper.ToRadians(0), new Vector2(TexturePartie2.Width / 2, TexturePartie2.Height / 2), 1.0f, SpriteEffects.None, 0f);
                    spriteBatch.Draw(TexturePartie3, new Vector2(MovingXPart3, YPart3), new Rectangle(0, 0, TexturePartie3.Width, TexturePartie3.Height), cTinting, MathHelper.ToRadians(0), new Vector2(TexturePartie3.Width / 2, TexturePartie3.Height / 2), 1.0f, SpriteEffects.None, 0f);
                    spriteBatch.Draw(TexturePartie4, new Vector2(MovingXPart4, YPart4), new Rectangle(0, 0, TexturePartie4.Width, TexturePartie4.Height), cTinting, MathHelper.ToRadians(0), new Vector2(TexturePartie4.Width / 2, TexturePartie4.Height / 2), 1.0f, SpriteEffects.None, 0f);
                    spriteBatch.Draw(TexturePartie5, new Vector2(MovingXPart5, YPart5), new Rectangle(0, 0, TexturePartie5.Width, TexturePartie5.Height), new Color(255, 255, 255, (int)spotlightAngle1 + 200), MathHelper.ToRadians(0), new Vector2(TexturePartie5.Width / 2, TexturePartie5.Height / 2), 1.0f, SpriteEffects.None, 0f);
                }

                //Lifebar
                spriteBatch.Draw(Lifebar, new Vector2(GameWidth / 2, 640), new Rectangle(0, 0, Lifebar.Width, Lifebar.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(Lifebar.Width / 2, Lifebar.Height / 2), 1.0f, SpriteEffects.None, 0f);
                // The filled width scales with remaining life using integer division. For example,
                // a 400-pixel bar at 14000 of 28000 life shows 200 pixels. The backing bar above
                // uses the full texture width as its source width.
                spriteBatch.Draw(Lifebar, new Vector2(GameWidth / 2, 640), new Rectangle(0, 0, ((Lifebar.Width * Life) / (iMaxLife)), Lifebar.Height), Color.White, MathHelper.ToRadians(0), new Vector2(Lifebar.Width / 2, Lifebar.Height / 2), 1.0f, SpriteEffects.None, 0f);

                // The numeric readout appears only while life is positive. It is centred on the
                // bar by half of MeasureString's width and height, and the text is built three
                // times: once to draw and twice to measure.
                if (Life > 0)
                {
                    spriteBatch.DrawString(sf1, Life.ToString() + " / " + iMaxLife.ToString(), new Vector2(GameWidth / 2, 640), Color.White, 0f, new Vector2(sf1.MeasureString(Life.ToString() + " / " + iMaxLife.ToString()).X / 2, sf1.MeasureString(Life.ToString() + " / " + iMaxLife.ToString()).Y / 2), 1 + (gameTime.TotalGameTime.Milliseconds / 1000), SpriteEffects.None, 0f);
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch, int X)
        {
            // Shadow pass: each active part of types 1, 7 and 2 becomes a black copy with alpha
            // 90, shifted OmbreDecalage pixels right and down. Types 3, 4 and 5 get no shadows
            // here. If this pass runs before the main Draw, the parts cover their shadows.
            if (IsActive)
            {
                if (iType == 1 || iType == 7)
                {
                    if (Part1IsActive)
                    {
                        // Unlike the main pass, which draws part 1 of types 1 and 7
                        // unconditionally, the shadow respects Part1IsActive.
                        spriteBatch.Draw(TexturePartie1, new Vector2(MovingXPart1 + OmbreDecalage, YPart1 + OmbreDecalage), new Rectangle(0, 0, TexturePartie1.Width, TexturePartie1.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(TexturePartie1.Width / 2, TexturePartie1.Height / 2), 1.0f, SpriteEffects.None, 0f);
                    }

                    if (iType == 1)
                    {
                        if (Part2IsActive)
                        {
                            // Type 1's inner shadows are unrotated, like the parts they sit under.
                            spriteBatch.Draw(TexturePartie2, new Vector2(MovingXPart2 + OmbreDecalage, YPart2 + OmbreDecalage), new Rectangle(0, 0, TexturePartie2.Width, TexturePartie2.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(TexturePartie2.Width / 2, TexturePartie2.Height / 2), 1.0f, SpriteEffects.None, 0f);
                        }

                        if (Part3IsActive)
                        {
                            spriteBatch.Draw(TexturePartie3, new Vector2(MovingXPart3 + OmbreDecalage, YPart3 + OmbreDecalage), new Rectangle(0, 0, TexturePartie3.Width, TexturePartie3.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(TexturePartie3.Width / 2, TexturePartie3.Height / 2), 1.0f, SpriteEffects.None, 0f);
                        }
                    }

                    if (iType == 7)
                    {
                        if (Part2IsActive)
                        {
                            // Type 7's inner shadows turn with the spotlight angles and pivot at a
                            // quarter of the height, matching the main pass.
                            spriteBatch.Draw(TexturePartie2, new Vector2(MovingXPart2 + OmbreDecalage, YPart2 + OmbreDecalage), new Rectangle(0, 0, TexturePartie2.Width, TexturePartie2.Height), new Color(0, 0, 0, 90), spotlightAngle2 - MathHelper.ToRadians(90), new Vector2(TexturePartie2.Width / 2, TexturePartie2.Height / 4), 1.0f, SpriteEffects.None, 0f);
                        }

                        if (Part3IsActive)
                        {
                            spriteBatch.Draw(TexturePartie3, new Vector2(MovingXPart3 + OmbreDecalage, YPart3 + OmbreDecalage), new Rectangle(0, 0, TexturePartie3.Width, TexturePartie3.Height), new Color(0, 0, 0, 90), spotlightAngle3 - MathHelper.ToRadians(90), new Vector2(TexturePartie3.Width / 2, TexturePartie3.Height / 4), 1.0f, SpriteEffects.None, 0f);
                        }
                    }

                    if (Part4IsActive)
                    {
                        // Outer shadows follow the active spin only. A lost part has no shadow,
                        // while the main pass still draws it red.
                        spriteBatch.Draw(TexturePartie4, new Vector2(MovingXPart4 + OmbreDecalage, YPart4 + OmbreDecalage), new Rectangle(0, 0, TexturePartie4.Width, TexturePartie4.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(fRotation), new Vector2(TexturePartie4.Width / 2, TexturePartie4.Height / 2), 1.0f, SpriteEffects.None, 0f);
                    }

                    if (Part5IsActive)
                    {
                        spriteBatch.Draw(TexturePartie5, new Vector2(MovingXPart5 + OmbreDecalage, YPart5 + OmbreDecalage), new Rectangle(0, 0, TexturePartie5.Width, TexturePartie5.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(-fRotation), new Vector2(TexturePartie5.Width / 2, TexturePartie5.Height / 2), 1.0f, SpriteEffects.None, 0f);
                    }
                }

                if (iType == 2)
                {
                    if (Part1IsActive)
                    {
                        spriteBatch.Draw(TexturePartie1, new Vector2(MovingXPart1 + OmbreDecalage, YPart1 + OmbreDecalage), new Rectangle(0, 0, TexturePartie1.Width, TexturePartie1.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(TexturePartie1.Width / 2, TexturePartie1.Height / 2), 1.0f, SpriteEffects.None, 0f);
                    }

                    if (Part2IsActive)
                    {
                        // Type 2's shadows rotate at fRotation, with parts 2 and 4 a further 20
                        // degrees on. The main pass uses twice fRotation, so shadow and part turn
                        // at different rates.
                        spriteBatch.Draw(TexturePartie2, new Vector2(MovingXPart2 + OmbreDecalage, YPart2 + OmbreDecalage), new Rectangle(0, 0, TexturePartie2.Width, TexturePartie2.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(fRotation + 20), new Vector2(TexturePartie2.Width / 2, TexturePartie2.Height / 2), 1.0f, SpriteEffects.None, 0f);
                    }

                    if (Part3IsActive)
                    {
                        spriteBatch.Draw(TexturePartie3, new Vector2(MovingXPart3 + OmbreDecalage, YPart3 + OmbreDecalage), new Rectangle(0, 0, TexturePartie3.Width, TexturePartie3.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(fRotation), new Vector2(TexturePartie3.Width / 2, TexturePartie3.Height / 2), 1.0f, SpriteEffects.None, 0f);
                    }

                    if (Part4IsActive)
                    {
                        spriteBatch.Draw(TexturePartie4, new Vector2(MovingXPart4 + OmbreDecalage, YPart4 + OmbreDecalage), new Rectangle(0, 0, TexturePartie4.Width, TexturePartie4.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(fRotation + 20), new Vector2(TexturePartie4.Width / 2, TexturePartie4.Height / 2), 1.0f, SpriteEffects.None, 0f);
                    }

                    if (Part5IsActive)
                    {
                        spriteBatch.Draw(TexturePartie5, new Vector2(MovingXPart5 + OmbreDecalage, YPart5 + OmbreDecalage), new Rectangle(0, 0, TexturePartie5.Width, TexturePartie5.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(fRotation), new Vector2(TexturePartie5.Width / 2, TexturePartie5.Height / 2), 1.0f, SpriteEffects.None, 0f);
                    }
                }
            }
        }

        //Update
        public void Update(GameTime gameTime, GameManager gameManager)
        {
            // Advances the boss one step while it is active and alive. It adds elapsed time to the
            // attack and animation clocks, turns the spotlights when focusing, and clears the
            // firing flags. It then rebuilds parts 2 to 5 from part 1 for the current type and
            // steps animation, spin and hit tint. Part 1 itself is moved only by BossBehaviour.
            if (IsActive && !IsDead)
            {
                // Elapsed seconds feed the two clocks. The countdown instead uses the
                // whole-millisecond part of the elapsed time, so a 16.67 ms update takes off 0.016
                // seconds.
                float fElapsedTimer = (float)gameTime.ElapsedGameTime.TotalSeconds;
                float MilliSeconds = (float)gameTime.ElapsedGameTime.Milliseconds;

                fBulletDelayTimer += fElapsedTimer;

                fAnimationTimer += fElapsedTimer;

                BossCountDown -= MilliSeconds / 1000;

                // Life is checked before moving anything. A boss found dead here is still moved
                // and animated for the rest of this call, then skipped from the next one.
                UpdateState();

                // Each spotlight turns by at most SpotlightTurnSpeed toward the chosen player. The
                // angle is measured from the part's Xpart position, not the drawn MovingXPart.
                if (IsFocusing)
                {
                    spotlightAngle1 = TurnToFace(new Vector2(Xpart1, YPart1), new Vector2(gameManager.player[ChosenPlayer].X, gameManager.player[ChosenPlayer].Y), spotlightAngle1, SpotlightTurnSpeed);
                    spotlightAngle2 = TurnToFace(new Vector2(Xpart2, YPart2), new Vector2(gameManager.player[ChosenPlayer].X, gameManager.player[ChosenPlayer].Y), spotlightAngle2, SpotlightTurnSpeed);
                    spotlightAngle3 = TurnToFace(new Vector2(Xpart3, YPart3), new Vector2(gameManager.player[ChosenPlayer].X, gameManager.player[ChosenPlayer].Y), spotlightAngle3, SpotlightTurnSpeed);
                    spotlightAngle4 = TurnToFace(new Vector2(Xpart4, YPart4), new Vector2(gameManager.player[ChosenPlayer].X, gameManager.player[ChosenPlayer].Y), spotlightAngle4, SpotlightTurnSpeed);
                    spotlightAngle5 = TurnToFace(new Vector2(Xpart5, YPart5), new Vector2(gameManager.player[ChosenPlayer].X, gameManager.player[ChosenPlayer].Y), spotlightAngle5, SpotlightTurnSpeed);
                }

                // Firing flags are cleared on every update, so a flag BossBehaviour sets stays
                // true only until the next Update call.
                Part1IsFiring = false;
                Part2IsFiring = false;
                Part3IsFiring = false;
                Part4IsFiring = false;
                Part5IsFiring = false;

                //Position des parties

                //Invader
                if (iType == 1)
                {
                    // Type 1 puts all four side parts 100 below part 1, the inner pair at plus and
                    // minus DeltaPart2And3 and the outer pair at plus and minus 220. With part 1
                    // at (640, 50) and the delta at 300, part 2 is at (940, 150) and part 5 at
                    // (420, 150).
                    YPart2 = YPart1 + 100;
                    YPart3 = YPart1 + 100;
                    YPart4 = YPart1 + 100;
                    YPart5 = YPart1 + 100;

                    Xpart2 = Xpart1 + DeltaPart2And3;
                    Xpart3 = Xpart1 - DeltaPart2And3;
                    Xpart4 = Xpart1 + 220;
                    Xpart5 = Xpart1 - 220;
                }


                if (iType == 7)
                {
                    // Type 7 uses fixed offsets. With part 1 at (640, 50), parts 2 and 3 sit at
                    // (890, 100) and (390, 100), and parts 4 and 5 at (870, 130) and (410, 130).
                    YPart2 = YPart1 + 50;
                    YPart3 = YPart1 + 50;
                    YPart4 = YPart1 + 80;
                    YPart5 = YPart1 + 80;

                    Xpart2 = Xpart1 + 250;
                    Xpart3 = Xpart1 - 250;
                    Xpart4 = Xpart1 + 230;
                    Xpart5 = Xpart1 - 230;
                }

                if (iType == 2)
                {
                    // Type 2's four parts orbit part 1 on a 100-pixel circle, a quarter turn
                    // apart, and move with fRotation. At fRotation 0, part 2 is at exactly (X+100,
                    // Y) and the others lie within a pixel of 100 above, left and below. The int
                    // cast truncates toward zero, so a value like 99.99 becomes 99.
                    YPart2 = YPart1 + (int)(Math.Sin(MathHelper.ToRadians(fRotation)) * 100);
                    YPart3 = YPart1 + (int)(Math.Sin(MathHelper.ToRadians(fRotation - 90)) * 100);
                    YPart4 = YPart1 + (int)(Math.Sin(MathHelper.ToRadians(fRotation - 180)) * 100);
                    YPart5 = YPart1 + (int)(Math.Sin(MathHelper.ToRadians(fRotation - 270)) * 100);

                    Xpart2 = Xpart1 + (int)(Math.Cos(MathHelper.ToRadians(fRotation)) * 100);
                    Xpart3 = Xpart1 + (int)(Math.Cos(MathHelper.ToRadians(fRotation - 90)) * 100);
                    Xpart4 = Xpart1 + (int)(Math.Cos(MathHelper.ToRadians(fRotation - 180)) * 100);
                    Xpart5 = Xpart1 + (int)(Math.Cos(MathHelper.ToRadians(fRotation - 270)) * 100);
                }

                if (iType == 3)
                {
                    // Type 3 hangs its parts 50 below part 1, the inner pair 120 out and the outer
                    // pair 150 out. With part 1 at x 640, that is 760, 520, 790 and 490.
                    YPart2 = YPart1 + 50;
                    YPart3 = YPart1 + 50;
                    YPart4 = YPart1 + 50;
                    YPart5 = YPart1 + 50;

                    Xpart2 = Xpart1 + 120;
                    Xpart3 = Xpart1 - 120;
                    Xpart4 = Xpart1 + 150;
                    Xpart5 = Xpart1 - 150;
                }

                if (iType == 4)
                {
                    // Type 4 stacks parts 3 to 5 on part 1 and puts only part 2 96 pixels lower,
                    // so its ring volleys come from two points.
                    YPart2 = YPart1 + 96;
                    YPart3 = YPart1;
                    YPart4 = YPart1;
                    YPart5 = YPart1;

                    Xpart2 = Xpart1;
                    Xpart3 = Xpart1;
                    Xpart4 = Xpart1;
                    Xpart5 = Xpart1;
                }

                if (iType == 5)
                {
                    // Type 5 raises its parts 18 above part 1, with 2 and 3 at 200 either side and
                    // 4 and 5 centred on it.
                    YPart2 = YPart1 - 18;
                    YPart3 = YPart1 - 18;
                    YPart4 = YPart1 - 18;
                    YPart5 = YPart1 - 18;

                    Xpart2 = Xpart1 + 200;
                    Xpart3 = Xpart1 - 200;
                    Xpart4 = Xpart1;
                    Xpart5 = Xpart1;
                }

                // Drawn positions are the movement positions shifted by Z. Most firing and
                // spawning uses Xpart, so shots leave the drawn parts only when Z is 0.
                MovingXPart1 = Xpart1 + Z;
                MovingXPart2 = Xpart2 + Z;
                MovingXPart3 = Xpart3 + Z;
                MovingXPart4 = Xpart4 + Z;
                MovingXPart5 = Xpart5 + Z;

                //Décaler les frames d'animation
                if (bAnimating)
                {
                    // Type 4's counts are set on every animated update: 7 frames for part 1's
                    // strip and 4 for the second counter.
                    if (iType == 4)
                    {
                        iFrameCount = 7;
                        iFrameCount2 = 4;
                    }

                    // Steps one frame once more than 0.05 s has passed. Zeroing the timer drops
                    // the overshoot, so at 60 updates per second the check passes every fourth
                    // update and the strip advances about 15 frames a second. Counting up then
                    // wrapping keeps the index below the count: with 7 frames, 6 becomes 7 and is
                    // reset to 0 in the same step.
                    if (fAnimationTimer > 0.05f)
                    {
                        if (iCurrentFrame < iFrameCount)
                        {
                            iCurrentFrame = iCurrentFrame + 1;
                        }
                        if (iCurrentFrame == iFrameCount)
                        {
                            iCurrentFrame = 0;
                        }

                        if (iCurrentFrame2 < iFrameCount2)
                        {
                            iCurrentFrame2 = iCurrentFrame2 + 1;
                        }
                        if (iCurrentFrame2 == iFrameCount2)
                        {
                            iCurrentFrame2 = 0;
                        }

                        fAnimationTimer = 0;
                    }
                }

                //Rotation infinie (0 - 360)
                fRotation2 = fRotation2 + 0.2f;
                if (fRotation2 == 360)
                {
                    fRotation2 = 0;
                }

                // Every type but 3 spins 2 degrees per update and wraps at 360. Because 2 and 360
                // are exact in float, the sum reaches 360 exactly after 180 updates. Type 3
                // instead rocks between 0 and 10 degrees by RotationSpeed, reversing when either
                // end is reached or passed.
                if (iType != 3)
                {
                    fRotation = fRotation + 2;
                    if (fRotation == 360)
                    {
                        fRotation = 0;
                    }
                }
                else if (iType == 3)
                {
                    fRotation = fRotation + RotationSpeed;

                    if (fRotation >= 10f)
                    {
                        RotationSpeed = -RotationSpeed;
                    }

                    if (fRotation <= 0f)
                    {
                        RotationSpeed = -RotationSpeed;
                    }
                }

                //Couleur d'Impact
                if (IsMorfling)
                {
                    // A hit shows as red for exactly one update, because the flag is cleared as
                    // soon as it is seen. Hits on consecutive updates keep the boss red.
                    Tint = Color.Red;
                    IsMorfling = false;
                }
                else
                {
                    Tint = Color.White;
                }
            }
        }

        public void BossBehaviour(GameManager gameManager, SoundManager soundManager, GameTime gameTime)
        {

            // Runs the boss AI once. It picks the phase from life, handles type 5 part loss and
            // retargets when the chosen player is gone. It then runs the block for the current
            // phase and type, which moves part 1 and fires inside windows of fBulletDelayTimer. It
            // checks IsActive but not IsDead, and relies on Update to advance the timer, so
            // without Update calls no window is reached.
            if (IsActive)
            {

                //phase reset
                if (LastPhase != Phase)
                {
                    // The phase change is noticed here, before Phase is recomputed below. The
                    // timer therefore zeroes on the call after a life threshold is crossed, and
                    // the call that crosses it runs one step of the new phase with the old timer.
                    fBulletDelayTimer = 0;
                    LastPhase = Phase;
                }





                int test = rndGen.Next(1, 360);
                //Phases
                if (Life > (int)(0.6 * iMaxLife))
                {
                    Phase = 1;
                }
                else if ((Life > (int)(0.2 * iMaxLife)) && (Life <= (int)(0.6 * iMaxLife)))
                {
                    Phase = 2;
                }
                else if (Life <= (int)(0.2 * iMaxLife))
                {
                    Phase = 3;
                }

                if (iType == 5)
                {
                    // Type 5 sheds parts as life drops: part 5 below 80% of maximum, part 4 below
                    // 60%, part 3 below 40% and part 2 below 20%, roughly 64000, 48000, 32000 and
                    // 16000 of 80000. IsExploding5 is true on the call that removes part 5 and
                    // cleared on the next.
                    if ((Life < (int)(0.8 * iMaxLife)) && Part5IsActive == true)
                    {
                        Part5IsActive = false;
                        IsExploding5 = true;
                    }
                    else if ((Life < (int)(0.8 * iMaxLife)) && Part5IsActive == false)
                    {
                        IsExploding5 = false;
                    }
                    if ((Life < (int)(0.6 * iMaxLife)) && Part4IsActive == true)
                    {
                        Part4IsActive = false;
                    }
                    else if ((Life < (int)(0.6 * iMaxLife)) && Part4IsActive == false)
                    {
                        IsExploding4 = false;
                    }

                    if ((Life < (int)(0.4 * iMaxLife)) && Part3IsActive == true)
                    {
                        Part3IsActive = false;
                    }
                    else if ((Life < (int)(0.4 * iMaxLife)) && Part3IsActive == false)
                    {
                        IsExploding3 = false;
                    }

                    if ((Life < (int)(0.2 * iMaxLife)) && Part2IsActive == true)
                    {
                        Part2IsActive = false;
                    }
                    else if ((Life < (int)(0.2 * iMaxLife)) && Part2IsActive == false)
                    {
                        IsExploding2 = false;
                    }

                    // Every branch breaks on the first pass, so a single explosion is raised in
                    // Explosions slot 0, at the first exploding part in the order 2, 3, 4, 5, with
                    // the small explosion sound.
                    if (IsExploding2 || IsExploding3 || IsExploding4 || IsExploding5)
                    {
                        for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                        {
                            if (IsExploding2)
                            {
                                gameManager.Explosions[i].Activate(Xpart2, YPart2);
                                soundManager.PlaySound(soundManager.ExplosionLittleSound);
                                break;
                            }
                            else if (IsExploding3)
                            {
                                gameManager.Explosions[i].Activate(Xpart3, YPart3);
                                soundManager.PlaySound(soundManager.ExplosionLittleSound);
                                break;
                            }
                            else if (IsExploding4)
                            {
                                gameManager.Explosions[i].Activate(Xpart4, YPart4);
                                soundManager.PlaySound(soundManager.ExplosionLittleSound);
                                break;
                            }
                            else if (IsExploding5)
                            {
                                gameManager.Explosions[i].Activate(Xpart5, YPart5);
                                soundManager.PlaySound(soundManager.ExplosionLittleSound);
                                break;
                            }
                        }
                    }
                }

                // Retargets when the chosen player is inactive or dead. It draws indexes 0 to 4
                // until it finds one that is active and alive, giving up after 30 extra draws, or
                // at once if none of players 1 to 4 is active. When it gives up, the last drawn
                // index stays chosen, whether live or not.
                if (!gameManager.player[ChosenPlayer].IsActive || gameManager.player[ChosenPlayer].IsDead)
                {
                    ChosenPlayer = rndGen.Next(0, 5);
                    int i = 0;

                    while ((!gameManager.player[ChosenPlayer].IsActive || gameManager.player[ChosenPlayer].IsDead) && (gameManager.player[1].IsActive || gameManager.player[2].IsActive || gameManager.player[3].IsActive || gameManager.player[4].IsActive) && (i < 30))
                    {
                        ChosenPlayer = rndGen.Next(0, 5);
                        i++;
                    }
                }


                //trame de Phase 1
                if (Phase == 1)
                {

                    //Trame Invader
                    if (Type == 1 || iType == 7)
                    {
                        if (iType == 1)
                        {
                            DeltaPart2And3 = DeltaPart2And3 + Senspart2And3;
                            DeltaPart2And3 = DeltaPart2And3 - Senspart2And3;

                            if (DeltaPart2And3 >= 300)
                            {
                                Senspart2And3 = -1;
                            }
                            else if (DeltaPart2And3 <= 20)
                            {
                                Senspart2And3 = 1;
                            }
                        }

                        // Part 1 moves down 1 pixel per call until y 50, with each descent step
                        // forcing a rightward start. It then sweeps 1 pixel per call between x 480
                        // and 800: reaching 800 turns it left and reaching 480 turns it right.
                        // From x 640 it first reaches 800 after 160 calls.
                        if (YPart1 < 50)
                        {
                            YPart1 = YPart1 + 1;
                            GoRight = true;
                            GoLeft = false;
                        }

                        if ((YPart1 >= 50) && (GoRight == true))
                        {
                            Xpart1 = Xpart1 + 1;
                        }
                        if ((YPart1 >= 50) && (GoLeft == true))
                        {
                            Xpart1 = Xpart1 - 1;
                        }

                        if (Xpart1 >= 800)
                        {
                            GoRight = false;
                            GoLeft = true;
                        }
                        if (Xpart1 <= 480)
                        {
                            GoRight = true;
                            GoLeft = false;
                        }

                        // Fires only while part 1 is inside the 1280 by 720 screen. Off screen,
                        // Update keeps growing the timer, so the first on-screen call can land
                        // straight in the final branch, which fires and restarts the cycle.
                        if (YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < 1280)
                        {
                            // Cycle for types 1 and 7: an aimed green volley from the inner parts
                            // between 0.9 and 1.0 s, then a blue volley from the outer parts at
                            // 1.5 s, which zeroes the timer. A 0.1 s window spans about six
                            // updates at 60 per second, and the volley fires again on each of
                            // them.
                            if (fBulletDelayTimer >= 0.9f && fBulletDelayTimer <= 1f)
                            {
                                Part1IsFiring = true;

                                if (iType == 7)
                                {
                                    // The laser sound plays once per window. The latch is set
                                    // after the volley and cleared only by the gap branch below.
                                    if (!IsSounding)
                                        soundManager.PlaySound(soundManager.BossLazerSound);

                                    // Type 7's green shots start 300 below its inner parts, with
                                    // scale 3, trajectory 5 and focus. Type 1's start 270 below,
                                    // with scale 4 and the short overload.
                                    WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2, YPart2 + 300, 3, gameManager, 5, true);
                                    WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3, YPart3 + 300, 3, gameManager, 5, true);

                                }

                                if (iType == 1)
                                {
                                    if (!IsSounding)
                                        soundManager.PlaySound(soundManager.BossLazerSound);

                                    WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2, YPart2 + 270, 4, gameManager);
                                    WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3, YPart3 + 270, 4, gameManager);
                                }

                                IsSounding = true;
                            }
                            else if (fBulletDelayTimer >= 1.5f)
                            {
                                if (!IsSounding)
                                    soundManager.PlaySound(soundManager.BossLazerSound);

                                // This branch runs once per cycle before the timer resets, so the
                                // enemy laser sound is not latched.
                                soundManager.PlaySound(soundManager.EnemyLazerSound);
                                // Blue shots go in pairs from each outer part, the second 40
                                // pixels lower. Each call also turns that part's spotlight one
                                // step toward the target.
                                WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart4, YPart4, gameManager, 4);
                                WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart5, YPart5, gameManager, 5);
                                WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart4, YPart4 + 40, gameManager, 4);
                                WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart5, YPart5 + 40, gameManager, 5);
                                //invader
                                if (iType == 1)
                                {

                                    // Difficulty 3 and up adds two ENMY23L enemies at the outer
                                    // parts and a pink fan. The inner DifficultyLevel >= 2 test is
                                    // always met here, so the fan fires exactly when difficulty is
                                    // 3 or more.
                                    if (gameManager.DifficultyLevel >= 3)
                                    {

                                        // Takes the first inactive slot in the shared enemy pool,
                                        // sets it up as ENMY23L with a chosen player, and places
                                        // it at part 5. Y is assigned after Generate, so the spawn
                                        // height is part 5's. When every slot is active, nothing
                                        // spawns.
                                        for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                        {
                                            if (!gameManager.OccludersAndEnemies[i].IsActive)
                                            {
                                                gameManager.OccludersAndEnemies[i].Generate(Xpart5, gameManager.ENMY23L);
                                                gameManager.ChoseAPlayer(i);
                                                gameManager.ChoseEnemyType(i, gameManager.ENMY23L);
                                                gameManager.OccludersAndEnemies[i].Y = YPart5;

                                                break;
                                            }
                                        }

                                        for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                        {
                                            if (!gameManager.OccludersAndEnemies[i].IsActive)
                                            {
                                                gameManager.OccludersAndEnemies[i].Generate(Xpart4, gameManager.ENMY23L);
                                                gameManager.ChoseAPlayer(i);
                                                gameManager.ChoseEnemyType(i, gameManager.ENMY23L);
                                                gameManager.OccludersAndEnemies[i].Y = YPart4;

                                                break;
                                            }
                                        }

                                        if (gameManager.DifficultyLevel >= 2)
                                        {
                                            // Pink bullets at fixed angles 90, 45 and 135 from the
                                            // outer parts. Unlike the ring volleys, these do not
                                            // turn with fRotation.
                                            WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, 90, gameManager);
                                            WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, 90, gameManager);
                                            WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, 45, gameManager);
                                            WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, 135, gameManager);
                                        }
                                    }
                                }
                                else if (iType == 7)
                                {

                                    if (gameManager.DifficultyLevel >= 3)
                                    {

                                        // Type 7 at difficulty 3 and up places one ENMY24L at part
                                        // 5 in the first free slot; the loop returns after its
                                        // first success.
                                        for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                        {
                                            if (!gameManager.OccludersAndEnemies[i].IsActive)
                                            {
                                                gameManager.OccludersAndEnemies[i].Generate(Xpart5, gameManager.ENMY24L);
                                                gameManager.ChoseAPlayer(i);
                                                gameManager.ChoseEnemyType(i, gameManager.ENMY24L);
                                                gameManager.OccludersAndEnemies[i].Y = YPart5;

                                                break;
                                            }

                                            if (!gameManager.OccludersAndEnemies[i].IsActive)
                                            {
                                                gameManager.OccludersAndEnemies[i].Generate(Xpart4, gameManager.ENMY24L);
                                                gameManager.ChoseAPlayer(i);
                                                gameManager.ChoseEnemyType(i, gameManager.ENMY24L);
                                                gameManager.OccludersAndEnemies[i].Y = YPart4;

                                                break;
                                            }
                                        }
                                    }
                                }

                                // Zeroing the timer closes the cycle. IsSounding stays set, so the
                                // next window's sound waits until a gap update clears it.
                                fBulletDelayTimer = 0;
                                IsSounding = true;
                            }
                            else
                            {
                                // Between windows the latch clears, ready for the next window's
                                // sound.
                                IsSounding = false;
                            }
                        }
                    }

                    //trame de Phase 1
                    if (Type == 2)
                    {
                        // Type 2 drops 2 pixels per call until y 300, then sweeps 1 pixel per call
                        // between 480 and 800 like type 1. From -1000, the drop takes 650 calls.
                        if (YPart1 < 300)
                        {
                            YPart1 = YPart1 + 2;
                            GoRight = true;
                            GoLeft = false;
                        }
                        if ((YPart1 >= 300) && (GoRight == true))
                        {
                            Xpart1 = Xpart1 + 1;
                        }
                        if ((YPart1 >= 300) && (GoLeft == true))
                        {
                            Xpart1 = Xpart1 - 1;
                        }

                        if (Xpart1 >= 800)
                        {
                            GoRight = false;
                            GoLeft = true;
                        }
                        if (Xpart1 <= 480)
                        {
                            GoRight = true;
                            GoLeft = false;
                        }

                        if (YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < 1280)
                        {
                            // Pink rings at 1.6 and 2.6 s fire one bullet from each orbiting part
                            // at fRotation minus 0, 90, 180 and 270. The four shots spread a
                            // quarter turn apart and rotate with the orbit; at fRotation 40 they
                            // leave at 40, -50, -140 and -230.
                            if (fBulletDelayTimer >= 1.6f && fBulletDelayTimer < 1.7f)
                            {
                                if (!IsSounding)
                                    soundManager.PlaySound(soundManager.BossLazerSound);

                                WorldBossFireEnemyBulletPinkStable(Xpart2, YPart2, (int)fRotation, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, (int)fRotation - 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, (int)fRotation - 180, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, (int)fRotation - 270, gameManager);
                                IsSounding = true;
                            }

                            else if (fBulletDelayTimer >= 2.6f && fBulletDelayTimer < 2.7f)
                            {
                                if (!IsSounding)
                                    soundManager.PlaySound(soundManager.BossLazerSound);

                                WorldBossFireEnemyBulletPinkStable(Xpart2, YPart2, (int)fRotation, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, (int)fRotation - 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, (int)fRotation - 180, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, (int)fRotation - 270, gameManager);
                                IsSounding = true;
                            }

                            else if (fBulletDelayTimer >= 4f)
                            {
                                // At 4 s the cycle ends with aimed blue shots from all four
                                // orbiting parts, each turning that part's spotlight. At
                                // difficulty 2 and up, four ENMY24R spawns are added.
                                if (!IsSounding)
                                    soundManager.PlaySound(soundManager.EnemyLazerSound);

                                WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart2, YPart2, gameManager, 2);
                                WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart3, YPart3, gameManager, 3);
                                WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart4, YPart4, gameManager, 4);
                                WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart5, YPart5, gameManager, 5);

                                if (gameManager.DifficultyLevel >= 2)
                                {
                                    for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                    {
                                        if (!gameManager.OccludersAndEnemies[i].IsActive)
                                        {
                                            // Each ENMY24R spawns at an orbiting part's current
                                            // position, so the spawn points rotate with the orbit
                                            // from cycle to cycle.
                                            gameManager.OccludersAndEnemies[i].Generate(Xpart2, gameManager.ENMY24R);
                                            gameManager.ChoseAPlayer(i);
                                            gameManager.ChoseEnemyType(i, gameManager.ENMY24R);
                                            gameManager.OccludersAndEnemies[i].Y = YPart2;

                                            break;
                                        }
                                    }

                                    for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                    {
                                        if (!gameManager.OccludersAndEnemies[i].IsActive)
                                        {
                                            gameManager.OccludersAndEnemies[i].Generate(Xpart3, gameManager.ENMY24R);
                                            gameManager.ChoseAPlayer(i);
                                            gameManager.ChoseEnemyType(i, gameManager.ENMY24R);
                                            gameManager.OccludersAndEnemies[i].Y = YPart3;

                                            break;
                                        }
                                    }
                                    for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                    {
                                        if (!gameManager.OccludersAndEnemies[i].IsActive)
                                        {
                                            gameManager.OccludersAndEnemies[i].Generate(Xpart4, gameManager.ENMY24R);
                                            gameManager.ChoseAPlayer(i);
                                            gameManager.ChoseEnemyType(i, gameManager.ENMY24R);
                                            gameManager.OccludersAndEnemies[i].Y = YPart4;

                                            break;
                                        }
                                    }
                                    for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                    {
                                        if (!gameManager.OccludersAndEnemies[i].IsActive)
                                        {
                                            gameManager.OccludersAndEnemies[i].Generate(Xpart5, gameManager.ENMY24R);
                                            gameManager.ChoseAPlayer(i);
                                            gameManager.ChoseEnemyType(i, gameManager.ENMY24R);
                                            gameManager.OccludersAndEnemies[i].Y = YPart5;

                                            break;
                                        }
                                    }
                                }



                                IsSounding = true;
                                fBulletDelayTimer = 0;
                            }
                            else
                            {
                                IsSounding = false;
                            }
                        }
                    }

                    //Template
                    if (Type == 3)
                    {
                        // Type 3 drops 2 pixels per call to y 120, then sweeps 4 pixels per call
                        // between 480 and 800. A full pass from 480 to 800 takes 80 calls.
                        if (YPart1 < 120)
                        {
                            YPart1 = YPart1 + 2;
                            GoRight = true;
                            GoLeft = false;
                        }
                        if ((YPart1 >= 120) && (GoRight == true))
                        {
                            Xpart1 = Xpart1 + 4;
                        }
                        if ((YPart1 >= 120) && (GoLeft == true))
                        {
                            Xpart1 = Xpart1 - 4;
                        }

                        if (Xpart1 >= 800)
                        {
                            GoRight = false;
                            GoLeft = true;
                        }
                        if (Xpart1 <= 480)
                        {
                            GoRight = true;
                            GoLeft = false;
                        }

                        if (YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < 1280)
                        {

                            // A 0.05 s window at 2.55 s fires four green shots from points beside
                            // the inner parts. At 3 s the cycle ends with enemy spawns and four
                            // blue shots from 210 below part 1.
                            if (fBulletDelayTimer >= 2.55f && fBulletDelayTimer < 2.6f)
                            {
                                if (!IsSounding)
                                    soundManager.PlaySound(soundManager.BossLazerSound);

                                // With part 1 at x 640, part 3 is at 520, so the left pair starts
                                // at x 300 and 440. Part 2 is at 760, so the right pair starts at
                                // 840 and 980.
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3 - 220, YPart3 + 30, 4, gameManager);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3 - 80, YPart3 + 60, 4, gameManager);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2 + 80, YPart2 + 60, 4, gameManager);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2 + 220, YPart2 + 30, 4, gameManager);
                                IsSounding = true;
                            }

                            else if (fBulletDelayTimer >= 3f)
                            {
                                if (!IsSounding)
                                    soundManager.PlaySound(soundManager.BossLazerSound);

                                // Difficulty 2 and up adds ENMY23L spawns 150 below the inner
                                // parts. The two 200 below the outer parts come at every
                                // difficulty.
                                if (gameManager.DifficultyLevel >= 2)
                                {
                                    for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                    {
                                        if (!gameManager.OccludersAndEnemies[i].IsActive)
                                        {
                                            gameManager.OccludersAndEnemies[i].Generate(Xpart2 - 20, gameManager.ENMY23L);
                                            gameManager.ChoseAPlayer(i);
                                            gameManager.ChoseEnemyType(i, gameManager.ENMY23L);
                                            gameManager.OccludersAndEnemies[i].Y = YPart2 + 150;


                                            break;
                                        }
                                    }

                                    for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                    {
                                        if (!gameManager.OccludersAndEnemies[i].IsActive)
                                        {
                                            gameManager.OccludersAndEnemies[i].Generate(Xpart3 + 20, gameManager.ENMY23L);
                                            gameManager.ChoseAPlayer(i);
                                            gameManager.ChoseEnemyType(i, gameManager.ENMY23L);
                                            gameManager.OccludersAndEnemies[i].Y = YPart3 + 150;

                                            break;
                                        }
                                    }
                                }

                                for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                {
                                    if (!gameManager.OccludersAndEnemies[i].IsActive)
                                    {
                                        gameManager.OccludersAndEnemies[i].Generate(Xpart4, gameManager.ENMY23L);
                                        gameManager.ChoseAPlayer(i);
                                        gameManager.ChoseEnemyType(i, gameManager.ENMY23L);
                                        gameManager.OccludersAndEnemies[i].Y = YPart4 + 200;


                                        break;
                                    }
                                }

                                for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                {
                                    if (!gameManager.OccludersAndEnemies[i].IsActive)
                                    {
                                        gameManager.OccludersAndEnemies[i].Generate(Xpart5, gameManager.ENMY23L);
                                        gameManager.ChoseAPlayer(i);
                                        gameManager.ChoseEnemyType(i, gameManager.ENMY23L);
                                        gameManager.OccludersAndEnemies[i].Y = YPart5 + 200;


                                        break;
                                    }
                                }

                                // The blue shots are aimed from points near the inner parts at a
                                // shared height of part 1 plus 210, turning the spotlights of
                                // parts 2 and 3.
                                soundManager.PlaySound(soundManager.EnemyLazerSound);
                                WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart2 - 150, YPart1 + 210, gameManager, 2);
                                WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart2 - 50, YPart1 + 210, gameManager, 2);
                                WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart3 + 50, YPart1 + 210, gameManager, 3);
                                WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart3 + 150, YPart1 + 210, gameManager, 3);

                                IsSounding = true;
                                fBulletDelayTimer = 0;
                            }
                            else
                            {
                                IsSounding = false;
                            }

                        }
                    }

                    //decel
                    if (Type == 4)
                    {

                        // Type 4 drops 2 pixels per call to y 200, then sweeps 1 pixel per call
                        // between 480 and 800.
                        if (YPart1 < 200)
                        {
                            YPart1 = YPart1 + 2;
                            GoRight = true;
                            GoLeft = false;
                        }
                        if ((YPart1 >= 200) && (GoRight == true))
                        {
                            Xpart1 = Xpart1 + 1;
                        }
                        if ((YPart1 >= 200) && (GoLeft == true))
                        {
                            Xpart1 = Xpart1 - 1;
                        }

                        if (Xpart1 >= 800)
                        {
                            GoRight = false;
                            GoLeft = true;
                        }
                        if (Xpart1 <= 480)
                        {
                            GoRight = true;
                            GoLeft = false;
                        }

                        if (YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < 1280)
                        {
                            // Four pink rings at 1.0, 1.6, 2.0 and 2.6 s, each window 0.1 s wide.
                            // All parts share part 1's position except part 2, 96 lower, so each
                            // ring comes from two points.
                            if (fBulletDelayTimer >= 1f && fBulletDelayTimer < 1.1f)
                            {
                                if (!IsSounding)
                                    soundManager.PlaySound(soundManager.BossLazerSound);

                                WorldBossFireEnemyBulletPinkStable(Xpart2, YPart2, (int)fRotation, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, (int)fRotation - 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, (int)fRotation - 180, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, (int)fRotation - 270, gameManager);
                                IsSounding = true;
                            }

                            else if (fBulletDelayTimer >= 1.6f && fBulletDelayTimer < 1.7f)
                            {
                                if (!IsSounding)
                                    soundManager.PlaySound(soundManager.BossLazerSound);

                                WorldBossFireEnemyBulletPinkStable(Xpart2, YPart2, (int)fRotation, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, (int)fRotation - 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, (int)fRotation - 180, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, (int)fRotation - 270, gameManager);
                                IsSounding = true;
                            }

                            else if (fBulletDelayTimer >= 2f && fBulletDelayTimer < 2.1f)
                            {
                                if (!IsSounding)
                                    soundManager.PlaySound(soundManager.BossLazerSound);

                                WorldBossFireEnemyBulletPinkStable(Xpart2, YPart2, (int)fRotation, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, (int)fRotation - 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, (int)fRotation - 180, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, (int)fRotation - 270, gameManager);
                                IsSounding = true;
                            }

                            else if (fBulletDelayTimer >= 2.6f && fBulletDelayTimer < 2.7f)
                            {
                                if (!IsSounding)
                                    soundManager.PlaySound(soundManager.BossLazerSound);

                                WorldBossFireEnemyBulletPinkStable(Xpart2, YPart2, (int)fRotation, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, (int)fRotation - 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, (int)fRotation - 180, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, (int)fRotation - 270, gameManager);
                                IsSounding = true;
                            }

                            else if (fBulletDelayTimer >= 3f)
                            {
                                // At 3 s the cycle ends without firing. Difficulty 2 and up spawns
                                // ENMY24R at parts 2 and 3.
                                if (!IsSounding)
                                    soundManager.PlaySound(soundManager.BossLazerSound);

                                if (gameManager.DifficultyLevel >= 2)
                                {
                                    for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                    {
                                        if (!gameManager.OccludersAndEnemies[i].IsActive)
                                        {
                                            gameManager.OccludersAndEnemies[i].Generate(Xpart2, gameManager.ENMY24R);
                                            gameManager.ChoseAPlayer(i);
                                            gameManager.ChoseEnemyType(i, gameManager.ENMY24R);
                                            gameManager.OccludersAndEnemies[i].Y = YPart2;

                                            break;
                                        }
                                    }

                                    for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                    {
                                        if (!gameManager.OccludersAndEnemies[i].IsActive)
                                        {
                                            gameManager.OccludersAndEnemies[i].Generate(Xpart3, gameManager.ENMY24R);
                                            gameManager.ChoseAPlayer(i);
                                            gameManager.ChoseEnemyType(i, gameManager.ENMY24R);
                                            gameManager.OccludersAndEnemies[i].Y = YPart3;

                                            break;
                                        }
                                    }

                                }

                                IsSounding = true;
                                fBulletDelayTimer = 0;
                            }
                            else
                            {
                                IsSounding = false;
                            }
                        }
                    }

                    //Corrok
                    if (iType == 5)
                    {
                        if (iType == 5)
                        {
                            DeltaPart2And3 = DeltaPart2And3 + Senspart2And3;
                            DeltaPart2And3 = DeltaPart2And3 - Senspart2And3;

                            if (DeltaPart2And3 >= 300)
                            {
                                Senspart2And3 = -1;
                            }
                            else if (DeltaPart2And3 <= 20)
                            {
                                Senspart2And3 = 1;
                            }
                        }

                        // Type 5 uses the same 1-pixel descent to y 50 and the same 480 to 800
                        // sweep as type 1.
                        if (YPart1 < 50)
                        {
                            YPart1 = YPart1 + 1;
                            GoRight = true;
                            GoLeft = false;
                        }

                        if ((YPart1 >= 50) && (GoRight == true))
                        {
                            Xpart1 = Xpart1 + 1;
                        }
                        if ((YPart1 >= 50) && (GoLeft == true))
                        {
                            Xpart1 = Xpart1 - 1;
                        }

                        if (Xpart1 >= 800)
                        {
                            GoRight = false;
                            GoLeft = true;
                        }
                        if (Xpart1 <= 480)
                        {
                            GoRight = true;
                            GoLeft = false;
                        }

                        if (YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < 1280)
                        {
                            // The later window is tested first, but the ranges do not overlap, so
                            // order does not matter here. Green pairs fire from part 1 at 0.8 to
                            // 1.0 s and a violet laser at 1.2 to 1.4 s. At 1.5 s come an ENMY24R
                            // spawn, a pink fan and chaos calls: three at difficulty 2, seven at
                            // difficulty 3 and up.
                            if (fBulletDelayTimer >= 1.2f && fBulletDelayTimer <= 1.4f)
                            {
                                // Violet lasers are taken from the green bullet pool through
                                // FireViolet, so they compete with green shots for free slots.
                                WorldBossFireEnemyLazerViolet(ChosenPlayer, Xpart1, YPart1, 3, gameManager, 5, true);
                                if (!IsSounding)
                                    soundManager.PlaySound(soundManager.BossLazerSound);

                                IsSounding = true;

                            }
                            else if (fBulletDelayTimer >= 0.8f && fBulletDelayTimer <= 1f)
                            {
                                if (!IsSounding)
                                    soundManager.PlaySound(soundManager.BossLazerSound);

                                IsSounding = true;

                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart1, YPart1, 3, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart1, YPart1, 3, gameManager, 5, true);
                            }
                            else if (fBulletDelayTimer >= 1.5f)
                            {
                                // The spawn comes from part 1's own position, since type 5's
                                // partners sit beside it rather than apart.
                                for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                {
                                    if (!gameManager.OccludersAndEnemies[i].IsActive)
                                    {
                                        gameManager.OccludersAndEnemies[i].Generate(Xpart1, gameManager.ENMY24R);
                                        gameManager.ChoseAPlayer(i);
                                        gameManager.ChoseEnemyType(i, gameManager.ENMY24R);
                                        gameManager.OccludersAndEnemies[i].Y = YPart1;

                                        break;
                                    }
                                }

                                if (!IsSounding)
                                    soundManager.PlaySound(soundManager.BossLazerSound);

                                WorldBossFireEnemyBulletPinkStable(Xpart1, YPart1, 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart1, YPart1, 45, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart1, YPart1, 135, gameManager);

                                if (gameManager.DifficultyLevel >= 2)
                                {
                                    // Each chaos call fires up to two pink bullets at one random
                                    // angle, the second with its AngleSens reversed.
                                    WorldBossFireEnemyBulletPinkChaos(Xpart1, YPart1, gameManager);
                                    WorldBossFireEnemyBulletPinkChaos(Xpart1, YPart1, gameManager);
                                    WorldBossFireEnemyBulletPinkChaos(Xpart1, YPart1, gameManager);
                                }

                                if (gameManager.DifficultyLevel >= 3)
                                {
                                    WorldBossFireEnemyBulletPinkChaos(Xpart1, YPart1, gameManager);
                                    WorldBossFireEnemyBulletPinkChaos(Xpart1, YPart1, gameManager);
                                    WorldBossFireEnemyBulletPinkChaos(Xpart1, YPart1, gameManager);
                                    WorldBossFireEnemyBulletPinkChaos(Xpart1, YPart1, gameManager);
                                }

                                IsSounding = true;
                                fBulletDelayTimer = 0;
                            }
                            else
                            {
                                IsSounding = false;
                            }

                        }
                    }
                }

                //Trame de Phase 2
                if (Phase == 2)
                {

                    //Trame Invader
                    if (Type == 1 || iType == 7)
                    {
                        if (iType == 1)
                        {
                            DeltaPart2And3 = DeltaPart2And3 + Senspart2And3;
                            DeltaPart2And3 = DeltaPart2And3 - Senspart2And3;

                            if (DeltaPart2And3 >= 300)
                            {
                                Senspart2And3 = -1;
                            }
                            else if (DeltaPart2And3 <= 20)
                            {
                                Senspart2And3 = 1;
                            }
                        }

                        // Phase 2 keeps the 1-pixel descent and sweep of phase 1 for types 1 and
                        // 7.
                        if (YPart1 < 50)
                        {
                            YPart1 = YPart1 + 1;
                            GoRight = true;
                            GoLeft = false;
                        }

                        if ((YPart1 >= 50) && (GoRight == true))
                        {
                            Xpart1 = Xpart1 + 1;
                        }
                        if ((YPart1 >= 50) && (GoLeft == true))
                        {
                            Xpart1 = Xpart1 - 1;
                        }

                        if (Xpart1 >= 800)
                        {
                            GoRight = false;
                            GoLeft = true;
                        }
                        if (Xpart1 <= 480)
                        {
                            GoRight = true;
                            GoLeft = false;
                        }

                        if (YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < 1280)
                        {

                            // Phase 2 cycle for types 1 and 7: green from the inner parts at 0.9
                            // to 1.0 s, and pink fans at 1.2 to 1.4 s for difficulty 2 and up, or
                            // 1.35 to 1.4 s below that. At 1.8 s come a last fan, spawns, blue
                            // shots and the reset. At difficulty 2 the 1.2 window already covers
                            // 1.35 to 1.4, so the narrower branch runs only below difficulty 2.
                            if (fBulletDelayTimer >= 0.9f && fBulletDelayTimer <= 1f)
                            {
                                if (!IsSounding)
                                    soundManager.PlaySound(soundManager.BossLazerSound);

                                // The green shots now start at the inner parts themselves, without
                                // phase 1's 270 or 300 pixel drop.
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2, YPart2, 3, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3, YPart3, 3, gameManager, 5, true);
                                IsSounding = true;
                            }

                            else if (gameManager.DifficultyLevel >= 2 && fBulletDelayTimer >= 1.2f && fBulletDelayTimer <= 1.4f)
                            {
                                if (!IsSounding)
                                    soundManager.PlaySound(soundManager.BossLazerSound);

                                soundManager.PlaySound(soundManager.EnemyLazerSound);
                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, 45, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, 135, gameManager);
                                IsSounding = true;
                            }

                            else if (fBulletDelayTimer >= 1.35f && fBulletDelayTimer <= 1.4f)
                            {
                                if (!IsSounding)
                                    soundManager.PlaySound(soundManager.BossLazerSound);

                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, 45, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, 135, gameManager);

                                IsSounding = true;
                            }



                            else if (fBulletDelayTimer >= 1.8f)
                            {
                                if (!IsSounding)
                                    soundManager.PlaySound(soundManager.BossLazerSound);

                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, 45, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, 135, gameManager);

                                IsSounding = true;

                                //invader
                                if (iType == 1)
                                {

                                    // Type 1 at difficulty 3 spawns ENMY23L at MovingXPart5 and
                                    // MovingXPart4, which include Z, unlike the other spawns in
                                    // this method.
                                    if (gameManager.DifficultyLevel >= 3)
                                    {

                                        for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                        {
                                            if (!gameManager.OccludersAndEnemies[i].IsActive)
                                            {
                                                gameManager.OccludersAndEnemies[i].Generate(MovingXPart5, gameManager.ENMY23L);
                                                gameManager.ChoseAPlayer(i);
                                                gameManager.ChoseEnemyType(i, gameManager.ENMY23L);
                                                gameManager.OccludersAndEnemies[i].Y = YPart5;

                                                break;
                                            }
                                        }

                                        for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                        {
                                            if (!gameManager.OccludersAndEnemies[i].IsActive)
                                            {
                                                gameManager.OccludersAndEnemies[i].Generate(MovingXPart4, gameManager.ENMY23L);
                                                gameManager.ChoseAPlayer(i);
                                                gameManager.ChoseEnemyType(i, gameManager.ENMY23L);
                                                gameManager.OccludersAndEnemies[i].Y = YPart4;

                                                break;
                                            }
                                        }
                                    }

                                    // Difficulty 2 and up adds the paired blue shots from the
                                    // outer parts, with the enemy laser sound played each time.
                                    if (gameManager.DifficultyLevel >= 2)
                                    {
                                        soundManager.PlaySound(soundManager.EnemyLazerSound);
                                        WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart4, YPart4, gameManager, 4);
                                        WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart5, YPart5, gameManager, 5);
                                        WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart4, YPart4 + 40, gameManager, 4);
                                        WorldBossFireEnemyBulletBlue(ChosenPlayer, Xpart5, YPart5 + 40, gameManager, 5);

                                    }
                                }
                                else if (iType == 7)
                                {

                                    // Type 7 adds ENMY24L at the outer parts from difficulty 3.
                                    // From difficulty 2 it also adds two ENMY24R, 20 pixels inward
                                    // and 70 pixels higher.
                                    if (gameManager.DifficultyLevel >= 3)
                                    {

                                        for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                        {
                                            if (!gameManager.OccludersAndEnemies[i].IsActive)
                                            {
                                                gameManager.OccludersAndEnemies[i].Generate(Xpart5, gameManager.ENMY24L);
                                                gameManager.ChoseAPlayer(i);
                                                gameManager.ChoseEnemyType(i, gameManager.ENMY24L);
                                                gameManager.OccludersAndEnemies[i].Y = YPart5;

                                                break;
                                            }
                                        }

                                        for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                        {
                                            if (!gameManager.OccludersAndEnemies[i].IsActive)
                                            {
                                                gameManager.OccludersAndEnemies[i].Generate(Xpart4, gameManager.ENMY24L);
                                                gameManager.ChoseAPlayer(i);
                                                gameManager.ChoseEnemyType(i, gameManager.ENMY24L);
                                                gameManager.OccludersAndEnemies[i].Y = YPart4;

                                                break;

                                            }
                                        }
                                    }

                                    if (gameManager.DifficultyLevel >= 2)
                                    {
                                        for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                        {
                                            if (!gameManager.OccludersAndEnemies[i].IsActive)
                                            {
                                                gameManager.OccludersAndEnemies[i].Generate(Xpart5 + 20, gameManager.ENMY24R);
                                                gameManager.ChoseAPlayer(i);
                                                gameManager.ChoseEnemyType(i, gameManager.ENMY24R);
                                                gameManager.OccludersAndEnemies[i].Y = YPart5 - 70;

                                                break;
                                            }
                                        }

                                        for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                        {
                                            if (!gameManager.OccludersAndEnemies[i].IsActive)
                                            {
                                                gameManager.OccludersAndEnemies[i].Generate(Xpart4 - 20, gameManager.ENMY24R);
                                                gameManager.ChoseAPlayer(i);
                                                gameManager.ChoseEnemyType(i, gameManager.ENMY24R);
                                                gameManager.OccludersAndEnemies[i].Y = YPart4 - 70;

                                                break;
                                            }
                                        }
                                    }
                                }

                                fBulletDelayTimer = 0;
                                IsSounding = true;
                            }
                            else
                            {
                                IsSounding = false;
                            }
                        }
                    }

                    //est
                    if (Type == 2)
                    {
                        // Type 2 descends 2 per call to y 300 and sweeps 2 per call between 480
                        // and 800, twice phase 1's sideways speed.
                        if (YPart1 < 300)
                        {
                            YPart1 = YPart1 + 2;
                            GoRight = true;
                            GoLeft = false;
                        }
                        if ((YPart1 >= 300) && (GoRight == true))
                        {
                            Xpart1 = Xpart1 + 2;
                        }
                        if ((YPart1 >= 300) && (GoLeft == true))
                        {
                            Xpart1 = Xpart1 - 2;
                        }

                        if (Xpart1 >= 800)
                        {
                            GoRight = false;
                            GoLeft = true;
                        }
                        if (Xpart1 <= 480)
                        {
                            GoRight = true;
                            GoLeft = false;
                        }

                        if (YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < 1280)
                        {
                            // An 18-second cycle: pink rings at 1.2 and 2.2 s, and from 4 s to 10
                            // s every update fires four chaos calls and four green shots. Single
                            // green volleys follow at 14 and 16 s. The separate checks below open
                            // a safe area at 3 s, close it at 12.5 s and restart the cycle at 18
                            // s.
                            if (fBulletDelayTimer >= 1.2f && fBulletDelayTimer < 1.3f)
                            {
                                if (!IsSounding)
                                    soundManager.PlaySound(soundManager.BossLazerSound);

                                WorldBossFireEnemyBulletPinkStable(Xpart2, YPart2, (int)fRotation, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, (int)fRotation - 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, (int)fRotation - 180, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, (int)fRotation - 270, gameManager);
                                IsSounding = true;
                            }

                            else if (fBulletDelayTimer >= 2.2f && fBulletDelayTimer < 2.3f)
                            {
                                if (!IsSounding)
                                    soundManager.PlaySound(soundManager.BossLazerSound);

                                WorldBossFireEnemyBulletPinkStable(Xpart2, YPart2, (int)fRotation, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, (int)fRotation - 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, (int)fRotation - 180, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, (int)fRotation - 270, gameManager);
                                IsSounding = true;
                            }

                            else if (fBulletDelayTimer >= 4f && fBulletDelayTimer < 10f)
                            {
                                if (!IsSounding)
                                    soundManager.PlaySound(soundManager.BossLazerSound);

                                WorldBossFireEnemyBulletPinkChaos(Xpart2, YPart2, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart3, YPart3, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart4, YPart4, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart5, YPart5, gameManager);

                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2, YPart2, 2, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3, YPart3, 2, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart4, YPart4, 2, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart5, YPart5, 2, gameManager, 5, true);
                                IsSounding = true;
                                // The safe area is generated again on every update of the 4 to 10
                                // s stretch, at the same point, x 880 and y 620, as at 3 s.
                                gameManager.safeArea.Generate(880, 620, false);
                            }

                            else if (fBulletDelayTimer >= 14f && fBulletDelayTimer < 14.1f)
                            {

                                if (!IsSounding)
                                    soundManager.PlaySound(soundManager.BossLazerSound);

                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2, YPart2, 2, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3, YPart3, 2, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart4, YPart4, 2, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart5, YPart5, 2, gameManager, 5, true);
                                IsSounding = true;
                            }

                            else if (fBulletDelayTimer >= 16f && fBulletDelayTimer < 16.1f)
                            {

                                if (!IsSounding)
                                    soundManager.PlaySound(soundManager.BossLazerSound);

                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2, YPart2, 2, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3, YPart3, 2, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart4, YPart4, 2, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart5, YPart5, 2, gameManager, 5, true);
                                IsSounding = true;
                            }
                            else
                            {
                                IsSounding = false;
                            }

                            // These checks run after the else chain on every call, whichever
                            // window fired, so the safe area and reset follow the timer alone.
                            if (fBulletDelayTimer >= 3f && fBulletDelayTimer < 3.1f)
                            {
                                gameManager.safeArea.Generate(880, 620, false);
                            }
                            if (fBulletDelayTimer >= 12.5f && fBulletDelayTimer < 12.6f)
                            {
                                gameManager.safeArea.Deactivate();
                            }
                            if (fBulletDelayTimer >= 18f)
                            {
                                fBulletDelayTimer = 0;
                            }
                        }
                    }

                    //Template
                    if (Type == 3)
                    {
                        // Type 3 descends 1 per call until y 150, but the sweep starts once y
                        // reaches 50, so the boss moves sideways while still coming down.
                        if (YPart1 < 150)
                        {
                            YPart1 = YPart1 + 1;
                            GoRight = true;
                            GoLeft = false;
                        }
                        if ((YPart1 >= 50) && (GoRight == true))
                        {
                            Xpart1 = Xpart1 + 1;
                        }
                        if ((YPart1 >= 50) && (GoLeft == true))
                        {
                            Xpart1 = Xpart1 - 1;
                        }

                        if (Xpart1 >= 800)
                        {
                            GoRight = false;
                            GoLeft = true;
                        }
                        if (Xpart1 <= 480)
                        {
                            GoRight = true;
                            GoLeft = false;
                        }

                        if (YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < 1280)
                        {
                            // Green fans at 1.05 and 2.55 s, the second with trajectory 5 and
                            // focus. At 3 s come eight ENMY24R spawns around the four side parts,
                            // and the reset.
                            if (fBulletDelayTimer >= 1.05f && fBulletDelayTimer < 1.1f)
                            {
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3 - 220, YPart3 + 30, 4, gameManager);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3 - 80, YPart3 + 60, 4, gameManager);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2 + 80, YPart2 + 60, 4, gameManager);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2 + 220, YPart2 + 30, 4, gameManager);
                            }

                            else if (fBulletDelayTimer >= 2.55f && fBulletDelayTimer < 2.6f)
                            {
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3 - 220, YPart3 + 30, 4, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3 - 80, YPart3 + 60, 4, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2 + 80, YPart2 + 60, 4, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2 + 220, YPart2 + 30, 4, gameManager, 5, true);
                            }

                            else if (fBulletDelayTimer >= 3f)
                            {
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }

                                for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                {
                                    if (!gameManager.OccludersAndEnemies[i].IsActive)
                                    {
                                        // The first four spawns use offset points, 50 out and 20
                                        // above the inner parts. The last four repeat the side
                                        // parts at 20 above, or level for 4 and 5.
                                        gameManager.OccludersAndEnemies[i].Generate(Xpart2 + 50, gameManager.ENMY24R);
                                        gameManager.ChoseAPlayer(i);
                                        gameManager.ChoseEnemyType(i, gameManager.ENMY24R);
                                        gameManager.OccludersAndEnemies[i].Y = YPart2 - 20;

                                        break;
                                    }
                                }

                                for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                {
                                    if (!gameManager.OccludersAndEnemies[i].IsActive)
                                    {
                                        gameManager.OccludersAndEnemies[i].Generate(Xpart3 - 50, gameManager.ENMY24R);
                                        gameManager.ChoseAPlayer(i);
                                        gameManager.ChoseEnemyType(i, gameManager.ENMY24R);
                                        gameManager.OccludersAndEnemies[i].Y = YPart3 - 20;

                                        break;
                                    }
                                }

                                for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                {
                                    if (!gameManager.OccludersAndEnemies[i].IsActive)
                                    {
                                        gameManager.OccludersAndEnemies[i].Generate(Xpart4, gameManager.ENMY24R);
                                        gameManager.ChoseAPlayer(i);
                                        gameManager.ChoseEnemyType(i, gameManager.ENMY24R);
                                        gameManager.OccludersAndEnemies[i].Y = YPart4;

                                        break;
                                    }
                                }

                                for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                {
                                    if (!gameManager.OccludersAndEnemies[i].IsActive)
                                    {
                                        gameManager.OccludersAndEnemies[i].Generate(Xpart5, gameManager.ENMY24R);
                                        gameManager.ChoseAPlayer(i);
                                        gameManager.ChoseEnemyType(i, gameManager.ENMY24R);
                                        gameManager.OccludersAndEnemies[i].Y = YPart5;

                                        break;
                                    }
                                }


                                for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                {
                                    if (!gameManager.OccludersAndEnemies[i].IsActive)
                                    {
                                        gameManager.OccludersAndEnemies[i].Generate(Xpart2, gameManager.ENMY24R);
                                        gameManager.ChoseAPlayer(i);
                                        gameManager.ChoseEnemyType(i, gameManager.ENMY24R);
                                        gameManager.OccludersAndEnemies[i].Y = YPart2 - 20;

                                        break;
                                    }
                                }

                                for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                {
                                    if (!gameManager.OccludersAndEnemies[i].IsActive)
                                    {
                                        gameManager.OccludersAndEnemies[i].Generate(Xpart3, gameManager.ENMY24R);
                                        gameManager.ChoseAPlayer(i);
                                        gameManager.ChoseEnemyType(i, gameManager.ENMY24R);
                                        gameManager.OccludersAndEnemies[i].Y = YPart3 - 20;

                                        break;
                                    }
                                }

                                for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                {
                                    if (!gameManager.OccludersAndEnemies[i].IsActive)
                                    {
                                        gameManager.OccludersAndEnemies[i].Generate(Xpart4, gameManager.ENMY24R);
                                        gameManager.ChoseAPlayer(i);
                                        gameManager.ChoseEnemyType(i, gameManager.ENMY24R);
                                        gameManager.OccludersAndEnemies[i].Y = YPart4 - 20;

                                        break;
                                    }
                                }

                                for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                {
                                    if (!gameManager.OccludersAndEnemies[i].IsActive)
                                    {
                                        gameManager.OccludersAndEnemies[i].Generate(Xpart5, gameManager.ENMY24R);
                                        gameManager.ChoseAPlayer(i);
                                        gameManager.ChoseEnemyType(i, gameManager.ENMY24R);
                                        gameManager.OccludersAndEnemies[i].Y = YPart5 - 20;

                                        break;
                                    }
                                }

                                fBulletDelayTimer = 0;
                            }
                            else
                            {
                                IsSounding = false;
                            }
                        }
                    }

                    //decel
                    if (Type == 4)
                    {
                        // Type 4 rises 1 pixel per call back to y 50 and sweeps 5 pixels per call
                        // between 480 and 800, so a pass across takes 64 calls.
                        if (YPart1 > 50)
                        {
                            YPart1 = YPart1 - 1;
                            GoRight = true;
                            GoLeft = false;
                        }
                        if ((YPart1 >= 50) && (GoRight == true))
                        {
                            Xpart1 = Xpart1 + 5;
                        }
                        if ((YPart1 >= 50) && (GoLeft == true))
                        {
                            Xpart1 = Xpart1 - 5;
                        }

                        if (Xpart1 >= 800)
                        {
                            GoRight = false;
                            GoLeft = true;
                        }
                        if (Xpart1 <= 480)
                        {
                            GoRight = true;
                            GoLeft = false;
                        }

                        if (YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < 1280)
                        {
                            // Five volleys at 1.0, 1.6, 2.0, 2.6 and 3.0 s, each a violet laser
                            // from part 1 plus a pink ring, with five chaos calls added at 3.0 s.
                            // At 4.5 s the timer resets without firing.
                            if (fBulletDelayTimer >= 1f && fBulletDelayTimer < 1.1f)
                            {
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }
                                WorldBossFireEnemyLazerViolet(ChosenPlayer, Xpart1, YPart1, 3, gameManager, 5, true);

                                WorldBossFireEnemyBulletPinkStable(Xpart2, YPart2, (int)fRotation, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, (int)fRotation - 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, (int)fRotation - 180, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, (int)fRotation - 270, gameManager);
                            }

                            else if (fBulletDelayTimer >= 1.6f && fBulletDelayTimer < 1.7f)
                            {
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }

                                WorldBossFireEnemyLazerViolet(ChosenPlayer, Xpart1, YPart1, 3, gameManager, 5, true);

                                WorldBossFireEnemyBulletPinkStable(Xpart2, YPart2, (int)fRotation, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, (int)fRotation - 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, (int)fRotation - 180, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, (int)fRotation - 270, gameManager);
                            }

                            else if (fBulletDelayTimer >= 2f && fBulletDelayTimer < 2.1f)
                            {
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }

                                WorldBossFireEnemyLazerViolet(ChosenPlayer, Xpart1, YPart1, 3, gameManager, 5, true);
                                WorldBossFireEnemyBulletPinkStable(Xpart2, YPart2, (int)fRotation, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, (int)fRotation - 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, (int)fRotation - 180, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, (int)fRotation - 270, gameManager);
                            }

                            else if (fBulletDelayTimer >= 2.6f && fBulletDelayTimer < 2.7f)
                            {
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }
                                WorldBossFireEnemyLazerViolet(ChosenPlayer, Xpart1, YPart1, 3, gameManager, 5, true);
                                WorldBossFireEnemyBulletPinkStable(Xpart2, YPart2, (int)fRotation, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, (int)fRotation - 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, (int)fRotation - 180, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, (int)fRotation - 270, gameManager);
                            }

                            else if (fBulletDelayTimer >= 3f && fBulletDelayTimer < 3.1f)
                            {
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }

                                WorldBossFireEnemyLazerViolet(ChosenPlayer, Xpart1, YPart1, 3, gameManager, 5, true);
                                WorldBossFireEnemyBulletPinkStable(Xpart2, YPart2, (int)fRotation, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, (int)fRotation - 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, (int)fRotation - 180, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, (int)fRotation - 270, gameManager);

                                WorldBossFireEnemyBulletPinkChaos(Xpart1, YPart1, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart2, YPart2, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart3, YPart3, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart4, YPart4, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart5, YPart5, gameManager);
                            }

                            else if (fBulletDelayTimer >= 4.5f)
                            {
                                // The reset branch leaves IsSounding as it was. The first call of
                                // the new cycle falls into the gap branch and clears it.
                                fBulletDelayTimer = 0;
                            }
                            else
                            {
                                IsSounding = false;
                            }
                        }
                    }

                    //Corrok
                    if (iType == 5)
                    {
                        if (iType == 5)
                        {
                            DeltaPart2And3 = DeltaPart2And3 + Senspart2And3;
                            DeltaPart2And3 = DeltaPart2And3 - Senspart2And3;

                            if (DeltaPart2And3 >= 300)
                            {
                                Senspart2And3 = -1;
                            }
                            else if (DeltaPart2And3 <= 20)
                            {
                                Senspart2And3 = 1;
                            }
                        }

                        // Type 5 keeps phase 1's movement in phase 2.
                        if (YPart1 < 50)
                        {
                            YPart1 = YPart1 + 1;
                            GoRight = true;
                            GoLeft = false;
                        }
                        if ((YPart1 >= 50) && (GoRight == true))
                        {
                            Xpart1 = Xpart1 + 1;
                        }
                        if ((YPart1 >= 50) && (GoLeft == true))
                        {
                            Xpart1 = Xpart1 - 1;
                        }

                        if (Xpart1 >= 800)
                        {
                            GoRight = false;
                            GoLeft = true;
                        }
                        if (Xpart1 <= 480)
                        {
                            GoRight = true;
                            GoLeft = false;
                        }

                        if (YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < 1280)
                        {

                            // The windows meet at 0.8 s, and the else-if order gives 0.8 itself to
                            // the violet window. Violet fires at 0.7 to 0.8 s, then green pairs
                            // with Part1IsFiring at 0.8 to 1.0 s. At 1.2 s come two ENMY23L 200 to
                            // each side, a violet laser and a pink fan. Difficulty 2 and up adds
                            // four chaos calls and two more green shots.
                            if (fBulletDelayTimer >= 0.7f && fBulletDelayTimer <= 0.8f)
                            {
                                WorldBossFireEnemyLazerViolet(ChosenPlayer, Xpart1, YPart1, 3, gameManager, 5, true);
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }
                            }

                            else if (fBulletDelayTimer >= 0.8f && fBulletDelayTimer <= 1f)
                            {
                                Part1IsFiring = true;

                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart1, YPart1, 3, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart1, YPart1, 3, gameManager, 5, true);
                            }

                            else if (fBulletDelayTimer >= 1.2f)
                            {
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }

                                for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                {
                                    if (!gameManager.OccludersAndEnemies[i].IsActive)
                                    {
                                        gameManager.OccludersAndEnemies[i].Generate(Xpart1 + 200, gameManager.ENMY23L);
                                        gameManager.ChoseAPlayer(i);
                                        gameManager.ChoseEnemyType(i, gameManager.ENMY23L);
                                        gameManager.OccludersAndEnemies[i].Y = YPart1;

                                        break;
                                    }
                                }

                                for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                {
                                    if (!gameManager.OccludersAndEnemies[i].IsActive)
                                    {
                                        gameManager.OccludersAndEnemies[i].Generate(Xpart1 - 200, gameManager.ENMY23L);
                                        gameManager.ChoseAPlayer(i);
                                        gameManager.ChoseEnemyType(i, gameManager.ENMY23L);
                                        gameManager.OccludersAndEnemies[i].Y = YPart1;

                                        break;
                                    }
                                }

                                WorldBossFireEnemyLazerViolet(ChosenPlayer, Xpart1, YPart1, 3, gameManager, 5, true);
                                WorldBossFireEnemyBulletPinkStable(Xpart1, YPart1, 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart1, YPart1, 45, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart1, YPart1, 135, gameManager);

                                if (gameManager.DifficultyLevel >= 2)
                                {
                                    WorldBossFireEnemyBulletPinkChaos(Xpart1, YPart1, gameManager);
                                    WorldBossFireEnemyBulletPinkChaos(Xpart1, YPart1, gameManager);
                                    WorldBossFireEnemyBulletPinkChaos(Xpart1, YPart1, gameManager);
                                    WorldBossFireEnemyBulletPinkChaos(Xpart1, YPart1, gameManager);
                                    WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart1, YPart1, 3, gameManager, 5, true);
                                    WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart1, YPart1, 3, gameManager, 5, true);
                                }

                                fBulletDelayTimer = 0;
                            }
                            else
                            {
                                IsSounding = false;
                            }

                        }
                    }
                }

                //Trame de Phase 3
                if (Phase == 3)
                {

                    //Trame Invader
                    if (Type == 1 || iType == 7)
                    {
                        // Phase 3 keeps the 1-pixel descent and sweep for types 1 and 7, without
                        // the DeltaPart2And3 step.
                        if (YPart1 < 50)
                        {
                            YPart1 = YPart1 + 1;
                            GoRight = true;
                            GoLeft = false;
                        }

                        if ((YPart1 >= 50) && (GoRight == true))
                        {
                            Xpart1 = Xpart1 + 1;
                        }
                        if ((YPart1 >= 50) && (GoLeft == true))
                        {
                            Xpart1 = Xpart1 - 1;
                        }

                        if (Xpart1 >= 800)
                        {
                            GoRight = false;
                            GoLeft = true;
                        }
                        if (Xpart1 <= 480)
                        {
                            GoRight = true;
                            GoLeft = false;
                        }

                        if (YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < 1280)
                        {

                            // Green fires from the outer parts at 0.9 to 1.0 s and a pink fan at
                            // 1.1 to 1.3 s. At 1.5 s come spawns and the reset, with no blue
                            // volley.
                            if (fBulletDelayTimer >= 0.9f && fBulletDelayTimer <= 1f)
                            {
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart5, YPart5, 3, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart4, YPart4, 3, gameManager, 5, true);

                            }

                            else if (fBulletDelayTimer >= 1.1f && fBulletDelayTimer <= 1.3f)
                            {
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }
                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, 45, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, 135, gameManager);
                            }

                            else if (fBulletDelayTimer >= 1.5f)
                            {
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }

                                // Spawns start at difficulty 2 here, where phases 1 and 2 need
                                // difficulty 3. Type 7 adds the inward, raised ENMY24R pair at
                                // difficulty 3.
                                if (iType == 1)
                                {
                                    if (gameManager.DifficultyLevel >= 2)
                                    {
                                        for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                        {
                                            if (!gameManager.OccludersAndEnemies[i].IsActive)
                                            {
                                                gameManager.OccludersAndEnemies[i].Generate(Xpart5, gameManager.ENMY23L);
                                                gameManager.ChoseAPlayer(i);
                                                gameManager.ChoseEnemyType(i, gameManager.ENMY23L);
                                                gameManager.OccludersAndEnemies[i].Y = YPart5;

                                                break;
                                            }
                                        }

                                        for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                        {
                                            if (!gameManager.OccludersAndEnemies[i].IsActive)
                                            {
                                                gameManager.OccludersAndEnemies[i].Generate(Xpart4, gameManager.ENMY23L);
                                                gameManager.ChoseAPlayer(i);
                                                gameManager.ChoseEnemyType(i, gameManager.ENMY23L);
                                                gameManager.OccludersAndEnemies[i].Y = YPart4;

                                                break;
                                            }
                                        }
                                    }
                                }
                                else if (iType == 7)
                                {
                                    if (gameManager.DifficultyLevel >= 2)
                                    {
                                        for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                        {
                                            if (!gameManager.OccludersAndEnemies[i].IsActive)
                                            {
                                                gameManager.OccludersAndEnemies[i].Generate(Xpart5, gameManager.ENMY24L);
                                                gameManager.ChoseAPlayer(i);
                                                gameManager.ChoseEnemyType(i, gameManager.ENMY24L);
                                                gameManager.OccludersAndEnemies[i].Y = YPart5;

                                                break;
                                            }
                                        }

                                        for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                        {
                                            if (!gameManager.OccludersAndEnemies[i].IsActive)
                                            {
                                                gameManager.OccludersAndEnemies[i].Generate(Xpart4, gameManager.ENMY24L);
                                                gameManager.ChoseAPlayer(i);
                                                gameManager.ChoseEnemyType(i, gameManager.ENMY24L);
                                                gameManager.OccludersAndEnemies[i].Y = YPart4;

                                                break;
                                            }
                                        }
                                    }

                                    if (gameManager.DifficultyLevel >= 3)
                                    {
                                        for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                        {
                                            if (!gameManager.OccludersAndEnemies[i].IsActive)
                                            {
                                                gameManager.OccludersAndEnemies[i].Generate(Xpart5 + 20, gameManager.ENMY24R);
                                                gameManager.ChoseAPlayer(i);
                                                gameManager.ChoseEnemyType(i, gameManager.ENMY24R);
                                                gameManager.OccludersAndEnemies[i].Y = YPart5 - 70;

                                                break;
                                            }
                                        }

                                        for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                        {
                                            if (!gameManager.OccludersAndEnemies[i].IsActive)
                                            {
                                                gameManager.OccludersAndEnemies[i].Generate(Xpart4 - 20, gameManager.ENMY24R);
                                                gameManager.ChoseAPlayer(i);
                                                gameManager.ChoseEnemyType(i, gameManager.ENMY24R);
                                                gameManager.OccludersAndEnemies[i].Y = YPart4 - 70;

                                                break;
                                            }
                                        }
                                    }
                                }

                                fBulletDelayTimer = 0;
                            }
                            else
                            {
                                IsSounding = false;
                            }
                        }
                    }

                    if (Type == 2)
                    {
                        // Type 2 descends 4 per call and sweeps 4 per call over the wider range
                        // 280 to 1000, so a pass across takes 180 calls.
                        if (YPart1 < 300)
                        {
                            YPart1 = YPart1 + 4;
                            GoRight = true;
                            GoLeft = false;
                        }

                        if ((YPart1 >= 300) && (GoRight == true))
                        {
                            Xpart1 = Xpart1 + 4;
                        }
                        if ((YPart1 >= 300) && (GoLeft == true))
                        {
                            Xpart1 = Xpart1 - 4;
                        }

                        if (Xpart1 >= 1000)
                        {
                            GoRight = false;
                            GoLeft = true;
                        }
                        if (Xpart1 <= 280)
                        {
                            GoRight = true;
                            GoLeft = false;
                        }

                        if (YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < 1280)
                        {
                            // A 12-second cycle: pink rings at 0.5 and 1.0 s, and from 4 to 6 s
                            // green shots and chaos calls on every update. Green volleys follow at
                            // 9 and 10 s, and at 12 s come ENMY24L spawns at difficulty 2 and up,
                            // then the reset. The checks below open a safe area at x 400 at 3 s
                            // and close it at 7 s.
                            if (fBulletDelayTimer >= 0.5f && fBulletDelayTimer < 0.6f)
                            {
                                WorldBossFireEnemyBulletPinkStable(Xpart2, YPart2, (int)fRotation, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, (int)fRotation - 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, (int)fRotation - 180, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, (int)fRotation - 270, gameManager);

                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }

                            }

                            else if (fBulletDelayTimer >= 1f && fBulletDelayTimer < 1.1f)
                            {
                                WorldBossFireEnemyBulletPinkStable(Xpart2, YPart2, (int)fRotation, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, (int)fRotation - 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, (int)fRotation - 180, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, (int)fRotation - 270, gameManager);

                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }

                            }

                            else if (fBulletDelayTimer >= 4f && fBulletDelayTimer < 6f)
                            {

                                // Scale 1 shots start 20 below each part, alongside scale 2 shots
                                // fired from the part itself in the same update.
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2, YPart2 + 20, 1, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3, YPart3 + 20, 1, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart4, YPart4 + 20, 1, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart5, YPart5 + 20, 1, gameManager, 5, true);

                                WorldBossFireEnemyBulletPinkChaos(Xpart2, YPart2, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart3, YPart3, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart4, YPart4, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart5, YPart5, gameManager);

                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2, YPart2, 2, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3, YPart3, 2, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart4, YPart4, 2, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart5, YPart5, 2, gameManager, 5, true);
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }

                                // The safe area is regenerated at x 400 on every update from 4 to
                                // 6 s, the same point as at 3 s.
                                gameManager.safeArea.Generate(400, 620, false);
                            }

                            else if (fBulletDelayTimer >= 9f && fBulletDelayTimer < 9.1f)
                            {
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2, YPart2, 2, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3, YPart3, 2, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart4, YPart4, 2, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart5, YPart5, 2, gameManager, 5, true);
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }

                            }

                            else if (fBulletDelayTimer >= 10f && fBulletDelayTimer < 10.1f)
                            {
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2, YPart2, 2, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3, YPart3, 2, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart4, YPart4, 2, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart5, YPart5, 2, gameManager, 5, true);
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }

                            }

                            else if (fBulletDelayTimer >= 12f)
                            {
                                if (gameManager.DifficultyLevel >= 2)
                                {
                                    soundManager.PlaySound(soundManager.EnemyLazerSound);
                                    for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                    {
                                        if (!gameManager.OccludersAndEnemies[i].IsActive)
                                        {
                                            gameManager.OccludersAndEnemies[i].Generate(Xpart2, gameManager.ENMY24L);
                                            gameManager.ChoseAPlayer(i);
                                            gameManager.ChoseEnemyType(i, gameManager.ENMY24L);
                                            gameManager.OccludersAndEnemies[i].Y = YPart2;

                                            break;
                                        }
                                    }

                                    for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                    {
                                        if (!gameManager.OccludersAndEnemies[i].IsActive)
                                        {
                                            gameManager.OccludersAndEnemies[i].Generate(Xpart3, gameManager.ENMY24L);
                                            gameManager.ChoseAPlayer(i);
                                            gameManager.ChoseEnemyType(i, gameManager.ENMY24L);
                                            gameManager.OccludersAndEnemies[i].Y = YPart3;

                                            break;
                                        }
                                    }
                                    for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                    {
                                        if (!gameManager.OccludersAndEnemies[i].IsActive)
                                        {
                                            gameManager.OccludersAndEnemies[i].Generate(Xpart4, gameManager.ENMY24L);
                                            gameManager.ChoseAPlayer(i);
                                            gameManager.ChoseEnemyType(i, gameManager.ENMY24L);
                                            gameManager.OccludersAndEnemies[i].Y = YPart4;

                                            break;
                                        }
                                    }
                                    for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                    {
                                        if (!gameManager.OccludersAndEnemies[i].IsActive)
                                        {
                                            gameManager.OccludersAndEnemies[i].Generate(Xpart5, gameManager.ENMY24L);
                                            gameManager.ChoseAPlayer(i);
                                            gameManager.ChoseEnemyType(i, gameManager.ENMY24L);
                                            gameManager.OccludersAndEnemies[i].Y = YPart5;

                                            break;
                                        }
                                    }
                                }

                                fBulletDelayTimer = 0;
                            }
                            else
                            {
                                IsSounding = false;
                            }

                            // These checks run after the else chain on every call. The
                            // deactivation at 7 s closes the area opened at 3 s and refreshed
                            // until 6 s.
                            if (fBulletDelayTimer >= 3f && fBulletDelayTimer < 3.1f)
                            {
                                gameManager.safeArea.Generate(400, 620, false);
                            }
                            if (fBulletDelayTimer >= 7f && fBulletDelayTimer < 7.1f)
                            {
                                gameManager.safeArea.Deactivate();
                            }

                        }
                    }

                    //Template
                    if (Type == 3)
                    {
                        // Type 3 bounces 4 pixels per call between y 50 and 300 and eases x toward
                        // 640 by 1 pixel per call. From y 150 with GoDown false, it rises to 50 in
                        // 25 calls, then falls past 300, to 302, in 63.
                        if ((YPart1 < 300) && (GoDown == true))
                        {
                            YPart1 = YPart1 + 4;
                        }
                        else if ((YPart1 > 50) && (GoDown == false))
                        {
                            YPart1 = YPart1 - 4;
                        }

                        if (YPart1 <= 50)
                        {
                            GoDown = true;
                        }
                        else if (YPart1 >= 300)
                        {
                            GoDown = false;
                        }

                        if (Xpart1 > 640)
                        {
                            Xpart1 = Xpart1 - 1;
                        }
                        else if (Xpart1 < 640)
                        {
                            Xpart1 = Xpart1 + 1;
                        }

                        if (YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < 1280)
                        {
                            // Three green fans one second apart, at 1.05, 2.05 and 3.05 s, each in
                            // a 0.05 s window, then the reset at 4 s.
                            if (fBulletDelayTimer >= 1.05f && fBulletDelayTimer < 1.1f)
                            {
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3 - 220, YPart3 + 30, 4, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3 - 80, YPart3 + 60, 4, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2 + 80, YPart2 + 60, 4, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2 + 220, YPart2 + 30, 4, gameManager, 5, true);
                            }

                            else if (fBulletDelayTimer >= 2.05f && fBulletDelayTimer < 2.1f)
                            {
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }

                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3 - 220, YPart3 + 30, 4, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3 - 80, YPart3 + 60, 4, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2 + 80, YPart2 + 60, 4, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2 + 220, YPart2 + 30, 4, gameManager, 5, true);
                            }

                            else if (fBulletDelayTimer >= 3.05f && fBulletDelayTimer < 3.1f)
                            {
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }

                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3 - 220, YPart3 + 30, 4, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart3 - 80, YPart3 + 60, 4, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2 + 80, YPart2 + 60, 4, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart2 + 220, YPart2 + 30, 4, gameManager, 5, true);
                            }

                            else if (fBulletDelayTimer >= 4f)
                            {
                                fBulletDelayTimer = 0;
                            }
                            else
                            {
                                IsSounding = false;
                            }
                        }
                    }

                    //decel
                    if (Type == 4)
                    {
                        // Type 4's phase 3 movement matches phase 2: rise to y 50, then a 5-pixel
                        // sweep between 480 and 800.
                        if (YPart1 > 50)
                        {
                            YPart1 = YPart1 - 1;
                            GoRight = true;
                            GoLeft = false;
                        }
                        if ((YPart1 >= 50) && (GoRight == true))
                        {
                            Xpart1 = Xpart1 + 5;
                        }
                        if ((YPart1 >= 50) && (GoLeft == true))
                        {
                            Xpart1 = Xpart1 - 5;
                        }

                        if (Xpart1 >= 800)
                        {
                            GoRight = false;
                            GoLeft = true;
                        }
                        if (Xpart1 <= 480)
                        {
                            GoRight = true;
                            GoLeft = false;
                        }

                        if (YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < 1280)
                        {
                            // Eight volleys in 0.05 s windows, at 1.05, 1.65, 2.05, 2.65, 3.05,
                            // 5.05, 6.05 and 7.05 s, each a violet laser and a pink ring, with
                            // five chaos calls from 3.05 s on. At 10 s come eight ENMY24R spawns
                            // and the reset.
                            if (fBulletDelayTimer >= 1.05f && fBulletDelayTimer < 1.1f)
                            {
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }

                                WorldBossFireEnemyLazerViolet(ChosenPlayer, Xpart1, YPart1, 3, gameManager, 5, true);

                                WorldBossFireEnemyBulletPinkStable(Xpart2, YPart2, (int)fRotation, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, (int)fRotation - 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, (int)fRotation - 180, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, (int)fRotation - 270, gameManager);
                            }

                            else if (fBulletDelayTimer >= 1.65f && fBulletDelayTimer < 1.7f)
                            {
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }

                                WorldBossFireEnemyLazerViolet(ChosenPlayer, Xpart1, YPart1, 3, gameManager, 5, true);

                                WorldBossFireEnemyBulletPinkStable(Xpart2, YPart2, (int)fRotation, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, (int)fRotation - 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, (int)fRotation - 180, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, (int)fRotation - 270, gameManager);
                            }

                            else if (fBulletDelayTimer >= 2.05f && fBulletDelayTimer < 2.1f)
                            {
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }

                                WorldBossFireEnemyLazerViolet(ChosenPlayer, Xpart1, YPart1, 3, gameManager, 5, true);
                                WorldBossFireEnemyBulletPinkStable(Xpart2, YPart2, (int)fRotation, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, (int)fRotation - 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, (int)fRotation - 180, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, (int)fRotation - 270, gameManager);
                            }

                            else if (fBulletDelayTimer >= 2.65f && fBulletDelayTimer < 2.7f)
                            {
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }
                                WorldBossFireEnemyLazerViolet(ChosenPlayer, Xpart1, YPart1, 3, gameManager, 5, true);
                                WorldBossFireEnemyBulletPinkStable(Xpart2, YPart2, (int)fRotation, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, (int)fRotation - 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, (int)fRotation - 180, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, (int)fRotation - 270, gameManager);
                            }

                            else if (fBulletDelayTimer >= 3.05f && fBulletDelayTimer < 3.1f)
                            {
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }

                                WorldBossFireEnemyLazerViolet(ChosenPlayer, Xpart1, YPart1, 3, gameManager, 5, true);
                                WorldBossFireEnemyBulletPinkStable(Xpart2, YPart2, (int)fRotation, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, (int)fRotation - 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, (int)fRotation - 180, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, (int)fRotation - 270, gameManager);

                                WorldBossFireEnemyBulletPinkChaos(Xpart1, YPart1, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart2, YPart2, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart3, YPart3, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart4, YPart4, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart5, YPart5, gameManager);
                            }

                            else if (fBulletDelayTimer >= 5.05f && fBulletDelayTimer < 5.1f)
                            {
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }

                                WorldBossFireEnemyLazerViolet(ChosenPlayer, Xpart1, YPart1, 3, gameManager, 5, true);
                                WorldBossFireEnemyBulletPinkStable(Xpart2, YPart2, (int)fRotation, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, (int)fRotation - 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, (int)fRotation - 180, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, (int)fRotation - 270, gameManager);

                                WorldBossFireEnemyBulletPinkChaos(Xpart1, YPart1, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart2, YPart2, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart3, YPart3, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart4, YPart4, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart5, YPart5, gameManager);
                            }

                            else if (fBulletDelayTimer >= 6.05f && fBulletDelayTimer < 6.1f)
                            {
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }

                                WorldBossFireEnemyLazerViolet(ChosenPlayer, Xpart1, YPart1, 3, gameManager, 5, true);
                                WorldBossFireEnemyBulletPinkStable(Xpart2, YPart2, (int)fRotation, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, (int)fRotation - 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, (int)fRotation - 180, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, (int)fRotation - 270, gameManager);

                                WorldBossFireEnemyBulletPinkChaos(Xpart1, YPart1, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart2, YPart2, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart3, YPart3, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart4, YPart4, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart5, YPart5, gameManager);
                            }

                            else if (fBulletDelayTimer >= 7.05f && fBulletDelayTimer < 7.1f)
                            {
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }

                                WorldBossFireEnemyLazerViolet(ChosenPlayer, Xpart1, YPart1, 3, gameManager, 5, true);
                                WorldBossFireEnemyBulletPinkStable(Xpart2, YPart2, (int)fRotation, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart3, YPart3, (int)fRotation - 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart4, YPart4, (int)fRotation - 180, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart5, YPart5, (int)fRotation - 270, gameManager);

                                WorldBossFireEnemyBulletPinkChaos(Xpart1, YPart1, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart2, YPart2, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart3, YPart3, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart4, YPart4, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart5, YPart5, gameManager);
                            }

                            else if (fBulletDelayTimer >= 10f)
                            {
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }

                                // Type 4's parts all share part 1's x, so these eight spawns form
                                // a small grid 30 to 60 pixels either side of it and 0 to 60
                                // pixels down.
                                for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                {
                                    if (!gameManager.OccludersAndEnemies[i].IsActive)
                                    {
                                        gameManager.OccludersAndEnemies[i].Generate(Xpart5 - 30, gameManager.ENMY24R);
                                        gameManager.ChoseAPlayer(i);
                                        gameManager.ChoseEnemyType(i, gameManager.ENMY24R);
                                        gameManager.OccludersAndEnemies[i].Y = YPart5;

                                        break;
                                    }
                                }

                                for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                {
                                    if (!gameManager.OccludersAndEnemies[i].IsActive)
                                    {
                                        gameManager.OccludersAndEnemies[i].Generate(Xpart4 + 30, gameManager.ENMY24R);
                                        gameManager.ChoseAPlayer(i);
                                        gameManager.ChoseEnemyType(i, gameManager.ENMY24R);
                                        gameManager.OccludersAndEnemies[i].Y = YPart4;

                                        break;
                                    }
                                }

                                for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                {
                                    if (!gameManager.OccludersAndEnemies[i].IsActive)
                                    {
                                        gameManager.OccludersAndEnemies[i].Generate(Xpart5 - 30, gameManager.ENMY24R);
                                        gameManager.ChoseAPlayer(i);
                                        gameManager.ChoseEnemyType(i, gameManager.ENMY24R);
                                        gameManager.OccludersAndEnemies[i].Y = YPart5 + 30;

                                        break;
                                    }
                                }

                                for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                {
                                    if (!gameManager.OccludersAndEnemies[i].IsActive)
                                    {
                                        gameManager.OccludersAndEnemies[i].Generate(Xpart4 + 30, gameManager.ENMY24R);
                                        gameManager.ChoseAPlayer(i);
                                        gameManager.ChoseEnemyType(i, gameManager.ENMY24R);
                                        gameManager.OccludersAndEnemies[i].Y = YPart4 + 30;

                                        break;
                                    }
                                }


                                for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                {
                                    if (!gameManager.OccludersAndEnemies[i].IsActive)
                                    {
                                        gameManager.OccludersAndEnemies[i].Generate(Xpart5 - 60, gameManager.ENMY24R);
                                        gameManager.ChoseAPlayer(i);
                                        gameManager.ChoseEnemyType(i, gameManager.ENMY24R);
                                        gameManager.OccludersAndEnemies[i].Y = YPart5 + 30;

                                        break;
                                    }
                                }

                                for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                {
                                    if (!gameManager.OccludersAndEnemies[i].IsActive)
                                    {
                                        gameManager.OccludersAndEnemies[i].Generate(Xpart4 + 60, gameManager.ENMY24R);
                                        gameManager.ChoseAPlayer(i);
                                        gameManager.ChoseEnemyType(i, gameManager.ENMY24R);
                                        gameManager.OccludersAndEnemies[i].Y = YPart4 + 30;

                                        break;
                                    }
                                }


                                for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                {
                                    if (!gameManager.OccludersAndEnemies[i].IsActive)
                                    {
                                        gameManager.OccludersAndEnemies[i].Generate(Xpart5 - 30, gameManager.ENMY24R);
                                        gameManager.ChoseAPlayer(i);
                                        gameManager.ChoseEnemyType(i, gameManager.ENMY24R);
                                        gameManager.OccludersAndEnemies[i].Y = YPart5 + 60;

                                        break;
                                    }
                                }

                                for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                {
                                    if (!gameManager.OccludersAndEnemies[i].IsActive)
                                    {
                                        gameManager.OccludersAndEnemies[i].Generate(Xpart4 + 30, gameManager.ENMY24R);
                                        gameManager.ChoseAPlayer(i);
                                        gameManager.ChoseEnemyType(i, gameManager.ENMY24R);
                                        gameManager.OccludersAndEnemies[i].Y = YPart4 + 60;

                                        break;
                                    }
                                }





                                fBulletDelayTimer = 0;
                            }
                            else
                            {
                                IsSounding = false;
                            }
                        }
                    }

                    //Corrock
                    if (iType == 5)
                    {
                        // Type 5 rises 1 per call while below y 50's line and sweeps 5 pixels per
                        // call between 480 and 800.
                        if (YPart1 > 50)
                        {
                            YPart1 = YPart1 - 1;
                            GoRight = true;
                            GoLeft = false;
                        }
                        if ((YPart1 >= 50) && (GoRight == true))
                        {
                            Xpart1 = Xpart1 + 5;
                        }
                        if ((YPart1 >= 50) && (GoLeft == true))
                        {
                            Xpart1 = Xpart1 - 5;
                        }

                        if (Xpart1 >= 800)
                        {
                            GoRight = false;
                            GoLeft = true;
                        }
                        if (Xpart1 <= 480)
                        {
                            GoRight = true;
                            GoLeft = false;
                        }

                        if (YPart1 > 0 && YPart1 < 720 && Xpart1 > 0 && Xpart1 < 1280)
                        {

                            // Violet fires at 0.5 to 0.6 s, then green pairs with Part1IsFiring at
                            // 0.9 to 1.0 s; at exactly 1.0 that window wins. Above 1.0 s come the
                            // big volley and reset: two ENMY23L, a violet laser, a pink fan and
                            // four chaos calls. Difficulty 2 adds four more chaos calls and
                            // difficulty 3 two green shots.
                            if (fBulletDelayTimer >= 0.5f && fBulletDelayTimer <= 0.6f)
                            {
                                WorldBossFireEnemyLazerViolet(ChosenPlayer, Xpart1, YPart1, 3, gameManager, 5, true);
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }
                            }

                            else if (fBulletDelayTimer >= 0.9f && fBulletDelayTimer <= 1f)
                            {
                                Part1IsFiring = true;
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart1, YPart1, 3, gameManager, 5, true);
                                WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart1, YPart1, 3, gameManager, 5, true);
                            }

                            else if (fBulletDelayTimer >= 1f)
                            {
                                if (!IsSounding)
                                {
                                    soundManager.PlaySound(soundManager.BossLazerSound);
                                    IsSounding = true;
                                }
                                for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                {
                                    if (!gameManager.OccludersAndEnemies[i].IsActive)
                                    {
                                        gameManager.OccludersAndEnemies[i].Generate(Xpart1 + 200, gameManager.ENMY23L);
                                        gameManager.ChoseAPlayer(i);
                                        gameManager.ChoseEnemyType(i, gameManager.ENMY23L);
                                        gameManager.OccludersAndEnemies[i].Y = YPart1;

                                        break;
                                    }
                                }

                                for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                                {
                                    if (!gameManager.OccludersAndEnemies[i].IsActive)
                                    {
                                        gameManager.OccludersAndEnemies[i].Generate(Xpart1 - 200, gameManager.ENMY23L);
                                        gameManager.ChoseAPlayer(i);
                                        gameManager.ChoseEnemyType(i, gameManager.ENMY23L);
                                        gameManager.OccludersAndEnemies[i].Y = YPart1;

                                        break;
                                    }
                                }

                                WorldBossFireEnemyLazerViolet(ChosenPlayer, Xpart1, YPart1, 3, gameManager, 5, true);
                                WorldBossFireEnemyBulletPinkStable(Xpart1, YPart1, 90, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart1, YPart1, 45, gameManager);
                                WorldBossFireEnemyBulletPinkStable(Xpart1, YPart1, 135, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart1, YPart1, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart1, YPart1, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart1, YPart1, gameManager);
                                WorldBossFireEnemyBulletPinkChaos(Xpart1, YPart1, gameManager);

                                if (gameManager.DifficultyLevel >= 2)
                                {
                                    WorldBossFireEnemyBulletPinkChaos(Xpart1, YPart1, gameManager);
                                    WorldBossFireEnemyBulletPinkChaos(Xpart1, YPart1, gameManager);
                                    WorldBossFireEnemyBulletPinkChaos(Xpart1, YPart1, gameManager);
                                    WorldBossFireEnemyBulletPinkChaos(Xpart1, YPart1, gameManager);
                                }

                                if (gameManager.DifficultyLevel >= 3)
                                {
                                    WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart1, YPart1, 3, gameManager, 5, true);
                                    WorldBossFireEnemyBulletGreen(ChosenPlayer, Xpart1, YPart1, 3, gameManager, 5, true);
                                }

                                fBulletDelayTimer = 0;
                            }
                            else
                            {
                                IsSounding = false;
                            }
                        }
                    }
                }
                //Fin IA
            }
        }

        public void BossPartsExplosions(GameManager gameManager, SoundManager soundManager)
        {
            // Raises one explosion per exploding part, in the first free slot of the explosion
            // pool, at the drawn MovingX position with the full explosion sound. Nothing here
            // clears the IsExploding flags, so a flag left true raises another explosion on each
            // call.
            if (IsActive)
            {
                if (IsExploding2)
                {
                    for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                    {
                        if (!gameManager.Explosions[i].IsActive)
                        {
                            gameManager.Explosions[i].Activate(MovingXPart2, YPart2);
                            soundManager.PlaySound(soundManager.ExplosionSound);

                            break;
                        }
                    }
                }

                if (IsExploding3)
                {
                    for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                    {
                        if (!gameManager.Explosions[i].IsActive)
                        {
                            gameManager.Explosions[i].Activate(MovingXPart3, YPart3);
                            soundManager.PlaySound(soundManager.ExplosionSound);

                            break;
                        }
                    }
                }

                if (IsExploding4)
                {
                    for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                    {
                        if (!gameManager.Explosions[i].IsActive)
                        {
                            gameManager.Explosions[i].Activate(MovingXPart4, YPart4);
                            soundManager.PlaySound(soundManager.ExplosionSound);

                            break;
                        }
                    }
                }

                if (IsExploding5)
                {
                    for (int i = 0; i < gameManager.pMaxOccludersAndEnemies; i++)
                    {
                        if (!gameManager.Explosions[i].IsActive)
                        {
                            gameManager.Explosions[i].Activate(MovingXPart5, YPart5);
                            soundManager.PlaySound(soundManager.ExplosionSound);

                            break;
                        }
                    }
                }
            }
        }

        #region methods

        private static float TurnToFace(Vector2 position, Vector2 faceThis, float currentAngle, float turnSpeed)
        {
            // Turns currentAngle toward the direction from position to faceThis by at most
            // turnSpeed radians, the short way round. Aiming from angle 0 at a target straight
            // below, atan2 gives about 1.571. That difference is clamped to 1, so the result is 1,
            // and the next call reaches 1.571.
            float x = faceThis.X - position.X;
            float y = faceThis.Y - position.Y;

            float desiredangle = (float)Math.Atan2(y, x);
            float difference = WrapAngle(desiredangle - currentAngle);

            difference = MathHelper.Clamp(difference, -turnSpeed, turnSpeed);

            return WrapAngle(currentAngle + difference);
        }

        private static float WrapAngle(float radians)
        {
            // Adds or subtracts full turns until the angle lies in -π..π. A spotlight's starting
            // 90 radians needs 14 subtractions of 2π and becomes about 2.04.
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

        public void WorldBossFireEnemyBulletBlue(int Cible, int X, int Y, GameManager gameManager, int PartNbr)
        {
            // Turns the spotlight of part PartNbr, 1 to 5, one step toward player Cible; other
            // numbers turn none. It then fires one blue bullet from (X, Y) toward that player,
            // using the first inactive slot. A full pool fires nothing.
            if (PartNbr == 1)
            {
                spotlightAngle1 = TurnToFace(new Vector2(X, Y), new Vector2(gameManager.player[Cible].X, gameManager.player[Cible].Y), spotlightAngle1, SpotlightTurnSpeed);
            }
            else if (PartNbr == 2)
            {
                spotlightAngle2 = TurnToFace(new Vector2(X, Y), new Vector2(gameManager.player[Cible].X, gameManager.player[Cible].Y), spotlightAngle2, SpotlightTurnSpeed);
            }
            else if (PartNbr == 3)
            {
                spotlightAngle3 = TurnToFace(new Vector2(X, Y), new Vector2(gameManager.player[Cible].X, gameManager.player[Cible].Y), spotlightAngle3, SpotlightTurnSpeed);
            }
            else if (PartNbr == 4)
            {
                spotlightAngle4 = TurnToFace(new Vector2(X, Y), new Vector2(gameManager.player[Cible].X, gameManager.player[Cible].Y), spotlightAngle4, SpotlightTurnSpeed);
            }
            else if (PartNbr == 5)
            {
                spotlightAngle5 = TurnToFace(new Vector2(X, Y), new Vector2(gameManager.player[Cible].X, gameManager.player[Cible].Y), spotlightAngle5, SpotlightTurnSpeed);
            }

            for (int i = 0; i < gameManager.MaxEnemyBullets; i++)
            {
                if (!(gameManager.EnemyBulletsBlue[i].IsActive))
                {
                    gameManager.EnemyBulletsBlue[i].Fire(X, Y, gameManager.player[Cible].X, gameManager.player[Cible].Y);

                    break;
                }
            }
        }

        public void WorldBossFireEnemyBulletGreen(int Cible, int X, int Y, int EnemyBulletScale, GameManager gameManager)
        {
            // Fires one aimed green bullet from the first free slot with the given scale, passing
            // no trajectory or focus.
            for (int i = 0; i < gameManager.MaxEnemyBullets; i++)
            {
                if (!(gameManager.EnemyBulletsGreen[i].IsActive))
                {
                    gameManager.EnemyBulletsGreen[i].Fire(X, Y, gameManager.player[Cible].X, gameManager.player[Cible].Y, EnemyBulletScale);

                    break;
                }
            }
        }

        public void WorldBossFireEnemyBulletGreen(int Cible, int X, int Y, int EnemyBulletScale, GameManager gameManager, int Trajectoire)
        {
            // Same as the overload above, plus a trajectory value, with focus fixed to false.
            for (int i = 0; i < gameManager.MaxEnemyBullets; i++)
            {
                if (!(gameManager.EnemyBulletsGreen[i].IsActive))
                {
                    gameManager.EnemyBulletsGreen[i].Fire(X, Y, gameManager.player[Cible].X, gameManager.player[Cible].Y, EnemyBulletScale, Trajectoire, false);

                    break;
                }
            }
        }

        public void WorldBossFireEnemyBulletGreen(int Cible, int X, int Y, int EnemyBulletScale, GameManager gameManager, int Trajectoire, bool Focus)
        {
            // Full form used by most attack windows, passing both trajectory and focus through to
            // Fire.
            for (int i = 0; i < gameManager.MaxEnemyBullets; i++)
            {
                if (!(gameManager.EnemyBulletsGreen[i].IsActive))
                {
                    gameManager.EnemyBulletsGreen[i].Fire(X, Y, gameManager.player[Cible].X, gameManager.player[Cible].Y, EnemyBulletScale, Trajectoire, Focus);

                    break;
                }
            }
        }

        public void WorldBossFireEnemyLazerViolet(int Cible, int X, int Y, int EnemyBulletScale, GameManager gameManager, int Trajectoire, bool Focus)
        {
            // Uses the green pool but calls FireViolet, so lasers and green shots share the same
            // MaxEnemyBullets slots.
            for (int i = 0; i < gameManager.MaxEnemyBullets; i++)
            {
                if (!(gameManager.EnemyBulletsGreen[i].IsActive))
                {
                    gameManager.EnemyBulletsGreen[i].FireViolet(X, Y, gameManager.player[Cible].X, gameManager.player[Cible].Y, EnemyBulletScale, Trajectoire, Focus);

                    break;
                }
            }
        }

        public void WorldBossFireEnemyBulletYellow(int Cible, int X, int Y, GameManager gameManager)
        {
            // Fires one aimed yellow bullet from the first inactive yellow slot, or nothing when
            // every slot is active.
            for (int i = 0; i < gameManager.MaxEnemyBullets; i++)
            {
                if (!(gameManager.EnemyBulletsYellow[i].IsActive))
                {
                    gameManager.EnemyBulletsYellow[i].Fire(X, Y, gameManager.player[Cible].X, gameManager.player[Cible].Y); ;

                    break;
                }
            }
        }

        public void WorldBossFireEnemyBulletPink(int X, int Y, GameManager gameManager)
        {
            // Picks one angle from 0 to 359 and fires a single pink bullet with false as the
            // fourth Fire argument, where PinkChaos passes true.
            int b = rndGen.Next(0, 360);

            for (int i = 0; i < gameManager.MaxEnemyBullets; i++)
            {
                if (!(gameManager.EnemyBulletsPink[i].IsActive))
                {
                    gameManager.EnemyBulletsPink[i].Fire(X, Y, b, false, true, gameManager);

                    break;
                }
            }
        }

        public void WorldBossFireEnemyBulletPinkChaos(int X, int Y, GameManager gameManager)
        {
            // Both bullets share one random angle from 0 to 359. The second loop starts again from
            // slot 0 and reaches a different slot only if the first Fire made its slot active.
            int b = rndGen.Next(0, 360);

            for (int i = 0; i < gameManager.MaxEnemyBullets; i++)
            {
                if (!(gameManager.EnemyBulletsPink[i].IsActive))
                {
                    gameManager.EnemyBulletsPink[i].Fire(X, Y, b, true, true, gameManager);

                    break;
                }
            }

            for (int i = 0; i < gameManager.MaxEnemyBullets; i++)
            {
                if (!(gameManager.EnemyBulletsPink[i].IsActive))
                {
                    gameManager.EnemyBulletsPink[i].Fire(X, Y, b, true, true, gameManager);
                    // AngleSens is negated on the second bullet only. If the pool had no free slot
                    // for it, only the first bullet fires.
                    gameManager.EnemyBulletsPink[i].AngleSens = -gameManager.EnemyBulletsPink[i].AngleSens;
                    break;
                }
            }
        }

        public void WorldBossFireEnemyBulletPinkStable(int X, int Y, int BulletAngle, GameManager gameManager)
        {
            // Fires one pink bullet at the caller's fixed angle. Ring volleys pass (int)fRotation
            // minus multiples of 90, so each ring turns with the boss's spin.
            for (int i = 0; i < gameManager.MaxEnemyBullets; i++)
            {
                if (!(gameManager.EnemyBulletsPink[i].IsActive))
                {
                    gameManager.EnemyBulletsPink[i].Fire(X, Y, BulletAngle, false, true, gameManager);

                    break;
                }
            }
        }
        #endregion
    }
}

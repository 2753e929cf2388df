/*
 * A shootable switch that loads its own textures and font, appears at a spawn point through
 * Generate, and flips between off and on each time enough damage passes through VerifyPolarity.
 * Update sets its colour from IsOn, bobs a guide arrow, moves it by Speed and recomputes the drawn
 * position Xplace, Yplace from iX, iY and the offset Z, resetting it once it leaves a wide area
 * around the screen. SideScroll changes which axis Z applies to and swaps the hit box's width and
 * height. Draw runs several Begin/End passes of its own.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Overdriven
{
    public class GPEButton
    {
        private Texture2D t2dInterrupteurBase;
        private Texture2D t2dInterrupteurColoredPart;
        private Texture2D t2dLight;
        private Texture2D ArrowDown;
        private SpriteFont Sf1;
        /// <summary>
        /// Size of the source region in each switch texture and of the hit box.
        /// </summary>
        private int iFrameWidth = 64;
        private int iFrameHeight = 40;
        /// <summary>
        /// Damage left before the next toggle; it starts at 100 and refills to 200 after each
        /// toggle, and it also scales the glow in Draw.
        /// </summary>
        public int Life = 100;
        private Color ActivationColor = Color.Red;
        public int Mover = 0;
        public int MoverSens = 1;
        public int Speed = 0;
        /// <summary>
        /// iX, iY is the unshifted position; Xplace, Yplace add Z on one axis and are what is drawn
        /// and hit-tested.
        /// </summary>
        public int iX,iY;
        private int Xplace,Yplace;
        public bool SideScroll;
        public bool IsActive;
        public bool IsOn;
        public int X, Y, Z;

        public GPEButton(Game game)
        {
            ContentManager content = game.Content;
            t2dInterrupteurBase = content.Load<Texture2D>("Textures\\GPE\\InterrupteurBase");
            t2dInterrupteurColoredPart = content.Load<Texture2D>("Textures\\GPE\\InterrupteurColoredPart");
            t2dLight = content.Load<Texture2D>("Textures\\Effects\\LightOnOccluder");
            ArrowDown = content.Load<Texture2D>("Textures\\UI\\ArrowDown");

            Sf1 = content.Load<SpriteFont>("Fonts\\Little");

        }

        public int MovingX
        {
            get { return Xplace; }
            set { Xplace = value; }
        }

        public int MovingY
        {
            get { return Yplace; }
            set { Yplace = value; }
        }

        /// <summary>
        /// In vertical mode the switch spawns at Y -180, one frame width right of X; in side-scroll
        /// mode it spawns at X 1536 and the argument becomes a vertical coordinate minus 196. An
        /// argument of 300 gives iX 364 in vertical mode or iY 104 in side-scroll mode.
        /// </summary>
        public void Generate(int X)
        {
            IsActive = true;
            if (!SideScroll)
            {
                iX = X + iFrameWidth;
                iY = -180;
                Xplace = iX + Z;
                Yplace = iY;
            }
            else
            {
                iX = 1536;
                iY = X + 84 - 280;
                Xplace = iX;
                Yplace = iY + Z;
            }
        }

        /// <summary>
        /// Once Life reaches 0 or below, IsOn flips and Life refills to 200, so the first toggle
        /// needs 100 damage and later ones 200; excess is discarded, so Life 10 hit for 50 toggles
        /// and becomes 200.
        /// </summary>
        public void VerifyPolarity(int Damage)
        {
            Life = Life - Damage;
            if (Life <= 0)
            {
                if (IsOn == true)
                {
                    IsOn = false;
                    Life = 200;
                }
                else
                {
                    IsOn = true;
                    Life = 200;
                }
            }
        }

        public void Reset()
        {
            IsOn = false;
            IsActive = false;
            Life = 100;
        }

        /// <summary>
        /// Centred on Xplace, Yplace; in side-scroll mode width and height swap to 40 by 64 while
        /// the left and top offsets stay at 32 and 20.
        /// </summary>
        public Rectangle BoundingBox
        {
            get
            {
                if (!SideScroll)
                {
                    return new Rectangle(Xplace - iFrameWidth / 2, Yplace - iFrameHeight / 2, iFrameWidth, iFrameHeight);
                }
                else
                {
                    return new Rectangle(Xplace - iFrameWidth / 2, Yplace - iFrameHeight / 2, iFrameHeight, iFrameWidth);
                }
            }
        }

        /// <summary>
        /// Returns the same rectangle as BoundingBox in both modes.
        /// </summary>
        public Rectangle CollisionBox
        {
            get
            {
                if (!SideScroll)
                {
                    return new Rectangle(Xplace - iFrameWidth / 2, Yplace - iFrameHeight / 2, iFrameWidth, iFrameHeight);
                }
                else
                {
                    return new Rectangle(Xplace - iFrameWidth / 2, Yplace - iFrameHeight / 2, iFrameHeight, iFrameWidth);
                }
            }
        }

        /// <summary>
        /// Layers from back to front: the coloured part, an additive light at Life * 0.005 scale,
        /// the base, a larger additive light at Life * 0.015, then the bobbing arrow and label;
        /// with Life 100 the lights scale to 0.5 and 1.5.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            if (IsActive)
            {
                //Glow
                spriteBatch.Begin();
                spriteBatch.Draw(t2dInterrupteurColoredPart, new Vector2(Xplace , Yplace), new Rectangle(0, 0, iFrameWidth, iFrameHeight),
                this.ActivationColor, MathHelper.ToRadians(0), new Vector2(iFrameWidth / 2, iFrameHeight / 2), 1f, SpriteEffects.None, 0f);
                spriteBatch.End();
                spriteBatch.Begin(SpriteSortMode.Texture, BlendState.Additive);
                spriteBatch.Draw(t2dLight, new Vector2(Xplace, Yplace), new Rectangle(0, 0, t2dLight.Width, t2dLight.Height),
                this.ActivationColor, MathHelper.ToRadians(0), new Vector2(t2dLight.Width / 2, t2dLight.Height / 2), (this.Life*0.005f), SpriteEffects.None, 0f);
                spriteBatch.End();
                //NormalDraw
                spriteBatch.Begin();
                spriteBatch.Draw(t2dInterrupteurBase, new Vector2(Xplace, Yplace), new Rectangle(0,0,iFrameWidth,iFrameHeight),
                Color.White, MathHelper.ToRadians(0), new Vector2(iFrameWidth/2, iFrameHeight/2), 1f, SpriteEffects.None, 0f);
                spriteBatch.End();
                spriteBatch.Begin(SpriteSortMode.Texture, BlendState.Additive);//Deuxieme couche
                spriteBatch.Draw(t2dLight, new Vector2(Xplace, Yplace), new Rectangle(0, 0, t2dLight.Width, t2dLight.Height),
                this.ActivationColor, MathHelper.ToRadians(0), new Vector2(t2dLight.Width / 2, t2dLight.Height / 2), (this.Life * 0.015f), SpriteEffects.None, 0f);
                spriteBatch.End();
                spriteBatch.Begin();
                //Key Reference
                spriteBatch.Draw(ArrowDown, new Vector2(Xplace, Yplace - ArrowDown.Height/2 - Mover), new Rectangle(0, 0, ArrowDown.Width, ArrowDown.Height),
                Color.White, MathHelper.ToRadians(0), new Vector2(ArrowDown.Width / 2, ArrowDown.Height / 2), 0.5f, SpriteEffects.None, 0f);
                // The label is centred by subtracting half its measured width and sits 100 pixels
                // above the switch.
                spriteBatch.DrawString(Sf1, "Shoot Here", new Vector2(Xplace - (int)Sf1.MeasureString("Shoot Here").X/2, Yplace - 100), Color.White);

                spriteBatch.End();
            }
        }

        public void Update()
        {
            if (IsOn == true)
            {
                ActivationColor = Color.Green;
            }
            else
            {
                ActivationColor = Color.Red;
            }
            if (IsActive)
            {
                // Mover steps by one each Update and reverses at 5 and -5; starting from 0 it
                // reaches 5 after five calls.
                if (Mover == 5)
                {
                    MoverSens = -1;
                }
                else
                {
                    if (Mover == -5)
                    {
                        MoverSens = 1;
                    }
                }
                Mover = Mover + MoverSens;
                iY += Speed;

                if (!SideScroll)
                {
                    Xplace = iX + Z;
                    Yplace = iY;
                }
                else
                {
                    Xplace = iX;
                    Yplace = iY + Z;
                }

                // iY outside -512..1024 or Xplace outside -512..1792 calls Reset, which clears
                // IsOn and IsActive and restores Life to 100.
                if (iY > 1024)
                {
                    Reset();
                } else if (iY < -512)
                {
                    Reset();
                } else if (Xplace < -512) {
                    Reset();
                }
                else if (Xplace > 1792)
                {
                    Reset();
                }
            }
        }
    }
}

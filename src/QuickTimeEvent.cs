/*
 * Shows and times a "button spam" quick-time prompt: the constructor loads gamepad and keyboard
 * button textures plus two fonts, and an ActiveX_ButtonSpam-style method picks the button, sets
 * Type to "Spam" and starts the timer. Update adds elapsed milliseconds to QTE_Timer while active
 * and calls Reset once QTE_Timer_Delay is reached, which hides the prompt. Draw reads the same
 * IsActive, Type and ButtonName state each frame and renders two counter-rotating contour rings,
 * an optional caption, and either the controller button or a keyboard key letter.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Overdriven
{
    /// <summary>
    /// Holds one prompt at a time; starting a new spam overwrites Type and ButtonName and restarts
    /// the timer.
    /// </summary>
    public class QuickTimeEvent
    {
        #region Variables

        private Texture2D B_Button;
        private Texture2D Y_Button;
        private Texture2D X_Button;
        private Texture2D A_Button;
        private Texture2D RB_Button;
        private Texture2D RT_Button;

        private Texture2D Contour;
        private Texture2D t2dComputerKey_QTE;

        private SpriteFont Sf1;
        private SpriteFont Sf2;

        public bool IsActive;
        public bool IsDone;
        
        public int X;
        public int Y;
        public int Z;

        /// <summary>
        /// Milliseconds the prompt has been active, accumulated by Update and compared against
        /// QTE_Timer_Delay.
        /// </summary>
        public float QTE_Timer;
        /// <summary>
        /// Angle in degrees for the contour rings; Draw advances it by 2 per call and wraps it at
        /// 360.
        /// </summary>
        private float Rotation;
        
        #endregion  


        #region Methods

        /// <summary>
        /// Restarts the timer and ring angle but leaves Type and ButtonName unchanged, so Draw
        /// shows nothing unless Type is already "Spam".
        /// </summary>
        public void Activate(int x, int y)
        {
            IsActive = true;
            QTE_Timer = 0f;

            Rotation = 0f;

        }
        
        #endregion

        #region Variables
        public String Type = "";
        public String ButtonName = "";
        /// <summary>
        /// Expressed in milliseconds because Update adds ElapsedGameTime.Milliseconds, so the
        /// prompt lasts about 5 seconds of active updates.
        /// </summary>
        public float QTE_Timer_Delay = 5000;
        #endregion
        
        #region Constructor
        /// <summary>
        /// Needs the game's ContentManager to be usable, since every texture and font is loaded
        /// here and Draw uses them without null checks.
        /// </summary>
        public QuickTimeEvent(Game game)
        {
            ContentManager content = game.Content;

            A_Button = content.Load<Texture2D>("Textures\\UI\\X360Buttons\\A_Button_QTE");
            B_Button = content.Load<Texture2D>("Textures\\UI\\X360Buttons\\B_Button_QTE");
            X_Button = content.Load<Texture2D>("Textures\\UI\\X360Buttons\\X_Button_QTE");
            Y_Button = content.Load<Texture2D>("Textures\\UI\\X360Buttons\\Y_Button_QTE");

            Contour = content.Load<Texture2D>("Textures\\UI\\X360Buttons\\Contour");
            RB_Button = content.Load<Texture2D>("Textures\\UI\\X360Buttons\\RB_Button");
            RT_Button = content.Load<Texture2D>("Textures\\UI\\X360Buttons\\RT_Button");

            t2dComputerKey_QTE = content.Load<Texture2D>("Textures\\UI\\X360Buttons\\ComputerKey_QTE");

            Sf1 = content.Load<SpriteFont>("Fonts\\Medium");
            Sf2 = content.Load<SpriteFont>("Fonts\\Big");
        }
        #endregion


        #region Methods
        /// <summary>
        /// Clearing Type and ButtonName makes Draw skip all spam drawing even if IsActive is set
        /// again later by Activate.
        /// </summary>
        public void Reset()
        {
            Type = "";
            ButtonName = "";
            IsActive = false;
            QTE_Timer = 0;
            Rotation = 0;
        }

        /// <summary>
        /// Unlike Activate, this does not reset Rotation, so the rings continue from their current
        /// angle.
        /// </summary>
        public void ActiveA_ButtonSpam()
        {
            Type = "Spam";
            ButtonName = "A";
            IsActive = true;
            QTE_Timer = 0;
        }

        public void ActiveB_ButtonSpam()
        {
            Type = "Spam";
            ButtonName = "B";
            IsActive = true;
            QTE_Timer = 0;
        }

        public void ActiveX_ButtonSpam()
        {
            Type = "Spam";
            ButtonName = "X";
            IsActive = true;
            QTE_Timer = 0;
        }

        public void ActiveY_ButtonSpam()
        {
            Type = "Spam";
            ButtonName = "Y";
            IsActive = true;
            QTE_Timer = 0;
        }

        #endregion
        public void Draw(SpriteBatch sb, GameTime gameTime, int iX, int iY, Boolean IsKeyboard)
        {

            // Runs on every Draw call even when inactive, so ring speed depends on frame rate; at
            // 60 draws per second a full turn takes 180 calls, about 3 seconds.
            Rotation += 2.00f;

            // The exact comparison works because 2.0 steps from 0 stay whole numbers that a float
            // holds exactly, so the value lands on 360 and not past it.
            if (Rotation == 360)
            {
                Rotation = 0;
            }
            
            if (IsActive)
            {

                // The position is taken from the caller each frame, so the prompt can follow a
                // moving object.
                X = iX;
                Y = iY;

                if (Type == "Spam")
                {
                    if (ButtonName == "Y")
                    {
                         // Centered horizontally on X and 100 pixels above the button by using
                         // half the measured text size as the origin.
                         sb.DrawString( Sf1, "Thunder Opportunity",
                                       new Vector2((float)X, (float)Y - 100),
                                        Color.White, 0, new Vector2( Sf1.MeasureString("Thunder Opportunity").X / 2, Sf1.MeasureString("Thunder Opportunity").Y / 2), 1, SpriteEffects.None, 0);
                    }
                    else if (ButtonName == "B")
                    {
                        sb.DrawString(Sf1, "Free FlashBomb Opportunity",
                                      new Vector2((float)X, (float)Y - 100),
                                        Color.White, 0, new Vector2( Sf1.MeasureString("Free FlashBomb Opportunity").X / 2, Sf1.MeasureString("Free FlashBomb Opportunity").Y / 2), 1, SpriteEffects.None, 0);
                    }

                    // TotalGameTime.Milliseconds is the 0 to 999 part of the total time, so the
                    // prompt is hidden for the first 200 ms of each second; at 3.150 s it is
                    // hidden, at 3.450 s it is drawn.
                    if (gameTime.TotalGameTime.Milliseconds % 1000 > 200)
                    {

                        // Outer ring at scale 4 turns the other way at twice the inner ring's
                        // rate; with Rotation 90 it sits at -180 degrees.
                        sb.Draw(Contour, new Vector2((float)X, (float)Y),
                           new Rectangle(0, 0, Contour.Width, Contour.Height),                            
                                        Color.DarkGray, MathHelper.ToRadians( -2.00f*Rotation), new Vector2((Contour.Width / 2), (Contour.Height / 2)), 4, SpriteEffects.None, 0);

                        // Inner ring at scale 3 turns with Rotation, drawn after the outer one so
                        // it appears on top.
                        sb.Draw(Contour, new Vector2((float)X, (float)Y),
                           new Rectangle(0, 0, Contour.Width, Contour.Height),                            
                                        Color.White, MathHelper.ToRadians(Rotation), new Vector2((Contour.Width/2), (Contour.Height/2)), 3, SpriteEffects.None, 0);

                        if (IsKeyboard)
                        {
                            // Stays empty for a ButtonName other than A, B, X or Y, in which case
                            // no key texture is drawn and an empty string is rendered.
                            String buttonLetter = "";

                            
                                // Each gamepad button maps to a keyboard letter: A to Q, B to W, X
                                // to S, Y to D; all four share the same key background texture.
                                if (ButtonName == "A") { buttonLetter = "Q"; sb.Draw(t2dComputerKey_QTE, new Vector2((float)X, (float)Y),
                                                           new Rectangle(0, 0, t2dComputerKey_QTE.Width, t2dComputerKey_QTE.Height),
                                                            Color.White, MathHelper.ToRadians(0), new Vector2((t2dComputerKey_QTE.Width / 2), (t2dComputerKey_QTE.Height / 2)), 1, SpriteEffects.None, 0); }
                                else if (ButtonName == "B") { buttonLetter = "W"; sb.Draw(t2dComputerKey_QTE, new Vector2((float)X, (float)Y),
                                                           new Rectangle(0, 0, t2dComputerKey_QTE.Width, t2dComputerKey_QTE.Height),
                                                            Color.White, MathHelper.ToRadians(0), new Vector2((t2dComputerKey_QTE.Width / 2), (t2dComputerKey_QTE.Height / 2)), 1, SpriteEffects.None, 0); ; }
                                else if (ButtonName == "X") { buttonLetter = "S"; sb.Draw(t2dComputerKey_QTE, new Vector2((float)X, (float)Y),
                                                           new Rectangle(0, 0, t2dComputerKey_QTE.Width, t2dComputerKey_QTE.Height),
                                                            Color.White, MathHelper.ToRadians(0), new Vector2((t2dComputerKey_QTE.Width / 2), (t2dComputerKey_QTE.Height / 2)), 1, SpriteEffects.None, 0); ; }
                                else if (ButtonName == "Y") { buttonLetter = "D"; sb.Draw(t2dComputerKey_QTE, new Vector2((float)X, (float)Y),
                                                           new Rectangle(0, 0, t2dComputerKey_QTE.Width, t2dComputerKey_QTE.Height),
                                                            Color.White, MathHelper.ToRadians(0), new Vector2((t2dComputerKey_QTE.Width / 2), (t2dComputerKey_QTE.Height / 2)), 1, SpriteEffects.None, 0); ; }
                                

                            

                            // The letter is drawn after the key texture so it sits on top,
                            // centered on the same point in the large font.
                            sb.DrawString(Sf2, buttonLetter,
                                           new Vector2((float)X, (float)Y),
                                            Color.DarkGray, 0, new Vector2(Sf2.MeasureString(buttonLetter).X / 2, Sf2.MeasureString(buttonLetter).Y / 2), 1, SpriteEffects.None, 0);

                        }
                        else
                        {
                            // Gamepad icons are drawn at scale 1, centered on X and Y with no
                            // rotation, inside the rings.
                            if (ButtonName == "A") { sb.Draw(A_Button, new Vector2((float)X, (float)Y),
                                                           new Rectangle(0, 0, A_Button.Width, A_Button.Height),
                                                            Color.White, MathHelper.ToRadians(0), new Vector2((A_Button.Width / 2), (A_Button.Height / 2)), 1, SpriteEffects.None, 0);}
                            else if (ButtonName == "B") { sb.Draw(B_Button, new Vector2((float)X, (float)Y),
                                                           new Rectangle(0, 0, B_Button.Width, B_Button.Height),
                                                            Color.White, MathHelper.ToRadians(0), new Vector2((B_Button.Width / 2), (B_Button.Height / 2)), 1, SpriteEffects.None, 0); }
                            else if (ButtonName == "X") { sb.Draw(X_Button, new Vector2((float)X, (float)Y),
                                                           new Rectangle(0, 0, X_Button.Width, X_Button.Height),
                                                            Color.White, MathHelper.ToRadians(0), new Vector2((X_Button.Width / 2), (X_Button.Height / 2)), 1, SpriteEffects.None, 0); }
                            else if (ButtonName == "Y") { sb.Draw(Y_Button, new Vector2((float)X, (float)Y),
                                                           new Rectangle(0, 0, Y_Button.Width, Y_Button.Height),
                                                            Color.White, MathHelper.ToRadians(0), new Vector2((Y_Button.Width / 2), (Y_Button.Height / 2)), 1, SpriteEffects.None, 0); }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Call once per frame; nothing happens while inactive, so QTE_Timer holds its value until
        /// the next activation resets it.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            if (IsActive)
            {

                // Only the millisecond part of the frame's elapsed time is added, typically about
                // 16 at 60 updates per second.
                float elapsed = gameTime.ElapsedGameTime.Milliseconds;
                QTE_Timer += elapsed;


                // At about 16 ms per update, the 5000 ms limit is reached after roughly 313
                // updates, and Reset then deactivates the prompt and clears its button.
                if (QTE_Timer >= QTE_Timer_Delay)
                {
                    Reset();
                }
           }
     
        }
    }
}

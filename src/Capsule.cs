/*
 * Drives one orbiting pod that circles the player and is drawn with a flickering light layer and
 * an offset shadow. Each frame the owner calls Update with the player, which advances the orbit
 * angle, eases the orbit radius and places the pod by its CapsuleID and the player's
 * ActiveCapsulesNbr. Draw and DrawShadows then render at that position, and only while IsActive is
 * set. Reset deactivates the pod and restores the angle and radius but leaves its position where
 * it was.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;

namespace Overdriven
{
    public class Capsule
    {
        private Texture2D t2dCapsule;
        private Texture2D t2dCapsuleLight;
        int iFrameWidth = 32;
        int iFrameHeight = 32;
        private int iX;
        public int X
        {
            get { return iX; }
            set { iX = value; }
        }
        private int iY;
        public int Y
        {
            get { return iY; }
            set { iY = value; }
        } 
        /// <summary>
        /// The box is 58 by 58 and starts 24 pixels up and left of the pod's centre, so it reaches
        /// 34 pixels right and down; for iX = 100 it spans X 76 to 134.
        /// </summary>
        public Rectangle BoundingBox
        {
            get
            {
                return new Rectangle(
                    iX - 24,
                    iY - 24,
                    58,
                    58);
            }
        }
        public int CapsuleID;
        public bool IsActive;
        /// <summary>
        /// Orbit radius in pixels, moved one step per Update between 50 and 120 and put back to 50
        /// by Reset.
        /// </summary>
        private int CapsuleDistance = 50;
        /// <summary>
        /// Update feeds this to Math.Cos and Math.Sin as radians, while the Draw methods convert it
        /// from degrees, so the sprite spins far more slowly than it travels around the orbit.
        /// </summary>
        public float fRotation;
        /// <summary>
        /// Picks the column of the 32 by 32 strip; Update sets it to 0, 1 or 2 from the player's
        /// thrust and facing.
        /// </summary>
        private int iCurrentFrame;
        private int iCurrentFrame2;
        private Color LightColor = Color.White;
        /// <summary>
        /// The pod starts on the player's position until its first active Update moves it onto the
        /// orbit.
        /// </summary>
        public Capsule(Game game, Player player)
        {
            this.X = player.X;
            this.Y = player.Y;
            ContentManager content = game.Content;
            t2dCapsule = content.Load<Texture2D>("Textures\\Capsule\\Capsule");
            t2dCapsuleLight = content.Load<Texture2D>("Textures\\Capsule\\CapsuleLight");
        }
        public Rectangle GetSourceRect()
        {
            return new Rectangle(iFrameWidth * iCurrentFrame, 0, iFrameWidth, iFrameHeight);
        }
        public Rectangle GetSourceRect2()
        {
            return new Rectangle(iFrameWidth * iCurrentFrame, 0, iFrameWidth, iFrameHeight);
        }
        public void Reset()
        {
            IsActive = false;
            fRotation = 0;
            CapsuleDistance = 50;
        }
        public void Draw(SpriteBatch spriteBatch,GameTime gameTime)
        {
            if(IsActive)
            {
                // The light layer goes down first so that the pod body, drawn with the same frame,
                // origin and rotation, covers it and only the light's edges show through.
                spriteBatch.Draw(t2dCapsuleLight, new Vector2(iX, iY), GetSourceRect(), LightColor, MathHelper.ToRadians(fRotation), new Vector2(iFrameWidth / 2, iFrameHeight / 2), 1.0f, SpriteEffects.None, 0.0f);
                spriteBatch.Draw(t2dCapsule, new Vector2(iX, iY), GetSourceRect(), Color.White, MathHelper.ToRadians(fRotation), new Vector2(iFrameWidth / 2, iFrameHeight / 2), 1.0f, SpriteEffects.None, 0.0f);
            }
		}
        public void DrawShadows(SpriteBatch spriteBatch)
        {
             if (IsActive)
            {
                // A black copy at alpha 90, shifted 60 pixels right and down, serves as the
                // shadow.
                spriteBatch.Draw(t2dCapsule, new Vector2(iX + 60, iY + 60), GetSourceRect(), new Color(0, 0, 0, 90), MathHelper.ToRadians(fRotation), new Vector2(iFrameWidth / 2, iFrameHeight / 2), 1.0f, SpriteEffects.None, 0.0f);
             }
        }
        public void Update(GameTime gametime, Player player)
        {
            // The angle advances even while the pod is inactive, so a reactivated pod resumes from
            // wherever the angle has got to unless Reset was called.
            fRotation += 0.1f;
            if(IsActive)
            {
                // The radius eases one pixel per Update rather than jumping, so going from 50 to
                // 120 takes 70 Updates.
                if(player.AugmentCapsuleDistance == true)
                {
                    if(CapsuleDistance < 120)
                        CapsuleDistance += 1;
                }
                else
                {
                    if(CapsuleDistance > 50)
                        CapsuleDistance -= 1;
                }
                // Swapping every Update makes the light flicker between white and the player's
                // chosen colour; if that colour is white, no flicker shows.
                if (LightColor == Color.White)
                    LightColor = player.ChosenColor;
                else
                    LightColor = Color.White;
                // While thrusting, facing 0 gives frame 2, facing 1 gives frame 1 and any other
                // facing gives frame 0; without thrust the frame is always 0.
                if(player.Thrusting == true)
                {
                    if (player.Facing == 0)
                        iCurrentFrame = 2;
                    else if (player.Facing == 1)
                        iCurrentFrame = 1;
                    else
                        iCurrentFrame = 0;
                }
                else
                    iCurrentFrame = 0;
                iCurrentFrame2++;
                if (iCurrentFrame2 == 3)
                    iCurrentFrame2 = 0;
                // With radius 50 and angle 0 the pod sits at player.X + 50, player.Y; the int
                // casts truncate toward zero, so offsets can be up to a pixel short.
                if(player.ActiveCapsulesNbr == 1)
                {
                     iX = player.X + ((int)(Math.Cos(fRotation)*CapsuleDistance));
                     iY = player.Y + ((int)(Math.Sin(fRotation) * CapsuleDistance));
                }
                else if (player.ActiveCapsulesNbr == 2)
                {
                    // Pod 0 always takes the base angle, and the other IDs are spaced relative to
                    // it.
                    if (CapsuleID == 0)
                    {
                        iX = player.X + ((int)(Math.Cos(fRotation) * CapsuleDistance));
                        iY = player.Y + ((int)(Math.Sin(fRotation) * CapsuleDistance));
                    }
                    else if (CapsuleID == 1)
                    {
                        // Opposite pod 0 on the orbit. Pods whose ID has no case for the
                        // current count keep their last position.
                        iX = player.X + ((int)(Math.Cos(fRotation + MathHelper.Pi) * CapsuleDistance));
                        iY = player.Y + ((int)(Math.Sin(fRotation + MathHelper.Pi) * CapsuleDistance));
                    }
                }
                else if (player.ActiveCapsulesNbr == 3)
                {
                    if (CapsuleID == 0)
                    {
                        iX = player.X + ((int)(Math.Cos(fRotation) * CapsuleDistance));
                        iY = player.Y + ((int)(Math.Sin(fRotation) * CapsuleDistance));
                    }
                    else if (CapsuleID == 1)
                    {
                        // Pods 1 and 2 sit a third of a turn either side of pod 0.
                        iX = player.X + ((int)(Math.Cos(fRotation + MathHelper.TwoPi / 3) * CapsuleDistance));
                        iY = player.Y + ((int)(Math.Sin(fRotation + MathHelper.TwoPi / 3) * CapsuleDistance));
                    }

                    else if (CapsuleID == 2)
                    {
                        iX = player.X + ((int)(Math.Cos(fRotation - MathHelper.TwoPi / 3) * CapsuleDistance));
                        iY = player.Y + ((int)(Math.Sin(fRotation - MathHelper.TwoPi / 3) * CapsuleDistance));
                    }
                }
            }
        }
    }
}

/*
 * Drives frame-based animation from a horizontal strip or a grid of equal-sized frames in one
 * texture, and draws the current frame centred on a screen point. Update accumulates elapsed game
 * time and moves to the next frame once the frame length is passed, wrapping at the frame count.
 * In two-line mode it also picks which line of ten frames the index falls on. GetSourceRect turns
 * the frame index and line into the texture rectangle that every Draw overload uses. Rotation is
 * kept in degrees and converted to radians only when drawing.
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
    public class AnimatedSprite
    {
        private Texture2D t2dTexture;

        /// <summary>
        /// Seconds gathered since the last frame change. It is set back to zero, not reduced by the
        /// frame length, so any time beyond the threshold is dropped.
        /// </summary>
        private float fElapsed;
        /// <summary>
        /// Seconds each frame stays up. Because Update needs fElapsed strictly greater than this,
        /// at a fixed 60 updates per second (about 0.0167 s each) the frame changes on every second
        /// update: 0.0167 does not pass, 0.0333 does.
        /// </summary>
        private float fFrameRate = 0.02f;
        /// <summary>
        /// Held in degrees. The Draw overloads convert it with ToRadians, so 90 gives a quarter
        /// turn clockwise.
        /// </summary>
        public float fRotation;

        private int iFrameOffsetX;
        private int iFrameOffsetY;
        private int iFrameWidth;
        private int iFrameHeight;
        private int iScale;

        private int iFrameCount;
        private int iCurrentFrame;

        private int iScreenX;
        private int iScreenY;

        /// <summary>
        /// YTwoLines is the vertical pixel offset of the current line in the sheet, and Zob is the
        /// index of the first frame on that line. Update sets both in two-line mode, and
        /// GetSourceRect subtracts Zob to get the column.
        /// </summary>
        private int YTwoLines;
        private int Zob;

        private Color cTinting = Color.White;
        private bool bAnimating = true;
        private bool bRotating;
        private bool bTwoLines;


        public int X
        {
            get
            {
                return iScreenX;
            }

            set
            {
                iScreenX = value;
            }
        }

        public float Rotation
        {
            get
            {
                return fRotation;
            }

            set
            {
                fRotation = value;
            }
        }

        public int Y
        {
            get
            {
                return iScreenY;
            }

            set
            {
                iScreenY = value;
            }
        }

        public int Scale
        {
            get
            {
                return iScale;
            }

            set
            {
                iScale = value;
            }
        }

        public int Zoby
        {
            get
            {
                return Zob;
            }

            set
            {
                Zob = value;
            }
        }

        public int Frame
        {
            get
            {
                return iCurrentFrame;
            }

            set
            {
                // Changes only the index. Zob and YTwoLines keep their old values until Update
                // next advances a frame, so the rectangle can stay on the previous line until
                // then.
                iCurrentFrame = (int)MathHelper.Clamp(value, 0, iFrameCount);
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
                // Negative lengths become 0. Any update with a positive elapsed time then passes
                // the threshold, giving one frame per Update call.
                fFrameRate = (float)Math.Max(value, 0.0f);
            }
        }

        public bool IsAnimating
        {
            get
            {
                return bAnimating;
            }

            set
            {
                bAnimating = value;
            }
        }

        public bool TwoLines
        {
            get
            {
                return bTwoLines;
            }

            set
            {
                bTwoLines = value;
            }
        }

        public bool IsRotating
        {
            get
            {
                return bRotating;
            }

            set
            {
                bRotating = value;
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

        /// <summary>
        /// The offsets give the top-left pixel of frame 0 in the texture. FrameCount is the loop
        /// length. The sprite starts at frame 0, animating, with a white tint.
        /// </summary>
        public AnimatedSprite(Texture2D texture, int FrameOffsetX, int FrameOffsetY,
            int FrameWidth, int FrameHeight, int FrameCount)
        {
            t2dTexture = texture;
            iFrameOffsetX = FrameOffsetX;
            iFrameOffsetY = FrameOffsetY;
            iFrameWidth = FrameWidth;
            iFrameHeight = FrameHeight;
            iFrameCount = FrameCount;
        }

        /// <summary>
        /// Clears only the vertical line offset and leaves Zob as it is, so the rectangle falls
        /// back to the first line while keeping the same column shift.
        /// </summary>
        public void ResetYTwolines()
        {
            YTwoLines = 0;
        }

        public Rectangle GetSourceRect()
        {
            // The X position is the column within the current line. Example: frame 13 with Zob 10
            // and a width of 64 starts 192 px right of the frame offset.
            return new Rectangle(iFrameOffsetX + iFrameWidth * (iCurrentFrame - Zob), iFrameOffsetY + YTwoLines,
                iFrameWidth, iFrameHeight);
        }

        /// <summary>
        /// Advances at most one frame per call, however much time has passed, and does nothing
        /// while bAnimating is false.
        /// </summary>
        public void Update(GameTime gametime)
        {
            if (bAnimating)
            {
                fElapsed += (float)gametime.ElapsedGameTime.TotalSeconds;
                if (fElapsed > fFrameRate)
                {
                    iCurrentFrame++;
                    // Wraps after the last frame. With 40 frames, frame 39 goes to 0.
                    if (iCurrentFrame > iFrameCount - 1)
                    {
                        iCurrentFrame = 0;
                    }

                    // For spritesheets laid out in lines of 10 frames: frames 0 to 9 on the first line,
                    // 10 to 19 on the second, 20 to 29 on the third and 30 to 39 on the fourth.
                    if (bTwoLines)
                    {
                        // Indices of 40 and above match none of these branches and keep the
                        // previous line's Zob and YTwoLines.
                        if (iCurrentFrame < 10)
                        {
                            Zob = 0;
                            YTwoLines = 0;
                        }
                        else if (iCurrentFrame >= 10 && iCurrentFrame < 20)
                        {
                            Zob = 10;
                            YTwoLines = iFrameHeight;
                        }
                        else if (iCurrentFrame >= 20 && iCurrentFrame < 30)
                        {
                            Zob = 20;
                            YTwoLines = iFrameHeight * 2;
                        }
                        else if (iCurrentFrame >= 30 && iCurrentFrame < 40)
                        {
                            Zob = 30;
                            YTwoLines = iFrameHeight * 3;
                        }
                    }
                    // YTwoLines = iFrameHeight x the line number
                    fElapsed = 0;
                }
            }
        }

        /// <summary>
        /// Draws the animated sprite
        /// </summary>
        /// <param name="spriteBatch">Spritebatch</param>
        /// <param name="XOffset">X Position on screen</param>
        /// <param name="YOffset">Y Position on screen</param>
        public void Draw(SpriteBatch spriteBatch, int XOffset, int YOffset)
        {
            // The origin is half the frame size, so XOffset and YOffset mark the frame's centre
            // and rotation pivots there. The scale is fixed at 1.
            spriteBatch.Draw(
                t2dTexture,
                new Vector2((float)XOffset, (float)YOffset),
                GetSourceRect(),
                cTinting, MathHelper.ToRadians(fRotation), new Vector2(iFrameWidth / 2, iFrameHeight / 2), 1, SpriteEffects.None,
                0);
        }
        /// <summary>
        /// Uses the given colour in place of cTinting and a fractional scale applied about the
        /// frame centre.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, int XOffset, int YOffset, Color color, float Scale)
        {
            spriteBatch.Draw(
                t2dTexture,
                new Vector2((float)XOffset, (float)YOffset),
                GetSourceRect(),
                color,
                MathHelper.ToRadians(fRotation),
                new Vector2(iFrameWidth / 2, iFrameHeight / 2),Scale, SpriteEffects.None,
                0);
        }

        /// <summary>
        /// Same as the first overload but with a whole-number scale. The sprite's own tint still
        /// applies.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, int XOffset, int YOffset, int Scale)
        {
            spriteBatch.Draw(
                t2dTexture,
                new Vector2((float)XOffset, (float)YOffset),
                GetSourceRect(),
                cTinting, MathHelper.ToRadians(fRotation), new Vector2(iFrameWidth / 2, iFrameHeight / 2), Scale, SpriteEffects.None,
                0);
        }
    }
}

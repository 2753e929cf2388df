/*
 * Shows one string at a time that fades in, then fades out while growing, drawn with additive
 * blending around a point the caller gives to Draw. PrintText starts a full-size message and
 * PrintPlayerText starts a tiny one that grows slowly. Update steps alpha and scale once per call
 * and calls Reset once alpha reaches zero or below, after which Draw renders nothing. Callers must
 * call Update every frame for the text to animate.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace Overdriven
{
    public class BigCenterZoomingText
    {
        SpriteFont sf;
        /// <summary>
        /// Alpha of the white text; it counts up while Poping is true and down afterwards, starting
        /// at 1 and overshooting to 255 or 256 before it turns.
        /// </summary>
        int Alphapercent;
        float fScale;
        bool bActive;

        public bool Poping;
        public bool Isplayer;

        public string Str;


        private int iX = GameWidth / 2;
        private int iY = GameHeight / 2;

        private static int GameWidth = 1280;
        private static int GameHeight = 720;

        private Vector2 vMenuText1 = new Vector2(GameWidth / 5, GameHeight - 12 * (GameHeight * 7 / 100));

        public BigCenterZoomingText(Game game)
        {
            ContentManager Content = game.Content;
            sf = Content.Load<SpriteFont>("Fonts\\Big");
        }
        public void PrintText(string sStr)
        {
            Str = sStr;

            bActive = true;
            Poping = true;
            fScale = 1;
            Alphapercent = 1;
            Isplayer = false;
        }
        public void PrintPlayerText(string sStr, int zX, int zY)
        {
            Str = sStr;

            bActive = true;
            Poping = true;
            // Player text starts at 1% size and Update adds 0.0025 per call: 127 calls up (alpha 1
            // to 255 by 2) plus 64 down (255 to -1 by 4) take it to about 0.49.
            fScale = .01F;
            iX = zX;
            iY = zY;
            Alphapercent = 1;
            Isplayer = true;
        }
        public void Draw(SpriteBatch sb, int zX, int zY)
        {
            if (bActive == true)
            {
                if (Isplayer == true)
                {
                    // Opens its own Immediate, Additive batch, so this SpriteBatch must not
                    // already be inside Begin. The origin at half the measured string centers the
                    // text on the point, 64 pixels above it for player text, so scaling grows it
                    // from its center.
                    sb.Begin(SpriteSortMode.Immediate, BlendState.Additive);
                    sb.DrawString(sf, Str, new Vector2(zX, zY - 64), new Color(255, 255, 255, Alphapercent), 0, new Vector2(((int)sf.MeasureString(Str).X / 2), ((int)sf.MeasureString(Str).Y / 2)), fScale, SpriteEffects.None, 0f);
                    sb.End();
                }
                else
                {
                    sb.Begin(SpriteSortMode.Immediate, BlendState.Additive);
                    sb.DrawString(sf, Str, new Vector2(zX, zY), new Color(255, 255, 255, Alphapercent), 0, new Vector2(((int)sf.MeasureString(Str).X / 2), ((int)sf.MeasureString(Str).Y / 2)), fScale, SpriteEffects.None, 0f);
                    sb.End();
                }
            }
        }
        public void Update()
        {
            if (Isplayer == true)
            {
                if (Poping == true)
                {
                    Alphapercent += 2;
                }
                else if (Poping == false)
                {
                    Alphapercent -= 4;
                }

                if (Alphapercent >= 254)
                {
                    Poping = false;
                }

                fScale += .0025f;

                if (Alphapercent <= 0)
                {
                    Reset();
                }
            }
            else
            {
                if (Poping == true)
                {
                    // Centre text: alpha goes from 1 up by 5 to 256 after 51 calls, then down by 5
                    // to 1 and then -4, about 103 calls in all, while scale grows from 1 to about
                    // 2.0.
                    Alphapercent += 5;
                }
                else if (Poping == false)
                {
                    Alphapercent -= 5;
                }

                if (Alphapercent >= 254)
                {
                    Poping = false;
                }

                fScale += .01F;

                if (Alphapercent <= 0)
                {
                    Reset();
                }
            }
        }

        public void Reset()
        {
            bActive = false;

            Poping = true;
            Isplayer = false;
            Alphapercent = 0;
            fScale = 1;
        }
    }
}

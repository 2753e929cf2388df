/*
 * Draws one loaded background texture as two vertically stacked copies, shifted by a scroll
 * position plus a small X/Y offset, and runs a fade counter for the effect. Each frame the caller
 * sets BackgroundPosition, calls Update to step the counter, then calls Draw. Update uses the
 * active and deactivating flags that Activate and Deactivate set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven
{
    class AlveolesBackgroundEffect
    {

        int GameWidth = 1280;
        Texture2D t2dBackground ;
        int ViewportLargeur = 2048;
        int BackgroundHauteur = 2048;
        int BackgroundLargeur = 2048;
        int iX;
        int iY;
        int iBackgroundPosition;
        int iBackgroundPosition2;
        public int iAlphapercent;
        bool bActive;
        bool bDeactivation ;
        bool drawParallax = true;

        public bool SideScroll;

        public int BackgroundPosition
        {
            get { return iBackgroundPosition; }
            // A value of zero or below wraps once by adding 2048, so -5 becomes 2043, while -3000
            // stays negative.
            set { iBackgroundPosition = value;
                  if (iBackgroundPosition <= 0)
                  {
                      if (SideScroll == true)
                          iBackgroundPosition = iBackgroundPosition + BackgroundHauteur;
                      else
                          iBackgroundPosition = iBackgroundPosition + BackgroundLargeur;
                  }
                }
        }

        public int BackgroundPosition2
        {
            get { return iBackgroundPosition2; }
            set
            {
                iBackgroundPosition2 = value;
                if (iBackgroundPosition2 <= 0)
                {
                    if (SideScroll == true)
                        iBackgroundPosition2 = iBackgroundPosition2 + BackgroundHauteur;
                    else
                        iBackgroundPosition2 = iBackgroundPosition2 + BackgroundLargeur;
                }
            }
        }

        public int Alphapercent
        {
            get { return iAlphapercent; }
            set { iAlphapercent = value; }
        }

        public int X
        {
            get { return iX; }
            set 
            {if ((iX < 96)&(iX>-96))
                {iX = value; }
                else 
                    { if(iX == 96){iX-=1;}
                    else if (iX == -96) {iX+=1; } ; }
            }
        }

        public int Y
        {
            get { return iY; }
            // The bounds also test the current iY, and they are inclusive, unlike X.
            set { if ((iY <= 96)&(iY>=-96)){iY = value;} }
        }

        
        public bool DrawParallax
        {
            get { return drawParallax; }
            set { drawParallax = value; }
        }

        public bool IsActive
        {
            get { return bActive; }
            set { bActive = value; }
        }

        public void Activate()
        {
            bActive = true;
            // Clearing the flag cancels a fade-out in progress, and the counter climbs again from
            // its current value.
            bDeactivation = false;
        }

        public void Deactivate()
        {
            bDeactivation = true;
        }

        public void Update() 
        {
            // The counter climbs by one per call up to 150. Once Deactivate is called it drops by
            // one per call and clears bActive at zero, after which Update does nothing.
            if ((bActive == true) & (bDeactivation == false))
            {
                if (iAlphapercent<150)
                    iAlphapercent++;
            }
            else if ((bActive == true) & (bDeactivation == true))
            {
                if (iAlphapercent > 0)
                    iAlphapercent--;
                if (iAlphapercent == 0)
                    bActive = false;
            }
        }

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        public AlveolesBackgroundEffect( Game game)
        {
            ContentManager Content = game.Content;
            t2dBackground = Content.Load<Texture2D>("Textures\\Backgrounds\\DarkStation");

        }


        /// <summary>
        /// Fonction d'affichage de l'écran de fond
        /// </summary>
        public void Draw(Game game, SpriteBatch spriteBatch, GameTime gameTime)
        {
            // Draw calls Begin and End itself, so it must not be called inside another Begin/End
            // pair.
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);

            // The x position (1280 - 2048) / 2 + iX = -384 + iX centers the texture. With position
            // 500, this copy's top edge is at 1548 and the second copy's top edge is at -500.
            spriteBatch.Draw(t2dBackground, new Rectangle((GameWidth - ViewportLargeur) / 2 +iX , -1 * iBackgroundPosition + BackgroundHauteur + iY, ViewportLargeur, BackgroundHauteur), Color.Cyan);

             if (iBackgroundPosition < BackgroundHauteur)
            {
                spriteBatch.Draw(t2dBackground, new Rectangle((GameWidth - ViewportLargeur) / 2 +iX , -1 * iBackgroundPosition + iY, ViewportLargeur, BackgroundHauteur), Color.Cyan);
            }
            else
            {
                // At 2048 or above, the second copy is skipped and the position is clamped back to
                // 2048.
                iBackgroundPosition = (BackgroundHauteur);
            }
            spriteBatch.End();
        }


    }
}

/*
 * Holds the state of one part of the menu class: the XNA textures and sprite fonts it draws with,
 * a background manager, a thunder effect, timers, mode flags and a stored keyboard snapshot. No
 * field has an initializer. Until something assigns them, each texture, font and object reference
 * stays null, each number is zero and each flag is false.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using EasyPak;

namespace Overdriven
{
    public partial class MenuManager
    {
        BackgroundManager backgroundManager;
        Texture2D t2dLockIcon;
        Texture2D t2dIconEmpty;
        Texture2D t2dIconSelector;
        Texture2D t2dWorldLock;
        Texture2D t2dOK;
        Texture2D t2dNotOK;

        Texture2D t2dShiningStars;

        /// <summary>
        /// There are twenty-one mini textures, three for each of seven numbered worlds. They are
        /// separate fields rather than an array, so choosing one by world and index number takes
        /// explicit branching.
        /// </summary>
        Texture2D t2World1Mini1;
        Texture2D t2World1Mini2;
        Texture2D t2World1Mini3;
        Texture2D t2World2Mini1;
        Texture2D t2World2Mini2;
        Texture2D t2World2Mini3;
        Texture2D t2World3Mini1;
        Texture2D t2World3Mini2;
        Texture2D t2World3Mini3;
        Texture2D t2World4Mini1;
        Texture2D t2World4Mini2;
        Texture2D t2World4Mini3;
        Texture2D t2World5Mini1;
        Texture2D t2World5Mini2;
        Texture2D t2World5Mini3;
        Texture2D t2World6Mini1;
        Texture2D t2World6Mini2;
        Texture2D t2World6Mini3;
        Texture2D t2World7Mini1;
        Texture2D t2World7Mini2;
        Texture2D t2World7Mini3;

        Texture2D t2dKeySlot;
        Texture2D t2dKey;

        Texture2D t2dArrowDown;
        
        Texture2D t2dLifeUp;
        Texture2D t2dPowerUp;

        Texture2D t2dBombs;
        Texture2D t2dWaves;
        Texture2D t2dQuintFire;
      
        /// <summary>
        /// These fields are public, unlike the rest, so code outside the class can read and set
        /// them.
        /// </summary>
        public float DemoVideoTimer;
        public int AugmentBlackBars;
        int WorldMiniAlpha;
        int MaxChoice;
        bool Debug;
        public bool DemoMode;
        public bool GoExit;
        public bool ShowUnloggedProfile;

        public float fBoardUpdateDelay;

        float fContourRotation;
        ThunderEffect Thunder;        

        SpriteFont spriteFont;
        SpriteFont spriteFontScore;
        SpriteFont spriteFontBig;
        SpriteFont spriteFontBigEffects;
        SpriteFont spriteFontMenu;
        SpriteFont spriteFontMenuMid;
        SpriteFont spriteFontMenuMidSelected;
        SpriteFont spriteFontMenuLow;
        SpriteFont WorldTitle;

        Texture2D t2dLogo;
        Texture2D t2dOverdrivenArtWork;
        Texture2D t2dMenuBar;
        Texture2D t2dMenuSlot;

        Texture2D t2dTrait01;
        Texture2D t2dTrait02;

        Texture2D A_Button;
        Texture2D B_Button;
        Texture2D X_Button;
        Texture2D Y_Button;

        Texture2D Contour;

        Texture2D t2dWhitePixel;

        Texture2D t2dComputerKey;
        Texture2D t2dComputerSpaceKey;

        /// <summary>
        /// KeyboardState is a struct snapshot, not live input. It shows keys only as they were when
        /// it was last assigned.
        /// </summary>
        KeyboardState keystate;

    }
}

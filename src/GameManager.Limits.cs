/*
 * Holds static integer settings of GameManager; none is readonly, so code can change them at run
 * time, and MaxOccludersAndEnemies and iMaxEnemyBullets can also be reached from outside the
 * class.
 */
namespace Overdriven
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;

    /// <summary>
    /// Class that contain all the elements of the game
    /// </summary>
    public partial class GameManager
    {
        #region Fields

        private static int iPlayAreaTop = 50;
        private static int iMaxPowerups = 4;

        private static int iMaxKeys = 36;
      
        public static int MaxOccludersAndEnemies = 200;
        public static int iMaxEnemyBullets = 48;

        private static int MaxGouttes = 180;

        #endregion Fields
    }
}

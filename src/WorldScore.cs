/*
 * Holds nine best scores and player names; the constructor sets names 1 to 8 to empty, leaving
 * index 0 null.
 */
using Microsoft.Xna.Framework;

namespace Overdriven
{
    public class WorldScore
    {
        public int[] BestScores = new int[9];
        public string[] BestPlayers = new string[9];
        public WorldScore()
        {
            for (int i = 1; i <= 8; i++)
            {
                BestPlayers[i] = "";
            }
        }
    }

}

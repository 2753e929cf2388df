/*
 * Sorts one entry of OccludersAndEnemies into a gameplay category based on the texture it was
 * placed with. ChoseEnemyType compares the given texture against a long chain of texture fields on
 * GameManager. On the first match it marks the entry as a non-tile enemy and passes a numeric type
 * code to the entry's SetType. Most branches first call ChoseEnemyColor on the entry; the four
 * puzzle branches instead replace the entry's texture with EmptyPuzzle, corner pieces also raise
 * IsASpecOccluder, and the two big rouage textures reset Y to -512. Many textures share one code,
 * so after this call the code, not the texture, is what tells entries apart; a texture that
 * matches no branch leaves the entry unchanged.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using EasyPak;


namespace Overdriven
{
    public partial class GameManager
    {
        /// <summary>
        /// Changes Enemy's damage/type according to Passed Texture
        /// </summary>
        /// <param name="x">Enemy to Correspond to within Grid</param>
        public void ChoseEnemyType(int x, Texture2D GivenTexture)
        {
            // Each test checks whether GivenTexture is the same object as one of the class's
            // texture fields, and only the first matching branch runs, so the order of the chain
            // decides the outcome whenever two fields hold the same object. If GivenTexture is
            // null, it would match the first branch whose field is also null.
            if (GivenTexture == EVENT_HUNTER)
            {
                // The entry is looked up by x again in every statement. When a branch matches, x
                // must be a valid index into OccludersAndEnemies; when nothing matches, the
                // collection is never indexed at all.
                OccludersAndEnemies[x].ChoseEnemyColor();
                // Every branch in the chain, walls and blocks included, clears IsTile and sets
                // IsEnemy. After any match the entry is treated as an enemy, whatever the texture
                // depicts.
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // EVENT_HUNTER and HUNTER are the only two textures here that get negative codes.
                // Every other branch passes a positive number to SetType.
                OccludersAndEnemies[x].SetType(-2);
            }
            else if (GivenTexture == HUNTER)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // HUNTER gets -1, one above the -2 given to EVENT_HUNTER.
                OccludersAndEnemies[x].SetType(-1);
            }
            else if (GivenTexture == ENMY1R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // From here up to pair 22, ENMY textures follow one numbering rule: the R texture
                // of pair n gets 2n−1 and the L texture gets 2n. Pair 1 therefore gives 1 for
                // ENMY1R and 2 for ENMY1L.
                OccludersAndEnemies[x].SetType(1);
            }
            else if (GivenTexture == ENMY1L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // L of pair 1: 2×1 = 2.
                OccludersAndEnemies[x].SetType(2);
            }
            else if (GivenTexture == ENMY2R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // R of pair 2: 2×2−1 = 3.
                OccludersAndEnemies[x].SetType(3);
            }
            else if (GivenTexture == ENMY2L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // L of pair 2: 2×2 = 4, so each direction of the same enemy still has its own
                // code.
                OccludersAndEnemies[x].SetType(4);
            }
            else if (GivenTexture == ENMY3R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 3 R: 2×3−1 = 5.
                OccludersAndEnemies[x].SetType(5);
            }
            else if (GivenTexture == ENMY3L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 3 L: 2×3 = 6.
                OccludersAndEnemies[x].SetType(6);
            }
            else if (GivenTexture == ENMY4R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 4 R: 2×4−1 = 7.
                OccludersAndEnemies[x].SetType(7);
            }
            else if (GivenTexture == ENMY4L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 4 L: 2×4 = 8.
                OccludersAndEnemies[x].SetType(8);
            }
            else if (GivenTexture == ENMY5R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 5 R: 2×5−1 = 9.
                OccludersAndEnemies[x].SetType(9);
            }
            else if (GivenTexture == ENMY5L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 5 L: 2×5 = 10.
                OccludersAndEnemies[x].SetType(10);
            }
            else if (GivenTexture == ENMY6R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 6 R: 2×6−1 = 11.
                OccludersAndEnemies[x].SetType(11);
            }
            else if (GivenTexture == ENMY6L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 6 L: 2×6 = 12.
                OccludersAndEnemies[x].SetType(12);
            }
            else if (GivenTexture == ENMY7R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 7 R: 2×7−1 = 13.
                OccludersAndEnemies[x].SetType(13);
            }
            else if (GivenTexture == ENMY7L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 7 L: 2×7 = 14.
                OccludersAndEnemies[x].SetType(14);
            }
            else if (GivenTexture == ENMY8R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 8 R: 2×8−1 = 15.
                OccludersAndEnemies[x].SetType(15);
            }
            else if (GivenTexture == ENMY8L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 8 L: 2×8 = 16.
                OccludersAndEnemies[x].SetType(16);
            }
            else if (GivenTexture == ENMY9R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 9 R: 2×9−1 = 17.
                OccludersAndEnemies[x].SetType(17);
            }
            else if (GivenTexture == ENMY9L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 9 L: 2×9 = 18.
                OccludersAndEnemies[x].SetType(18);
            }
            else if (GivenTexture == ENMY10R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 10 R: 2×10−1 = 19.
                OccludersAndEnemies[x].SetType(19);
            }
            else if (GivenTexture == ENMY10L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 10 L: 2×10 = 20.
                OccludersAndEnemies[x].SetType(20);
            }
            else if (GivenTexture == ENMY11R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 11 R: 2×11−1 = 21.
                OccludersAndEnemies[x].SetType(21);
            }
            else if (GivenTexture == ENMY11L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 11 L: 2×11 = 22.
                OccludersAndEnemies[x].SetType(22);
            }
            else if (GivenTexture == ENMY12R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 12 R: 2×12−1 = 23.
                OccludersAndEnemies[x].SetType(23);
            }
            else if (GivenTexture == ENMY12L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 12 L: 2×12 = 24.
                OccludersAndEnemies[x].SetType(24);
            }
            else if (GivenTexture == ENMY13R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 13 R: 2×13−1 = 25.
                OccludersAndEnemies[x].SetType(25);
            }
            else if (GivenTexture == ENMY13L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();

                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 13 L: 2×13 = 26.
                OccludersAndEnemies[x].SetType(26);
            }
            else if (GivenTexture == ENMY14R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 14 R: 2×14−1 = 27.
                OccludersAndEnemies[x].SetType(27);
            }
            else if (GivenTexture == ENMY14L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 14 L: 2×14 = 28.
                OccludersAndEnemies[x].SetType(28);
            }
            else if (GivenTexture == ENMY15R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 15 R: 2×15−1 = 29.
                OccludersAndEnemies[x].SetType(29);
            }
            else if (GivenTexture == ENMY15L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 15 L: 2×15 = 30.
                OccludersAndEnemies[x].SetType(30);
            }
            else if (GivenTexture == ENMY16R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 16 R: 2×16−1 = 31.
                OccludersAndEnemies[x].SetType(31);
            }
            else if (GivenTexture == ENMY16L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 16 L: 2×16 = 32.
                OccludersAndEnemies[x].SetType(32);
            }
            else if (GivenTexture == ENMY17BIG)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();

                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 17 has no R/L split. Its two slots are filled by size instead: the BIG
                // texture takes the odd slot 2×17−1 = 33.
                OccludersAndEnemies[x].SetType(33);
            }
            else if (GivenTexture == ENMY17)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // The plain ENMY17 texture takes the even slot, 2×17 = 34.
                OccludersAndEnemies[x].SetType(34);
            }
            else if (GivenTexture == FROZEN17)
            {
                // FROZEN17 goes through the same steps as ENMY17 and gets the same code, 34. The
                // two textures cannot be told apart by type once this call returns.
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(34);
            }
            else if (GivenTexture == FROZEN17BIG)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // FROZEN17BIG shares code 33 with ENMY17BIG, matching how FROZEN17 pairs with
                // ENMY17 just above.
                OccludersAndEnemies[x].SetType(33);
            }
            else if (GivenTexture == ENMY18R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 18 R: 2×18−1 = 35.
                OccludersAndEnemies[x].SetType(35);
            }
            else if (GivenTexture == ENMY18L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 18 L: 2×18 = 36.
                OccludersAndEnemies[x].SetType(36);
            }
            else if (GivenTexture == ENMY18R2)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // The second pair-18 textures do not follow the 2n rule. They get separate codes,
                // 88 for R and 89 for L, well above the pair numbering.
                OccludersAndEnemies[x].SetType(88);
            }
            else if (GivenTexture == ENMY18L2)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // ENMY18L2 gets 89, directly after the 88 given to ENMY18R2.
                OccludersAndEnemies[x].SetType(89);
            }

            else if (GivenTexture == ENMY19R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 19 R: 2×19−1 = 37.
                OccludersAndEnemies[x].SetType(37);
            }
            else if (GivenTexture == ENMY19L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 19 L: 2×19 = 38.
                OccludersAndEnemies[x].SetType(38);
            }
            else if (GivenTexture == ENMY20R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 20 R: 2×20−1 = 39.
                OccludersAndEnemies[x].SetType(39);
            }
            else if (GivenTexture == ENMY20L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 20 L: 2×20 = 40.
                OccludersAndEnemies[x].SetType(40);
            }
            else if (GivenTexture == ENMY20R2)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Like the pair-18 variants, the second pair-20 textures get separate codes, 90
                // for R and 91 for L, continuing right after 88 and 89.
                OccludersAndEnemies[x].SetType(90);
            }
            else if (GivenTexture == ENMY20L2)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // ENMY20L2 gets 91, one above its R counterpart.
                OccludersAndEnemies[x].SetType(91);
            }
            else if (GivenTexture == ENMY21R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 21 R: 2×21−1 = 41.
                OccludersAndEnemies[x].SetType(41);
            }
            else if (GivenTexture == ENMY21L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 21 L: 2×21 = 42.
                OccludersAndEnemies[x].SetType(42);
            }
            else if (GivenTexture == ENMY22R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 22 R: 2×22−1 = 43.
                OccludersAndEnemies[x].SetType(43);
            }
            else if (GivenTexture == ENMY22L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 22 L: 2×22 = 44. This is the last pair that uses the odd-R, even-L rule.
                OccludersAndEnemies[x].SetType(44);
            }
            else if (GivenTexture == ENMY23R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pairs 23 and 24 share codes by direction. Both R textures get 46 and both L
                // textures get 45, so here the R side holds the even number.
                OccludersAndEnemies[x].SetType(46);
            }
            else if (GivenTexture == ENMY24R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // ENMY24R reuses 46, the same code as ENMY23R one branch above.
                OccludersAndEnemies[x].SetType(46);
            }
            else if (GivenTexture == ENMY23L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // ENMY23L gets 45, one below the 46 used by the R textures of pairs 23 and 24.
                OccludersAndEnemies[x].SetType(45);
            }
            else if (GivenTexture == ENMY24L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // ENMY24L shares 45 with ENMY23L, so the four textures of pairs 23 and 24 produce
                // only two codes.
                OccludersAndEnemies[x].SetType(45);
            }
            else if (GivenTexture == ENMY25R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 25 returns to the 2n−1 rule: 2×25−1 = 49.
                OccludersAndEnemies[x].SetType(49);
            }
            else if (GivenTexture == ENMY25L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 25 L: 2×25 = 50.
                OccludersAndEnemies[x].SetType(50);
            }
            else if (GivenTexture == ENMYMINE1)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // The first two mine textures take consecutive codes, 51 and 52, just after pair
                // 25. The third mine, further down, gets 72.
                OccludersAndEnemies[x].SetType(51);
            }
            else if (GivenTexture == ENMYMINE2)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // ENMYMINE2 gets 52, one above ENMYMINE1.
                OccludersAndEnemies[x].SetType(52);
            }

            else if (GivenTexture == Block_B)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Block_B and Block_C each get their own code, 54 and 55. Block_D, and every plain
                // block texture after it, falls into the shared code 56.
                OccludersAndEnemies[x].SetType(54);
            }
            else if (GivenTexture == Block_C)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Block_C gets 55, the last block code before the shared 56.
                OccludersAndEnemies[x].SetType(55);
            }
            else if (GivenTexture == Block_D)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Code 56 starts here. Forty-nine textures in this chain all map to it: Block_D
                // through Block_H, the two solids, CanonLinks, BlackBlock, and the Frozen, Ground,
                // Dark, Violet and Block_D_Corner families.
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Block_E)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Block_E through Block_H go through the same steps as Block_D, so they are
                // interchangeable once SetType(56) has run.
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Block_F)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Block_G)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Block_H)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == SolidLeft)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // SolidLeft and SolidRight both get 56; no code here records which side they face.
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == SolidRight)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == CanonLinks)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // CanonLinks is grouped with the solid blocks under 56, not with the laser cannon
                // textures further down, which have their own codes.
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == BlackBlock)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Frozen_Block)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Frozen_Block and the eight Frozen_A1 through Frozen_D2 textures all become 56.
                // Their corner pieces get 56 as well, but also set an extra flag.
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Frozen_A1)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Frozen_A2)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Frozen_B1)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Frozen_B2)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Frozen_C1)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Frozen_C2)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Frozen_D1)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Frozen_D2)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Frozen_Corner_A)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                // Every corner texture, whether Frozen, Ground, Dark, Violet or Block_D, sets
                // IsASpecOccluder; no other branch touches this flag. The method only ever sets it
                // and never clears it, so other branches keep whatever value the entry already
                // had.
                OccludersAndEnemies[x].IsASpecOccluder = true;
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // The corner's type code is still the shared 56, so IsASpecOccluder is the only
                // thing this method leaves to distinguish a corner from a plain block.
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Frozen_Corner_B)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                // Frozen_Corner_B sets the same flag and code as Frozen_Corner_A; the four corner
                // letters are not told apart here.
                OccludersAndEnemies[x].IsASpecOccluder = true;
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Frozen_Corner_C)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                // Frozen_Corner_C follows the same corner pattern: flag first, then the enemy
                // flags and code 56.
                OccludersAndEnemies[x].IsASpecOccluder = true;
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Frozen_Corner_D)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                // Frozen_Corner_D is the last frozen corner. Like the other three, it raises
                // IsASpecOccluder before the shared steps.
                OccludersAndEnemies[x].IsASpecOccluder = true;
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Ground_Block)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // The Ground family repeats the Frozen layout: one block, eight edge pieces A1 to
                // D2, then four corners, all with code 56.
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Ground_A1)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Ground_A2)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Ground_B1)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Ground_B2)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Ground_C1)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Ground_C2)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Ground_D1)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Ground_D2)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Ground_Corner_A)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                // The Ground corners mark IsASpecOccluder just like the Frozen corners above them.
                OccludersAndEnemies[x].IsASpecOccluder = true;
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Ground_Corner_B)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsASpecOccluder = true;
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Ground_Corner_C)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsASpecOccluder = true;
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Ground_Corner_D)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsASpecOccluder = true;
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Dark_Block)
            {
                // Dark_Block has no A1 to D2 edge pieces here; only the block itself and its four
                // corners are recognised.
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Dark_Corner_A)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                // Dark corners take the same IsASpecOccluder-plus-56 treatment as the other corner
                // families.
                OccludersAndEnemies[x].IsASpecOccluder = true;
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Dark_Corner_B)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsASpecOccluder = true;
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Dark_Corner_C)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsASpecOccluder = true;
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Dark_Corner_D)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsASpecOccluder = true;
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Violet_Block)
            {
                // Violet_Block follows the same shape as Dark_Block, a single block texture with
                // code 56 and no edge pieces.
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Violet_Corner_A)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                // Violet corners raise IsASpecOccluder as well.
                OccludersAndEnemies[x].IsASpecOccluder = true;
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Violet_Corner_B)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsASpecOccluder = true;
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Violet_Corner_C)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsASpecOccluder = true;
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Violet_Corner_D)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsASpecOccluder = true;
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Block_D_Corner_A)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                // The Block_D corners are the last group using code 56, and they also set
                // IsASpecOccluder. Their plain Block_D counterpart, near the top of the 56 range,
                // does not.
                OccludersAndEnemies[x].IsASpecOccluder = true;
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Block_D_Corner_B)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsASpecOccluder = true;
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Block_D_Corner_C)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsASpecOccluder = true;
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Block_D_Corner_D)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsASpecOccluder = true;
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(56);
            }
            else if (GivenTexture == Frozen_Destructible_D)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // The three destructible textures, frozen or not, all get 57, one above the
                // solid-block code. The frozen variant is not kept apart by type.
                OccludersAndEnemies[x].SetType(57);
            }
            else if (GivenTexture == Destructible_D)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Destructible_D shares 57 with its frozen counterpart above.
                OccludersAndEnemies[x].SetType(57);
            }
            else if (GivenTexture == Destructible_H)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Destructible_H also gets 57, so its difference from Destructible_D is not
                // visible in the type code.
                OccludersAndEnemies[x].SetType(57);
            }
            else if (GivenTexture == ENMY19R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(58);
            }
            else if (GivenTexture == ENMY19L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(59);
            }
            else if (GivenTexture == Block_I)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Block_I and Block_J get their own codes, 60 and 61, instead of the shared 56
                // used by Block_D through Block_H.
                OccludersAndEnemies[x].SetType(60);
            }
            else if (GivenTexture == Block_J)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Block_J gets 61, one above Block_I.
                OccludersAndEnemies[x].SetType(61);
            }
            else if (GivenTexture == Lazer01)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // The two laser textures take 62 and 63, and the two laser cannon textures take 64
                // and 65, so each of the four has its own code.
                OccludersAndEnemies[x].SetType(62);
            }
            else if (GivenTexture == Lazer02)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Lazer02 gets 63.
                OccludersAndEnemies[x].SetType(63);
            }
            else if (GivenTexture == LazerCanon01)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // LazerCanon01 gets 64, directly after the lasers.
                OccludersAndEnemies[x].SetType(64);
            }
            else if (GivenTexture == LazerCanon02)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // LazerCanon02 gets 65.
                OccludersAndEnemies[x].SetType(65);
            }
            else if (GivenTexture == ASTEROID1)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // ASTEROID1 through ASTEROID6 all collapse into code 66. Which of the six textures
                // was used only shows in the texture, not in the type.
                OccludersAndEnemies[x].SetType(66);
            }
            else if (GivenTexture == ASTEROID2)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Same code as ASTEROID1; the following branches repeat this for ASTEROID3 to
                // ASTEROID6.
                OccludersAndEnemies[x].SetType(66);
            }
            else if (GivenTexture == ASTEROID3)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(66);
            }
            else if (GivenTexture == ASTEROID4)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(66);
            }
            else if (GivenTexture == ASTEROID5)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                OccludersAndEnemies[x].SetType(66);
            }
            else if (GivenTexture == ASTEROID6)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // ASTEROID6 is the last of the six that share 66. ASTEROID7, further down, gets
                // its own code of 71.
                OccludersAndEnemies[x].SetType(66);
            }
            else if (GivenTexture == ENMY26R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 26 gets the consecutive codes 67 and 68, R first, but 2n−1 would give 51
                // here, so the early pair formula no longer applies.
                OccludersAndEnemies[x].SetType(67);
            }
            else if (GivenTexture == ENMY26L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // ENMY26L gets 68.
                OccludersAndEnemies[x].SetType(68);
            }
            else if (GivenTexture == ENMY27R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 27 continues the run with 69 for R and 70 for L.
                OccludersAndEnemies[x].SetType(69);
            }
            else if (GivenTexture == ENMY27L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // ENMY27L gets 70.
                OccludersAndEnemies[x].SetType(70);
            }
            else if (GivenTexture == ASTEROID7)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // ASTEROID7 is kept apart from the other asteroids with its own code, 71, placed
                // between pair 27 and the third mine.
                OccludersAndEnemies[x].SetType(71);
            }
            else if (GivenTexture == ENMYMINE3)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // The third mine texture gets 72, not a number next to the 51 and 52 of the first
                // two mines.
                OccludersAndEnemies[x].SetType(72);
            }
            else if (GivenTexture == ENMY29R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 29 gets 73 and 74. Pair 28 is handled further down with codes 187 and 188.
                OccludersAndEnemies[x].SetType(73);
            }
            else if (GivenTexture == ENMY29L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // ENMY29L gets 74.
                OccludersAndEnemies[x].SetType(74);
            }
            else if (GivenTexture == ENMY30R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 30 gets 75 for R and 76 for L.
                OccludersAndEnemies[x].SetType(75);
            }
            else if (GivenTexture == ENMY30L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // ENMY30L gets 76.
                OccludersAndEnemies[x].SetType(76);
            }
            else if (GivenTexture == ENMY31R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 31 gets 77 for R and 78 for L.
                OccludersAndEnemies[x].SetType(77);
            }
            else if (GivenTexture == ENMY31L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // ENMY31L gets 78.
                OccludersAndEnemies[x].SetType(78);
            }
            else if (GivenTexture == ENMY32R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 32 gets 79 for R and 80 for L.
                OccludersAndEnemies[x].SetType(79);
            }
            else if (GivenTexture == ENMY32L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // ENMY32L gets 80.
                OccludersAndEnemies[x].SetType(80);
            }
            else if (GivenTexture == FROZEN5R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // FROZEN5R and FROZEN5L get their own codes, 81 and 82, unlike the frozen 17
                // textures, which reuse the codes of their ENMY17 counterparts.
                OccludersAndEnemies[x].SetType(81);
            }
            else if (GivenTexture == FROZEN5L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // FROZEN5L gets 82.
                OccludersAndEnemies[x].SetType(82);
            }
            else if (GivenTexture == FROZEN6R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // FROZEN6R and FROZEN6L get 83 and 84, following straight after the FROZEN5 codes.
                OccludersAndEnemies[x].SetType(83);
            }
            else if (GivenTexture == FROZEN6L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // FROZEN6L gets 84.
                OccludersAndEnemies[x].SetType(84);
            }
            else if (GivenTexture == ENMY33R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 33 gets 85 for R and 86 for L.
                OccludersAndEnemies[x].SetType(85);
            }
            else if (GivenTexture == ENMY33L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // ENMY33L gets 86.
                OccludersAndEnemies[x].SetType(86);
            }
            else if (GivenTexture == ENMY34L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // ENMY34L is the only pair-34 texture this chain recognises, and it gets 87.
                OccludersAndEnemies[x].SetType(87);
            }
            else if (GivenTexture == ENMY35R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 35 jumps to 92 and 93, skipping 88 to 91, which were already given to the
                // second pair-18 and pair-20 textures.
                OccludersAndEnemies[x].SetType(92);
            }
            else if (GivenTexture == ENMY35L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // ENMY35L gets 93.
                OccludersAndEnemies[x].SetType(93);
            }

            else if (GivenTexture == RBD)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // RBD and RBG take codes 160 and 161, a block apart from the enemy codes below
                // 100.
                OccludersAndEnemies[x].SetType(160);
            }

            else if (GivenTexture == RBG)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // RBG gets 161, one above RBD.
                OccludersAndEnemies[x].SetType(161);
            }

            else if (GivenTexture == ENMY28R)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Pair 28 is placed much higher than its neighbours, with 187 for R and 188 for L.
                OccludersAndEnemies[x].SetType(187);
            }
            else if (GivenTexture == ENMY28L)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // ENMY28L gets 188.
                OccludersAndEnemies[x].SetType(188);
            }

            // ROUAGES
            else if (GivenTexture == ROUAGE32A) // 32
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // Rouage codes run from 201 to 210 in A/B pairs, with the A texture taking the odd
                // number and B the next even one: 32A is 201 and 32B is 202.
                OccludersAndEnemies[x].SetType(201);
            }
            else if (GivenTexture == ROUAGE32B)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // ROUAGE32B gets 202, the even partner of 201.
                OccludersAndEnemies[x].SetType(202);
            }
            else if (GivenTexture == ROUAGE64A)// 64
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // The 64 pair continues the sequence: 64A is 203 and 64B is 204.
                OccludersAndEnemies[x].SetType(203);
            }
            else if (GivenTexture == ROUAGE64B)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // ROUAGE64B gets 204.
                OccludersAndEnemies[x].SetType(204);
            }
            else if (GivenTexture == ROUAGE128A)// 128
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // The 128 pair gets 205 for A and 206 for B.
                OccludersAndEnemies[x].SetType(205);
            }
            else if (GivenTexture == ROUAGE128B)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // ROUAGE128B gets 206.
                OccludersAndEnemies[x].SetType(206);
            }
            else if (GivenTexture == ROUAGE256A)// 256
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // The 256 pair gets 207 for A and 208 for B.
                OccludersAndEnemies[x].SetType(207);
            }
            else if (GivenTexture == ROUAGE256B)
            {
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // ROUAGE256B gets 208, the last of the sized rouages.
                OccludersAndEnemies[x].SetType(208);
            }
            else if (GivenTexture == ROUAGEBIGA)// ROUAGE BIG
            {
                // The two big rouage branches are the only ones that change position, and they
                // overwrite whatever Y the entry had. The assignment comes before ChoseEnemyColor,
                // so that call and the later steps see Y as -512.
                OccludersAndEnemies[x].Y = -512;//<--Initial Y
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // ROUAGEBIGA gets 209, continuing the A-odd numbering after 208.
                OccludersAndEnemies[x].SetType(209);
            }
            else if (GivenTexture == ROUAGEBIGB)
            {
                // ROUAGEBIGB gets the same fixed starting Y of -512 as ROUAGEBIGA.
                OccludersAndEnemies[x].Y = -512;//<--Initial Y
                OccludersAndEnemies[x].ChoseEnemyColor();
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // ROUAGEBIGB gets 210, the last rouage code.
                OccludersAndEnemies[x].SetType(210);
            }

            else if (GivenTexture == BluePuzzle)
            {
                // The puzzle branches are the only ones that skip ChoseEnemyColor and replace the
                // entry's own texture. After this, each of the four puzzle entries holds
                // EmptyPuzzle, and only the type code 301 to 304 records which puzzle texture was
                // given.
                OccludersAndEnemies[x].texture = EmptyPuzzle;
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // BluePuzzle maps to 301, the first puzzle code.
                OccludersAndEnemies[x].SetType(301);
            }
            else if (GivenTexture == RedPuzzle)
            {
                OccludersAndEnemies[x].texture = EmptyPuzzle;
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // RedPuzzle maps to 302. Its texture has already been swapped to EmptyPuzzle, just
                // like the blue one.
                OccludersAndEnemies[x].SetType(302);
            }
            else if (GivenTexture == GreenPuzzle)
            {
                OccludersAndEnemies[x].texture = EmptyPuzzle;
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // GreenPuzzle maps to 303.
                OccludersAndEnemies[x].SetType(303);
            }
            else if (GivenTexture == YellowPuzzle)
            {
                // YellowPuzzle is the last test in the chain. If GivenTexture matches none of the
                // branches, the method returns without touching OccludersAndEnemies, so the entry
                // keeps its previous flags, texture and type.
                OccludersAndEnemies[x].texture = EmptyPuzzle;
                OccludersAndEnemies[x].IsTile = false;
                OccludersAndEnemies[x].IsEnemy = true;
                // YellowPuzzle gets 304, the highest code this method assigns.
                OccludersAndEnemies[x].SetType(304);
            }


        }
    }
}

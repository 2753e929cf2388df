/*
 * Holds one menu entry's text and its selected and unselected colours.
 */
using Microsoft.Xna.Framework;

namespace Overdriven
{
    public class MenuLines
    {
        public string Str = "";
        public Color Selected;
        public Color Unselected;
    }
}

/*
 * Fixed menu constants: MaxGouttes, a 1280×720 screen size and a default end-text Y.
 */
namespace Overdriven
{
    public partial class MenuManager
    {
        private static int MaxGouttes = 200;
        private static int GameWidth = 1280;
        private static int GameHeight = 720;

        public static int DefaultEndTextsY = 740;
    }
}

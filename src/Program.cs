namespace Overdriven
{
#if WINDOWS || XBOX
    public static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            using (Overdriven game = new Overdriven())
            {
                game.Run();
            }
        }
    }
#endif
}

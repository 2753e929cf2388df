// Stand-in for Microsoft.Xna.Framework.GamerServices (XNA's Xbox LIVE sign-in and store), which
// MonoGame does not have. Nobody is ever signed in and the game is never bought: IsTrialMode is
// true, and only a test's own call to SimulateTrialMode may change that. ShowMarketplace opens
// nothing and buys nothing.

namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game) { }
    }

    public static class Guide
    {
        static bool isTrialMode = true;

        public static bool IsTrialMode { get { return isTrialMode; } }

        public static bool IsVisible { get { return false; } }

        public static void ShowMarketplace(PlayerIndex player) { }

        // For tests only: no start option, setting or file calls it.
        public static void SimulateTrialMode(bool trial) { isTrialMode = trial; }
    }

    public class SignedInGamer
    {
        public string Gamertag { get; set; }
    }

    public class SignedInGamerCollection
    {
        public SignedInGamer this[PlayerIndex index] { get { return null; } }
    }

    public abstract class Gamer
    {
        public static SignedInGamerCollection SignedInGamers { get; } = new SignedInGamerCollection();
    }
}

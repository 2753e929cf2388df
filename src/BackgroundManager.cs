using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven
{
    /// <summary>
    /// Owns the five scrolling background layers and fans shared state (scroll direction, offsets,
    /// scrolling) out to all of them.
    /// </summary>
    class BackgroundManager
    {
        public Background StarsBackground;
        public Background SpaceBackground;
        public Background FrozenBackground;
        public Background RedBackground;
        public Background AlienStation;
        public bool SideScroll;
        public BackgroundManager(Game game)
        {
            ContentManager content = game.Content;
            StarsBackground = new Background(content, "Textures\\Backgrounds\\Stars");
            SpaceBackground = new Background(content, "Textures\\Backgrounds\\Space");
            FrozenBackground = new Background(content, "Textures\\Backgrounds\\Frozen");
            RedBackground = new Background(content, "Textures\\Backgrounds\\Red");
            AlienStation = new Background(content, "Textures\\Backgrounds\\AlienStation");
        }

        /// <summary>
        /// Clears both the flag and the alpha, so a layer activated later fades in from zero.
        /// </summary>
        public void ResetAll()
        {
            StarsBackground.IsActive = false;
            StarsBackground.Alphapercent = 0;
            SpaceBackground.IsActive = false;
            SpaceBackground.Alphapercent = 0;
            FrozenBackground.IsActive = false;
            FrozenBackground.Alphapercent = 0;
            RedBackground.IsActive = false;
            RedBackground.Alphapercent = 0;
            AlienStation.IsActive = false;
            AlienStation.Alphapercent = 0;
        }

        /// <summary>
        /// Far layers scroll slower for depth: space at half a timer unit per update, the stars at
        /// one, the ground layers at two.
        /// </summary>
        public void UpdateScrolling(int EnemyTimerUnit)
        {
            SpaceBackground.BackgroundPosition -= EnemyTimerUnit / 2;
            StarsBackground.BackgroundPosition -= EnemyTimerUnit;
            FrozenBackground.BackgroundPosition -= EnemyTimerUnit * 2;
            RedBackground.BackgroundPosition -= EnemyTimerUnit * 2;
            AlienStation.BackgroundPosition -= EnemyTimerUnit * 2;
        }

        /// <summary>
        /// Pushes the shared SideScroll flag down before each layer fades, since each layer wraps
        /// its scroll position by width or height depending on that flag.
        /// </summary>
        public void Update()
        {
            StarsBackground.SideScroll = SideScroll;
            SpaceBackground.SideScroll = SideScroll;
            FrozenBackground.SideScroll = SideScroll;
            RedBackground.SideScroll = SideScroll;
            AlienStation.SideScroll = SideScroll;
            StarsBackground.Update();
            SpaceBackground.Update();
            FrozenBackground.Update();
            RedBackground.Update();
            AlienStation.Update();
        }

        public void MoveBackgroundsX(int X)
        {
            StarsBackground.X += X;
            SpaceBackground.X += X;
            FrozenBackground.X += X;
            RedBackground.X += X;
            AlienStation.X += X;
        }
        public void MoveBackgroundsY(int Y)
        {
            StarsBackground.Y += Y;
            SpaceBackground.Y += Y;
            FrozenBackground.Y += Y;
            RedBackground.Y += Y;
            AlienStation.Y += Y;
        }

        /// <summary>
        /// Called with no batch open. Space and stars are added on top of the shining stars and
        /// the Earth drawn before them; the other layers cover them.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);
            if (SpaceBackground.IsActive)
            {
                SpaceBackground.Draw(spriteBatch);
            }
            if (StarsBackground.IsActive)
            {
                StarsBackground.Draw(spriteBatch);
            }
            spriteBatch.End();

            spriteBatch.Begin();
            if (FrozenBackground.IsActive)
            {
                FrozenBackground.Draw(spriteBatch);
            }
            if (RedBackground.IsActive)
            {
                RedBackground.Draw(spriteBatch);
            }
            if (AlienStation.IsActive)
            {
                AlienStation.Draw(spriteBatch);
            }
            spriteBatch.End();
        }
    }
}

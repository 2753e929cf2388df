/*
 * Holds the game's current state name and screen settings, and pushes them to the XNA graphics
 * device manager. Each method sets the preferred back buffer or the full-screen flag and then
 * calls ApplyChanges, which is what makes the device take the new values.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Overdriven
{
    public class GameState
    {
        public string State = "Intro";
        public bool IsFullScreen = true;
        // Prefered resolution for this moment
        public int Width;
        public int Height;

        /// <summary>
        /// Takes the resolution stored in the saves object, keeps a copy in Width and Height, and
        /// applies it together with the current full-screen flag.
        /// </summary>
        public void SetScreen(GraphicsDeviceManager graphics, SavesAndAchievements savesAndAchievements)
        {
            graphics.IsFullScreen = IsFullScreen;
            Width = savesAndAchievements.GameWidth;
            Height = savesAndAchievements.GameHeight;
            graphics.PreferredBackBufferWidth = Width;
            graphics.PreferredBackBufferHeight = Height;
            graphics.ApplyChanges();
        }

        public void ChangeScreen(GraphicsDeviceManager graphics)
        {
            if (IsFullScreen == true) { IsFullScreen = false; }
            else { IsFullScreen = true; }
            graphics.IsFullScreen = IsFullScreen;
            graphics.ApplyChanges();
        }

        public void SizeScreenToDefault(GraphicsDeviceManager graphics)
        {
            // Sizes the back buffer to the monitor's current display mode without writing Width or
            // Height.
            graphics.PreferredBackBufferWidth = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width;
            graphics.PreferredBackBufferHeight = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height;
            graphics.ApplyChanges();
        }

        public void SizeScreenResolution(GraphicsDeviceManager graphics, int iWidth, int iHeight)
        {
            Width = iWidth;
            Height = iHeight;
            graphics.PreferredBackBufferWidth = iWidth;
            graphics.PreferredBackBufferHeight = iHeight;
            graphics.ApplyChanges();
        }
    }
}

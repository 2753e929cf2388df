/*
 * Menu-screen helpers for the menu manager. They spawn twinkling stars over the star or space
 * backgrounds, draw the highlight bar behind the selected menu entry, cycle the mini world preview
 * in the arcade menu and demo video, and let players join with a key or button. The draw methods
 * use Choice as the selected entry and MenuBarAlpha as the bar opacity. SwitchMiniWorld advances
 * only once WorldMiniAlpha is at or below zero, so calls made while that alpha is positive leave
 * the world unchanged.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Overdriven {
    public partial class MenuManager {
        public void ShineStars() {
            if (backgroundManager.StarsBackground.IsActive || backgroundManager.SpaceBackground.IsActive) {
                // Random.Next excludes its upper bound, so X falls in -256..1535 and Y in 0..719.
                // Each of the two searches takes the first inactive star slot and does nothing if
                // all MaxGouttes slots are active.
                int X = rndGen.Next(-256, 1536);
                int Y = rndGen.Next(0, 720);
                for (int k = 0; k < MaxGouttes; k++) {
                    if (!ShiningStars[k].IsActive) {
                        ShiningStars[k].Activate(X, Y);
                        break;
                    }
                }

                int X_ = rndGen.Next(-256, 1536);
                int Y_ = rndGen.Next(0, 720);
                for (int k_ = 0; k_ < MaxGouttes; k_++) {
                    if (!ShiningStars[k_].IsActive) {
                        ShiningStars[k_].Activate(X_, Y_);
                        break;
                    }
                }
            }
        }

        public void MenuBarDraw(SpriteBatch spriteBatch) {
            // A Choice of 8 or less indexes vCenterMenuText directly. Above 8 it is shifted down
            // by 8, so Choice 9 reuses position 1 and Choice 10 reuses position 2.
            if (Choice <= 8)
                spriteBatch.Draw(t2dMenuBar, vCenterMenuText[Choice], new Rectangle(0, 0, t2dMenuBar.Width, t2dMenuBar.Height),
                new Color(255, 255, 255, MenuBarAlpha), MathHelper.ToRadians(0), new Vector2(t2dMenuBar.Width / 2, t2dMenuBar.Height / 2)
                , 1.0f, SpriteEffects.None, 0);

            if (Choice > 8)
                spriteBatch.Draw(t2dMenuBar, vCenterMenuText[Choice - 8], new Rectangle(0, 0, t2dMenuBar.Width, t2dMenuBar.Height),
                new Color(255, 255, 255, MenuBarAlpha), MathHelper.ToRadians(0), new Vector2(t2dMenuBar.Width / 2, t2dMenuBar.Height / 2)
                , 1.0f, SpriteEffects.None, 0);
        }

        /// <summary>
        /// This overload draws the same bar, placed on vArcadeMenuText positions with the same
        /// shift by 8.
        /// </summary>
        public void MenuBarDraw(SpriteBatch spriteBatch, int X) {
            if (Choice <= 8)
                spriteBatch.Draw(t2dMenuBar, vArcadeMenuText[Choice], new Rectangle(0, 0, t2dMenuBar.Width, t2dMenuBar.Height),
                new Color(255, 255, 255, MenuBarAlpha), MathHelper.ToRadians(0), new Vector2(t2dMenuBar.Width / 2, t2dMenuBar.Height / 2)
                , 1.0f, SpriteEffects.None, 0);

            if (Choice > 8)
                spriteBatch.Draw(t2dMenuBar, vArcadeMenuText[Choice - 8], new Rectangle(0, 0, t2dMenuBar.Width, t2dMenuBar.Height),
                new Color(255, 255, 255, MenuBarAlpha), MathHelper.ToRadians(0), new Vector2(t2dMenuBar.Width / 2, t2dMenuBar.Height / 2)
                , 1.0f, SpriteEffects.None, 0);
        }

        public void MenuBarDrawResolution(SpriteBatch spriteBatch, int X) {
            // Here Choice indexes vLeftMenuText with no shift, so it has to stay within that
            // array's bounds.
            spriteBatch.Draw(t2dMenuBar, vLeftMenuText[Choice], new Rectangle(0, 0, t2dMenuBar.Width, t2dMenuBar.Height),
                new Color(255, 255, 255, MenuBarAlpha), MathHelper.ToRadians(0), new Vector2(t2dMenuBar.Width / 2, t2dMenuBar.Height / 2)
                , 1.0f, SpriteEffects.None, 0);
        }

        public void SwitchMiniWorld(GameState gameState, SoundManager soundManager) {
            // The arcade menu cycles 1, 2, 3 and back to 1. Any other value also restarts at 1.
            if (gameState.State == "Arcade Game Menu") {
                if (WorldMiniAlpha <= 0) {
                    if (MiniWorld == 1)
                        MiniWorld = 2;
                    else if (MiniWorld == 2)
                        MiniWorld = 3;
                    else {
                        MiniWorld = 1;
                    }
                }
            }
            else if (gameState.State == "DemoVideo") {
                // The demo cycles 1 through 10. Stepping past 10, or starting from any value
                // outside 1..9, resets to 1 and leaves the demo for the main title with thunder
                // and the storm sound.
                if (WorldMiniAlpha <= 0) {
                    if (MiniWorld == 1)
                        MiniWorld = 2;
                    else if (MiniWorld == 2)
                        MiniWorld = 3;
                    else if (MiniWorld == 3)
                        MiniWorld = 4;
                    else if (MiniWorld == 4)
                        MiniWorld = 5;
                    else if (MiniWorld == 5)
                        MiniWorld = 6;
                    else if (MiniWorld == 6)
                        MiniWorld = 7;
                    else if (MiniWorld == 7)
                        MiniWorld = 8;
                    else if (MiniWorld == 8)
                        MiniWorld = 9;
                    else if (MiniWorld == 9)
                        MiniWorld = 10;
                    else {
                        MiniWorld = 1;

                        //           Main menu             //
                        gameState.State = "Main Title";
                        Thunder.Activate();
                        soundManager.PlaySound(soundManager.StormSound);
                        // BlackHole is stopped before being passed to playSoundEffectInstance, so
                        // an instance that is already playing is halted first.
                        soundManager.BlackHole.Stop();
                        soundManager.playSoundEffectInstance(soundManager.BlackHole);
                        //          Main menu              //
                    }
                }
            }
        }

        public void ActivatePlayer(GameManager gameManager) {
            // Slots 1 to 4 are checked and slot 0 is skipped. A keyboard player joins on Space,
            // and any player joins on the A button of gamepadstate at the same index. Nothing here
            // sets IsActive back to false.
            for (int P = 1; P < 5; P++) {
                if (gameManager.player[P].IsKeyboard && keystate.IsKeyDown(Keys.Space))
                    gameManager.player[P].IsActive = true;

                if (gamepadstate[P].Buttons.A == ButtonState.Pressed)
                    gameManager.player[P].IsActive = true;
            }
        }
    }
}

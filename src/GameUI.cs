/*
 * Draws the in-game HUD each frame from state it reads off a GameManager. Slots 1 to 4 each get a
 * fixed column across the top of the screen with health and anger bars, a super-bomb prompt,
 * lives, a status word, a hit counter and join or death notices. Player 0 instead gets bars and a
 * label that follow its own position. Drawing runs in two SpriteBatch passes: first cooldown
 * numbers and bars, then text. All fonts and textures are loaded once in the constructor, and
 * every blink is timed from the millisecond part of the total game time.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
namespace Overdriven
{
    class GameUI
    {
        /// <summary>
        /// LifeMeter is the frame drawn over the bars, and its half size is also the origin for all
        /// three bars, so bar and frame share one pivot.
        /// </summary>
        Texture2D LifeMeter;
        Texture2D HealthBar;
        Texture2D AngerBar;
        Texture2D BossLifeBar;
        Texture2D B_Button;
        Texture2D t2dComputerKey;


        /// <summary>
        /// spriteFontMenu and spriteFontMenuMid are only ever passed to MeasureString; the text
        /// they measure is drawn with spriteFontScore.
        /// </summary>
        SpriteFont spriteFont;
        SpriteFont spriteFontMenu;
        SpriteFont spriteFontMenuMid;
        SpriteFont spriteFontScore;

        /// <summary>
        /// Loads every font and texture once through the game's ContentManager; Draw uses all of
        /// them, so the UI has to be built before its first Draw.
        /// </summary>
        public GameUI(Game game)
        {
            ContentManager Content = game.Content;
            spriteFont = Content.Load<SpriteFont>(@"Fonts\Little");
            spriteFontMenu = Content.Load<SpriteFont>(@"Fonts\Medium");
            spriteFontMenuMid = Content.Load<SpriteFont>(@"Fonts\MediumMinus");
            spriteFontScore = Content.Load<SpriteFont>(@"Fonts\MediumScore");

            B_Button = Content.Load<Texture2D>(@"Textures\UI\X360Buttons\B_Button");
            t2dComputerKey = Content.Load<Texture2D>(@"Textures\UI\X360Buttons\ComputerKey");
            LifeMeter = Content.Load<Texture2D>(@"Textures\UI\HealthMeter1");
            HealthBar = Content.Load<Texture2D>(@"Textures\UI\HealthBar");
            AngerBar = Content.Load<Texture2D>(@"Textures\UI\AngerBar");
            BossLifeBar = Content.Load<Texture2D>(@"Textures\UI\BossLifeBar");
        }
        /// <summary>
        /// Empty: all HUD state is read fresh inside Draw.
        /// </summary>
        public void Update()
        {
        }
        /// <summary>
        /// Indexes player slots 0 to 4 and gamepadstate slots 1 to 4, so both arrays need at least
        /// five entries.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, GameManager gameManager, GameTime gameTime)
        {
            spriteBatch.Begin();
            // Slots 1 to 4 are the column-based HUD players; slot 0 is handled separately after
            // this loop.
            for (int p = 1; p < 5; p++)
            {
                if (gameManager.player[p].IsActive && gameManager.player[p].IsDead == false)
                {
                    // Cooldown numbers are drawn under the player's sprite, at 46 pixels below it,
                    // plus a second line at 62 when both cooldowns run at once.
                    if (gameManager.player[p].IsQuintFired == true && gameManager.player[p].IsWavesFired == true)
                    {
                        // The number is the delay minus the timer divided by 1000, truncated to
                        // int, and it is centred on the player's X by subtracting half of its
                        // measured width.
                        spriteBatch.DrawString(spriteFont, ((int)(gameManager.player[p].QuintDelayTimer - gameManager.player[p].QuintTimer / 1000)).ToString(), new Vector2(gameManager.player[p].X - spriteFont.MeasureString(((int)(gameManager.player[p].QuintDelayTimer - gameManager.player[p].QuintTimer / 1000)).ToString()).X / 2, gameManager.player[p].Y + 46), gameManager.player[p].Tint);
                        spriteBatch.DrawString(spriteFont, ((int)(gameManager.player[p].WavesDelayTimer - gameManager.player[p].WavesTimer / 1000)).ToString(), new Vector2(gameManager.player[p].X - spriteFont.MeasureString(((int)(gameManager.player[p].WavesDelayTimer - gameManager.player[p].WavesTimer / 1000)).ToString()).X / 2, gameManager.player[p].Y + 62), gameManager.player[p].Tint);
                    }
                    else if (gameManager.player[p].IsQuintFired == true)
                        spriteBatch.DrawString(spriteFont, ((int)(gameManager.player[p].QuintDelayTimer - gameManager.player[p].QuintTimer / 1000)).ToString(), new Vector2(gameManager.player[p].X - spriteFont.MeasureString(((int)(gameManager.player[p].QuintDelayTimer - gameManager.player[p].QuintTimer / 1000)).ToString()).X / 2, gameManager.player[p].Y + 46), gameManager.player[p].Tint);
                    else if (gameManager.player[p].IsWavesFired == true)
                        spriteBatch.DrawString(spriteFont, ((int)(gameManager.player[p].WavesDelayTimer - gameManager.player[p].WavesTimer / 1000)).ToString(), new Vector2(gameManager.player[p].X - spriteFont.MeasureString(((int)(gameManager.player[p].WavesDelayTimer - gameManager.player[p].WavesTimer / 1000)).ToString()).X / 2, gameManager.player[p].Y + 46), gameManager.player[p].Tint);

                    // The column centre is p * GameWidth / 5, so a 1280-wide screen puts slots 1
                    // to 4 at 256, 512, 768 and 1024. Y is two twentieths of the height plus 24,
                    // which is 96 at 720. The anger bar is cropped to AngerBar.Width * MaxLife /
                    // 100 pixels.
                    spriteBatch.Draw(AngerBar, new Vector2(p * gameManager.GameWidth / 5 + 5, gameManager.GameHeight / 20 + gameManager.GameHeight / 20 + 24), new Rectangle(0, 0, (int)(AngerBar.Width * gameManager.player[p].MaxLife / 100), AngerBar.Height), Color.White, MathHelper.ToRadians(0), new Vector2(LifeMeter.Width / 2, LifeMeter.Height / 2), 1, SpriteEffects.None, 0);
                    if (gameManager.player[p].Life <= 20)
                    {
                        // The millisecond part of the time runs 0 to 999, so % 100 < 50 is true
                        // for the first half of every 100 ms. The yellow copy blinks ten times a
                        // second while Life is 20 or less.
                        if (gameTime.TotalGameTime.Milliseconds % 100 < 50)
                        {
                            spriteBatch.Draw(AngerBar, new Vector2(p * gameManager.GameWidth / 5 + 5, gameManager.GameHeight / 20 + gameManager.GameHeight / 20 + 24), new Rectangle(0, 0, (int)(AngerBar.Width * gameManager.player[p].MaxLife / 100), AngerBar.Height), Color.Yellow, MathHelper.ToRadians(0), new Vector2(LifeMeter.Width / 2, LifeMeter.Height / 2), 1, SpriteEffects.None, 0);
                        }
                    }

                    // Drawn after the anger bar, so it covers it. Cropping works the same way: a
                    // 200-pixel texture at Life 50 shows 100 pixels.
                    spriteBatch.Draw(HealthBar, new Vector2(p * gameManager.GameWidth / 5 + 5, gameManager.GameHeight / 20 + gameManager.GameHeight / 20 + 24), new Rectangle(0, 0, (int)(HealthBar.Width * gameManager.player[p].Life / 100), HealthBar.Height), Color.White, MathHelper.ToRadians(0), new Vector2(LifeMeter.Width / 2, LifeMeter.Height / 2), 1, SpriteEffects.None, 0);
                    // Drawn last, so the frame sits on top of both bars. It is not shifted by the
                    // 5 pixels the bars are.
                    spriteBatch.Draw(LifeMeter, new Vector2(p * gameManager.GameWidth / 5, gameManager.GameHeight / 20 + gameManager.GameHeight / 20 + 24), new Rectangle(0, 0, LifeMeter.Width, LifeMeter.Height), Color.White, MathHelper.ToRadians(0), new Vector2(LifeMeter.Width / 2, LifeMeter.Height / 2), 1, SpriteEffects.None, 0);


                    if (gameManager.player[p].SuperBombs >= 1)
                    {
                        // Visible for the first 250 ms of each second.
                        if (gameTime.TotalGameTime.Milliseconds % 1000 < 250)
                        {
                            if (gameManager.player[p].IsKeyboard == true)
                            {
                                // The keyboard prompt is a key icon with a grey "W" drawn over it;
                                // gamepad players get the B button icon at the same spot instead.
                                spriteBatch.Draw(t2dComputerKey, new Vector2(p * gameManager.GameWidth / 5 + 85, gameManager.GameHeight / 20 + gameManager.GameHeight / 20 + 4), new Color(255, 255, 255, 220));
                                spriteBatch.DrawString(spriteFont, "W", new Vector2(p * gameManager.GameWidth / 5 + 85 + spriteFont.MeasureString("W").X / 2, gameManager.GameHeight / 20 + gameManager.GameHeight / 20 - 4 + spriteFont.MeasureString("W").Y / 2), new Color(90, 90, 90, 255));
                            }
                            else
                                spriteBatch.Draw(B_Button, new Vector2(p * gameManager.GameWidth / 5 + 85, gameManager.GameHeight / 20 + gameManager.GameHeight / 20 + 4), new Color(255, 255, 255, 220));
                        }
                    }

                }
            }


            // Player 0's bars float 64 pixels above its own position and use the same layering and
            // low-life flash as the column bars.
            if (gameManager.player[0].IsActive && gameManager.player[0].IsDead == false)
            {
                spriteBatch.Draw(AngerBar, new Vector2(gameManager.player[0].X, gameManager.player[0].Y - 64), new Rectangle(0, 0, (int)(AngerBar.Width * gameManager.player[0].MaxLife / 100), AngerBar.Height), Color.White, MathHelper.ToRadians(0), new Vector2(LifeMeter.Width / 2, LifeMeter.Height / 2), 1, SpriteEffects.None, 0);
                if (gameManager.player[0].Life <= 20)
                {
                    if (gameTime.TotalGameTime.Milliseconds % 100 < 50)
                    {
                        spriteBatch.Draw(AngerBar, new Vector2(gameManager.player[0].X, gameManager.player[0].Y - 64), new Rectangle(0, 0, (int)(AngerBar.Width * gameManager.player[0].MaxLife / 100), AngerBar.Height), Color.Yellow, MathHelper.ToRadians(0), new Vector2(LifeMeter.Width / 2, LifeMeter.Height / 2), 1, SpriteEffects.None, 0);
                    }
                }

                spriteBatch.Draw(HealthBar, new Vector2(gameManager.player[0].X, gameManager.player[0].Y - 64), new Rectangle(0, 0, (int)(HealthBar.Width * gameManager.player[0].Life / 100), HealthBar.Height), Color.White, MathHelper.ToRadians(0), new Vector2(LifeMeter.Width / 2, LifeMeter.Height / 2), 1, SpriteEffects.None, 0);
                spriteBatch.Draw(LifeMeter, new Vector2(gameManager.player[0].X, gameManager.player[0].Y - 64), new Rectangle(0, 0, LifeMeter.Width, LifeMeter.Height), Color.White, MathHelper.ToRadians(0), new Vector2(LifeMeter.Width / 2, LifeMeter.Height / 2), 1, SpriteEffects.None, 0);

            }
            // Ends the bar pass; the second pass draws all text on top of it.
            spriteBatch.End();

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);

            // The score is hidden in challenge mode for worlds 1, 2 and 5.
            if (!(gameManager.IsChallengeMode == true && (gameManager.World == 1 || gameManager.World == 2 || gameManager.World == 5)))
                spriteBatch.DrawString(spriteFontScore, gameManager.Score.ToString(), new Vector2(gameManager.GameWidth / 2 - (int)spriteFontMenu.MeasureString(gameManager.Score.ToString()).X / 2, gameManager.GameHeight / 20), Color.White);


            for (int p = 1; p < 5; p++)
            {
                // A slot is shown only while its gamepad is connected or its Controls value is
                // "Keyboard".
                if (gameManager.gamepadstate[p].IsConnected == true || gameManager.player[p].Controls == "Keyboard")
                {
                    if (gameManager.player[p].IsActive && gameManager.player[p].IsDead == false)
                    {
                        // Drawn at scale 0.5, so half the measured width is halved again to centre
                        // it: a 200-pixel string is drawn 100 wide and shifted left by 50. Lives
                        // are hidden in challenge world 3.
                        if (!(gameManager.IsChallengeMode == true && gameManager.World == 3))
                            spriteBatch.DrawString(spriteFontScore, "Lives : " + gameManager.player[p].Lives.ToString(), new Vector2(p * gameManager.GameWidth / 5 - (int)spriteFontScore.MeasureString("Lives : " + gameManager.player[p].Lives.ToString()).X / 2 * 0.5f, gameManager.GameHeight * 2 / 20 + 24 - LifeMeter.Height / 2), Color.Silver, 0, new Vector2(0, 0), 0.5f, SpriteEffects.None, 0);

                        // Above 60 Life the status reads SAFE MODE. At 60 or below it reads
                        // OVERDRIVEN when that flag is set and DANGER otherwise.
                        if (gameManager.player[p].Life > 60)
                            spriteBatch.DrawString(spriteFont, "SAFE MODE", new Vector2(p * gameManager.GameWidth / 5 - (int)spriteFont.MeasureString("SAFE MODE").X / 2, gameManager.GameHeight / 20 + gameManager.GameHeight / 15 + 24), gameManager.player[p].ChosenColor);
                        else
                        {
                            if (gameManager.player[p].IsOverdriven == true)
                            {
                                // Switches between the player's colour and goldenrod every 50 ms.
                                if (gameTime.TotalGameTime.Milliseconds % 100 < 50)
                                    spriteBatch.DrawString(spriteFont, "OVERDRIVEN", new Vector2(p * gameManager.GameWidth / 5 - (int)spriteFont.MeasureString("OVERDRIVEN").X / 2, gameManager.GameHeight / 20 + gameManager.GameHeight / 15 + 24), gameManager.player[p].ChosenColor);
                                else
                                    spriteBatch.DrawString(spriteFont, "OVERDRIVEN", new Vector2(p * gameManager.GameWidth / 5 - (int)spriteFont.MeasureString("OVERDRIVEN").X / 2, gameManager.GameHeight / 20 + gameManager.GameHeight / 15 + 24), Color.Goldenrod);
                            }
                            else
                            {
                                // Shows the player's colour for 250 ms of each second and orange
                                // for the rest.
                                if (gameTime.TotalGameTime.Milliseconds % 1000 < 250)
                                    spriteBatch.DrawString(spriteFont, "DANGER", new Vector2(p * gameManager.GameWidth / 5 - (int)spriteFont.MeasureString("CHARGED").X / 2, gameManager.GameHeight / 20 + gameManager.GameHeight / 15 + 24), gameManager.player[p].ChosenColor);
                                else
                                    spriteBatch.DrawString(spriteFont, "DANGER", new Vector2(p * gameManager.GameWidth / 5 - (int)spriteFont.MeasureString("CHARGED").X / 2, gameManager.GameHeight / 20 + gameManager.GameHeight / 15 + 24), Color.Orange);
                            }
                        }

                    }
                    // The hit counter is not gated on IsActive or IsDead, only on ShowHits.
                    if (gameManager.player[p].ShowHits == true)
                    {
                        // The draw scale shrinks as the count gains digits: 0.9 up to 99, 0.8 up
                        // to 999, and 0.7 above that.
                        if (gameManager.player[p].HitsCounter <= 99)
                            spriteBatch.DrawString(spriteFontScore, gameManager.player[p].HitsCounter.ToString() + " HITS", new Vector2(p * gameManager.GameWidth / 5 - (int)spriteFontMenu.MeasureString(gameManager.player[p].HitsCounter.ToString() + "HITS").X / 2, gameManager.GameHeight / 20 + gameManager.GameHeight / 10 + 24), Color.Silver, 0, new Vector2(0, 0), 0.9f, SpriteEffects.None, 0);
                        else if (gameManager.player[p].HitsCounter <= 999)
                            spriteBatch.DrawString(spriteFontScore, gameManager.player[p].HitsCounter.ToString() + " HITS", new Vector2(p * gameManager.GameWidth / 5 - (int)spriteFontMenuMid.MeasureString(gameManager.player[p].HitsCounter.ToString() + "HITS").X / 2, gameManager.GameHeight / 20 + gameManager.GameHeight / 10 + 24), Color.Silver, 0, new Vector2(0, 0), 0.8f, SpriteEffects.None, 0);
                        else if (gameManager.player[p].HitsCounter > 999)
                            spriteBatch.DrawString(spriteFontScore, gameManager.player[p].HitsCounter.ToString() + " HITS", new Vector2(p * gameManager.GameWidth / 5 - (int)spriteFont.MeasureString(gameManager.player[p].HitsCounter.ToString() + "HITS").X / 2, gameManager.GameHeight / 20 + gameManager.GameHeight / 10 + 24), Color.Silver, 0, new Vector2(0, 0), 0.7f, SpriteEffects.None, 0);
                    }

                    // An inactive, living slot shows a join prompt that matches its input type.
                    if (gameManager.player[p].IsActive == false && gameManager.player[p].IsDead == false)
                    {
                        // Since the millisecond part never reaches 1000, % 2000 < 500 is simply
                        // the first 500 ms of each second.
                        if (gameTime.TotalGameTime.Milliseconds % 2000 < 500)
                            if (gameManager.player[p].IsKeyboard == false)
                                spriteBatch.DrawString(spriteFont, "Press A", new Vector2(p * gameManager.GameWidth / 5 - (int)spriteFont.MeasureString("Press A").X / 2, 24 + gameManager.GameHeight / 20 + gameManager.GameHeight / 20 - LifeMeter.Height / 2), gameManager.player[p].ChosenColor);
                            else if (gameManager.player[p].IsKeyboard == true)
                                spriteBatch.DrawString(spriteFont, "Press Enter", new Vector2(p * gameManager.GameWidth / 5 - (int)spriteFont.MeasureString("Press Enter").X / 2, 24 + gameManager.GameHeight / 20 + gameManager.GameHeight / 20 - LifeMeter.Height / 2), gameManager.player[p].ChosenColor);
                    }


                    // Uses the same half-second blink and position as the join prompt.
                    if (gameManager.player[p].IsDead == true)
                    {
                        if (gameTime.TotalGameTime.Milliseconds % 2000 < 500)
                            spriteBatch.DrawString(spriteFont, "Dead", new Vector2(p * gameManager.GameWidth / 5 - (int)spriteFont.MeasureString("Dead").X / 2, 24 + gameManager.GameHeight / 20 + gameManager.GameHeight / 20 - LifeMeter.Height / 2), gameManager.player[p].ChosenColor);
                    }



                }
            }

            if (gameManager.player[0].IsActive && gameManager.player[0].IsDead == false)
            {
                // The label is drawn twice at the same spot: first in translucent white, then in
                // the player's tint.
                spriteBatch.DrawString(spriteFont, "Terri", new Vector2(gameManager.player[0].X - (int)spriteFont.MeasureString("Terri").X / 2, gameManager.player[0].Y - 100 - LifeMeter.Height / 2), new Color(255, 255, 255, 100));
                spriteBatch.DrawString(spriteFont, "Terri", new Vector2(gameManager.player[0].X - (int)spriteFont.MeasureString("Terri").X / 2, gameManager.player[0].Y - 100 - LifeMeter.Height / 2), gameManager.player[0].Tint);
            }
            spriteBatch.End();
        }
    }
}

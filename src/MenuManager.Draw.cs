/*
 * Renders every menu-type screen for one frame, choosing what to draw by comparing the string in
 * gameState.State against fixed state names. Everything is composed at the fixed game resolution
 * GameWidth by GameHeight inside the render target rt. The finished image is then stretched to the
 * backbuffer width and centred vertically. The method reads menu state kept in MenuManager fields,
 * such as Choice, MaxChoice, iPage, Lines, MiniWorld and the pulse value MenuBarAlpha. It also
 * writes several of them each frame: the sliding bar width AugmentBlackBars, the scroll offset
 * YEndTexts, the text in Lines and MapTitle, and the shared description strings. Each drawing
 * group opens and closes its own SpriteBatch Begin/End pair, so the caller must have no batch
 * open, and the order of the groups decides what is layered on top.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;
using EasyPak;

namespace Overdriven
{
    public partial class MenuManager
    {
        /// <summary>
        /// Draws the current menu screen for one frame. game supplies the GraphicsDevice, rt is the
        /// game-resolution target everything is composed into, and RenderTargetFX is only handed on
        /// to BackgroundEffect01. savesAndAchievements provides unlock, key, score and achievement
        /// flags. gameManager provides the player control scheme, the difficulty level, the thunder
        /// texture and the scanline overlay.
        /// </summary>
        public void DrawMenus(Game game, SpriteBatch spriteBatch, GameTime gameTime, GameState gameState, SavesAndAchievements savesAndAchievements, GameManager gameManager, RenderTarget2D rt, RenderTarget2D RenderTargetFX)
        {
        #region draw gui menus
                    // Intro, gameplay, game over, stage clear and logo states skip the whole body,
                    // so for them nothing is drawn and the render target is left as the caller set
                    // it. Every other state, including names not tested anywhere below, at least
                    // gets the background, the bars and the final present step. The comparisons
                    // are exact, case-sensitive string matches, so a state spelled differently
                    // falls through to this generic path.
                    if (gameState.State != "Intro" && gameState.State != "In Game Mode" && gameState.State != "Game Over" && gameState.State != "Stage Clear" && gameState.State != "LogoStudioBidon")
                    #region draw menus
                {

                    #region draw background
                    // The background effect is called twice with different mode numbers: here with
                    // 1, before rt is bound, and again with 2 once rt is the target. What each
                    // mode does lives in BackgroundEffect01. The order here only fixes that the
                    // first call runs against whatever target was bound on entry.
                    BackgroundEffect01.Draw(game, spriteBatch, gameTime, 1, RenderTargetFX);
                    
                    // From here on every draw lands in rt at game resolution, so all coordinates
                    // below are in GameWidth by GameHeight space regardless of the window size.
                    // The present steps copy rt to the backbuffer afterwards.
                    game.GraphicsDevice.SetRenderTarget(rt);
                    // Clearing rt each frame stops the previous frame's menu from showing through,
                    // because the layers drawn below do not all cover the full screen.
                    game.GraphicsDevice.Clear(Color.Black);
    
                    // The end-game screen skips the animated background, stars, thunder, sliding
                    // bars and decorative strokes, so only the black clear sits behind its
                    // scrolling text and artwork.
                    if (gameState.State != "End Game")
                    {
                        // The second background call runs with rt bound, so its output becomes the
                        // bottom layer of the menu image.
                        BackgroundEffect01.Draw(game, spriteBatch, gameTime, 2, RenderTargetFX);
    
                        // Additive blending makes the stars and thunder brighten what lies beneath
                        // them instead of covering it.
                        spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);
    
                        // Stars are drawn only while one of the two space-style backgrounds is
                        // active; with any other background the star array is not touched.
                        if (backgroundManager.StarsBackground.IsActive || backgroundManager.SpaceBackground.IsActive)
                        {
                            // The loop bound is MaxGouttes, so ShiningStars must hold at least
                            // that many entries. Inactive entries are skipped rather than removed.
                            for (int i = 0; i < MaxGouttes; i++)
                            {
                                if (ShiningStars[i].IsActive)
                                {
                                    ShiningStars[i].Draw(spriteBatch);
                                }
                            }
                        }

                        // Thunder is drawn with the texture held by gameManager inside the same
                        // additive batch as the stars.
                        Thunder.Draw(spriteBatch, gameManager.t2dThunder);
                        // Closing the additive batch here lets the bars below use a different
                        // blend state.
                        spriteBatch.End();
    
                        #region 16/9 or 4/3 black bars effects
                        // Fake Widescreen
                        if (gameState.State != "Main Title")
                        {
                            // AugmentBlackBars slides the bars in by 150 pixels per frame on every
                            // screen except the main title, and back out on the title. With
                            // GameWidth 1280 and a start of 0, the width goes 150, 300 ... 1200,
                            // 1350, then stops because 1350 is no longer below 1280. The value can
                            // therefore overshoot GameWidth by up to 149.
                            if (AugmentBlackBars < GameWidth)
                            { AugmentBlackBars += 150; }
                        }
                        else
                        {
                            // On the main title the width shrinks by the same 150 per frame. From
                            // 1350 it takes nine frames to reach 0, after which the bars are zero
                            // wide and invisible.
                            if (AugmentBlackBars > 0)
                            { AugmentBlackBars -= 150; }
                        }
                        #region black bars up and down
                        // Alpha blending is needed here because translucent black under additive
                        // blending would add nothing and stay invisible; with alpha blend it
                        // darkens the background.
                        spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);
                        // The top band grows from the left edge. Its width is AugmentBlackBars and
                        // its height a quarter of the screen, made by stretching the one-pixel
                        // white texture and tinting it black at alpha 150.
                        spriteBatch.Draw(t2dWhitePixel, new Rectangle(0, 0, AugmentBlackBars, GameHeight / 4), new Color(0, 0, 0, 150));
                        // The bottom band slides in from the right. While it is growing, its left
                        // edge is GameWidth minus AugmentBlackBars; for example 1280 minus 600
                        // gives 680. Once the width reaches or passes GameWidth, the else branch
                        // pins the edge at 0, so the overshoot cannot push it left of the screen.
                        if (GameWidth > AugmentBlackBars)
                        {
                            // The top of the bottom band is GameHeight minus two tenths of the
                            // height; with GameHeight 720 that is 720 - 72 - 72 = 576. The band is
                            // GameWidth wide and a quarter-screen tall, so it runs past the right
                            // and bottom edges and only its on-screen part shows.
                            spriteBatch.Draw(t2dWhitePixel, new Rectangle(GameWidth - AugmentBlackBars, GameHeight - GameHeight * 10 / 100 - (GameHeight / 10), GameWidth, GameHeight / 4), new Color(0, 0, 0, 150));
                        }
                        else
                        {
                            spriteBatch.Draw(t2dWhitePixel, new Rectangle(0, GameHeight - GameHeight * 10 / 100 - (GameHeight / 10), GameWidth, GameHeight / 4), new Color(0, 0, 0, 150));
                        }

                        // The bar batch closes before the strokes because they need additive
                        // blending again.
                        spriteBatch.End();
                        #endregion
                        #endregion

                        #region stars and traits gfx
                        // The two decorative strokes appear only once AugmentBlackBars has reached
                        // GameWidth, that is after the bars have finished sliding in.
                        if (AugmentBlackBars >= GameWidth)
                        {
                            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);
                            // vMenuTrait01 and vMenuTrait02 hold the stroke positions. The strokes
                            // are drawn additively with a GhostWhite tint, so they read as light
                            // rather than as solid shapes.
                            spriteBatch.Draw(t2dTrait01, vMenuTrait01, Color.GhostWhite);
                            spriteBatch.Draw(t2dTrait02, vMenuTrait02, Color.GhostWhite);
                            spriteBatch.End();
                        }
                        #endregion
                    }
                    #endregion

                    #region Game Menus
                    #region Intro Demo Story
                    // Demo story screen: a preview image, a back prompt and a fixed block of story
                    // text, drawn into rt and then presented by its own present step.
                    if (gameState.State == "DemoVideo")
                    {
                        // A default Begin means deferred sorting with alpha blending, so within
                        // this batch later calls are drawn over earlier ones.
                        spriteBatch.Begin();

                        #region mini world image
                        // MiniWorld picks one of ten preview textures, drawn at about seven tenths
                        // across and just above the middle; at 1280 by 720 its centre is (946,
                        // 334). All four colour channels use WorldMiniAlpha, which under the
                        // premultiplied alpha of this blend state fades the image in and out as
                        // that field changes. A MiniWorld outside 1 to 10 draws no preview.
                        if (MiniWorld == 1)
                        {
                            // Every preview branch takes its source rectangle and centre origin
                            // from t2World1Mini1, both here and in the arcade menu, so the layout
                            // is based on that texture's size.
                            spriteBatch.Draw(t2World1Mini1, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                        }
                        if (MiniWorld == 2)
                        {
                            spriteBatch.Draw(t2World2Mini2, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                        }
                        if (MiniWorld == 3)
                        {
                            spriteBatch.Draw(t2World3Mini3, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                        }
                        if (MiniWorld == 4)
                        {
                            spriteBatch.Draw(t2World4Mini3, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                        }
                        if (MiniWorld == 5)
                        {
                            spriteBatch.Draw(t2World5Mini3, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                        }
                        if (MiniWorld == 6)
                        {
                            spriteBatch.Draw(t2World6Mini3, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                        }
                        if (MiniWorld == 7)
                        {
                            spriteBatch.Draw(t2World2Mini3, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                        }
                        if (MiniWorld == 8)
                        {
                            spriteBatch.Draw(t2World4Mini1, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                        }
                        if (MiniWorld == 9)
                        {
                            spriteBatch.Draw(t2World7Mini3, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                        }
                        if (MiniWorld == 10)
                        {
                            spriteBatch.Draw(t2World5Mini2, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                        }
                        #endregion

                        #region draw p週ce keys
                        // The hint icon follows the control scheme of player[1]. The exact string
                        // "Keyboard" shows a keyboard key image; any other value shows the gamepad
                        // button.
                        if (gameManager.player[1].Controls == "Keyboard")
                        {
                            // Each icon is drawn twice: first 10 pixels right and down in black at
                            // alpha 90 as a drop shadow, then in place in full colour. The
                            // keyboard key is scaled by 1.5 and centred on its midpoint.
                            spriteBatch.Draw(t2dComputerSpaceKey, new Vector2((10 + GameWidth * 11 / 20), (10 + GameHeight * 17 / 20)), new Rectangle(0, 0, t2dComputerSpaceKey.Width, t2dComputerSpaceKey.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(t2dComputerSpaceKey.Width / 2, t2dComputerSpaceKey.Height / 2), 1.5f, SpriteEffects.None, 0f);
                            spriteBatch.Draw(t2dComputerSpaceKey, new Vector2((GameWidth * 11 / 20), (GameHeight * 17 / 20)), new Rectangle(0, 0, t2dComputerSpaceKey.Width, t2dComputerSpaceKey.Height), Color.White, MathHelper.ToRadians(0), new Vector2(t2dComputerSpaceKey.Width / 2, t2dComputerSpaceKey.Height / 2), 1.5f, SpriteEffects.None, 0f);

                            // The key name's origin is half its measured size, so the word is
                            // centred on the same point as the key image under it.
                            spriteBatch.DrawString(spriteFont, "Space", new Vector2((GameWidth * 11 / 20), (GameHeight * 17 / 20)), Color.Gray, 0, new Vector2(spriteFont.MeasureString("Space").X / 2, spriteFont.MeasureString("Space").Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                        }
                        else
                        {
                            // In the gamepad hint, the Contour outline is rotated by
                            // fContourRotation degrees behind the A button, so the outline turns
                            // while the button stays upright. The button art is read as a fixed 32
                            // by 32 cell centred on (16, 16).
                            spriteBatch.Draw(Contour, new Vector2((10 + GameWidth * 12 / 20), (10 + GameHeight * 17 / 20)), new Rectangle(0, 0, Contour.Width, Contour.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, Contour.Height / 2), 1, SpriteEffects.None, 0f);
                            spriteBatch.Draw(A_Button, new Vector2((10 + GameWidth * 12 / 20), (10 + GameHeight * 17 / 20)), new Rectangle(0, 0, 32, 32), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(32 / 2, 32 / 2), 1, SpriteEffects.None, 0f);
                            spriteBatch.Draw(Contour, new Vector2((GameWidth * 12 / 20), (GameHeight * 17 / 20)), new Rectangle(0, 0, Contour.Width, Contour.Height), Color.White, MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, Contour.Height / 2), 1, SpriteEffects.None, 0f);
                            // The keyboard key sits at 11/20 of the width, while the gamepad
                            // button sits at 12/20. With a 1280-wide game those are x 704 and 768,
                            // and the label that follows starts at 808 in both cases.
                            spriteBatch.Draw(A_Button, new Vector2((GameWidth * 12 / 20), (GameHeight * 17 / 20)), new Rectangle(0, 0, 32, 32), Color.White, MathHelper.ToRadians(0), new Vector2(32 / 2, 32 / 2), 1, SpriteEffects.None, 0f);
                        }
                        // The label goes to the right of the icon at 12/20 of the width plus 40,
                        // with its shadow 10 pixels further right and down. At 1280 by 720 the
                        // text is at (808, 596) and the shadow at (818, 606).
                        spriteBatch.DrawString(spriteFontMenuMid, "BACK TO MAIN TITLE", new Vector2((GameWidth * 12 / 20 + 50), (GameHeight * 17 / 20 - 6)), new Color(0, 0, 0, 90));
                        spriteBatch.DrawString(spriteFontMenuMid, "BACK TO MAIN TITLE", new Vector2((GameWidth * 12 / 20 + 40), (GameHeight * 17 / 20 - 16)), Color.GhostWhite);  
                        #endregion

                        #region opening - draw a story short story
                        // The story is written into the shared Lines array every frame, replacing
                        // labels another menu left there. Empty strings act as spacer lines.
                        Lines[0].Str = "";
                        Lines[1].Str = "An Unknown Enemy Has Attacked ";
                        Lines[2].Str = "The Human Space Station On PX735";
                        Lines[3].Str = "Take The Overdriven : ";
                        Lines[4].Str = "The Ultimate Space Battleship";
                        Lines[5].Str = " And Become The Last Human Hope !";
                        Lines[6].Str = "";
                        Lines[7].Str = "";
                        Lines[8].Str = "";

                        // Only indices 0 to 7 are drawn, each centred on vLeftMenuText[i] with a
                        // shadow at vLeftMenuTextShadow[i]. Unselected is reset to white first, so
                        // a colour left by a previous menu does not carry over.
                        for (int i = 0; i < 8; i++)
                        {
                            Lines[i].Unselected = Color.White;
                            // Casting to object and calling ToString returns the same string, so
                            // the origin is half the measured size and the line is centred on its
                            // anchor. A null Str would throw here, so every drawn entry must hold
                            // a string, even an empty one.
                            spriteBatch.DrawString(spriteFont, Lines[i].Str, vLeftMenuTextShadow[i], new Color(0, 0, 0, 90), 0, new Vector2(spriteFont.MeasureString(((object)Lines[i].Str).ToString()).X / 2, spriteFont.MeasureString(((object)Lines[i].Str).ToString()).Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                            spriteBatch.DrawString(spriteFont, Lines[i].Str, vLeftMenuText[i], Lines[i].Unselected, 0, new Vector2(spriteFont.MeasureString(((object)Lines[i].Str).ToString()).X / 2, spriteFont.MeasureString(((object)Lines[i].Str).ToString()).Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                        }
                        #endregion
                        // The batch must end before the target switch, because SpriteBatch in
                        // deferred mode submits its queued sprites only at End, and they must
                        // reach rt before rt is used as a texture.
                        spriteBatch.End();
                        #region present render by dependant resolution
                        // Present step: unbinding rt makes the backbuffer the target again, and
                        // clearing it to black fills the bands above and below the scaled image.
                        game.GraphicsDevice.SetRenderTarget(null);
                        game.GraphicsDevice.Clear(Color.Black);
                        spriteBatch.Begin();
                        // rt is stretched to the full viewport width and to a height of GameHeight
                        // * viewport width / GameWidth, keeping the aspect ratio, then shifted
                        // down by half the leftover height. For a 1280 by 720 game in a 1920 by
                        // 1200 viewport, the height is 720 * 1920 / 1280 = 1080 and the top is
                        // (1200 - 1080) / 2 = 60. A viewport wider in ratio than the game gives a
                        // negative top, so the image is cropped top and bottom instead.
                        spriteBatch.Draw(rt, new Rectangle(0, (game.GraphicsDevice.Viewport.Height -
                            (GameHeight * game.GraphicsDevice.Viewport.Width / GameWidth)) / 2,
                            game.GraphicsDevice.Viewport.Width,
                            (GameHeight * game.GraphicsDevice.Viewport.Width / GameWidth)), 
                            Color.White);
                        spriteBatch.End();
                        // With interlacing enabled, the scanline texture is laid over exactly the
                        // same rectangle at alpha 70, so it lines up with the scaled menu image.
                        if (gameManager.EnableInterlace == true)
                        {
                            spriteBatch.Begin();
                            spriteBatch.Draw(gameManager.t2dBlackInterLace, new Rectangle(0, (game.GraphicsDevice.Viewport.Height -
                                (GameHeight * game.GraphicsDevice.Viewport.Width / GameWidth)) / 2,
                                game.GraphicsDevice.Viewport.Width,
                                (GameHeight * game.GraphicsDevice.Viewport.Width / GameWidth)),
                                new Color(255, 255, 255, 70));
                            spriteBatch.End();
                        }
                        #endregion
                    }
                    #endregion


                    #region Services Screen
                    // Purchase screen: a preview image, sales text, BUY and BACK prompts and the
                    // logo, drawn into rt and presented by its own present step.
                    if (gameState.State == "Demo Buy Screen")
                    {
                        spriteBatch.Begin();

                        // The preview sits 100 pixels in from the right edge and is vertically
                        // centred. It is sized to the lock texture's width and height, not to its
                        // own.
                        spriteBatch.Draw(t2World3Mini3, new Rectangle(GameWidth - t2dWorldLock.Width - 100, GameHeight / 2 - t2dWorldLock.Height / 2, t2dWorldLock.Width, t2dWorldLock.Height), Color.White);

                        // Like the story screen, this state rewrites Lines every frame. The
                        // leading spaces are part of the strings, so they widen the measured text
                        // and shift each centred line's visible glyphs slightly right.
                        Lines[0].Str = "  Get The Full Version Of The Game !";
                        Lines[1].Str = "";
                        Lines[2].Str = "  7 Stages, 7 Secret Items, 7 Challenges, ";
                        Lines[3].Str = "  6 Bosses, 3 Difficulties, ";
                        Lines[4].Str = "  35 Alien Artefacts, ";
                        Lines[5].Str = "  20 Unlockable Awards, Local Highscores, ";
                        Lines[6].Str = "  9 Ship's Levels with Upgrades and Weapons! ";
                        Lines[7].Str = "  Soundtracks Available from the Menu. ";
                        Lines[8].Str = "";
                        
                        for (int i = 0; i < 8; i++)
                        {
                            Lines[i].Unselected = Color.White;
                            if (i == 0)
                            {
                                // Both branches measure with the same font they draw with, so the
                                // centring origin matches the glyphs actually drawn.
                                spriteBatch.DrawString(spriteFontMenuLow, Lines[i].Str, vLeftMenuTextShadow[i], new Color(0, 0, 0, 90), 0, new Vector2(spriteFontMenuLow.MeasureString(((object)Lines[i].Str).ToString()).X / 2, spriteFontMenuLow.MeasureString(((object)Lines[i].Str).ToString()).Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                                spriteBatch.DrawString(spriteFontMenuLow, Lines[i].Str, vLeftMenuText[i], Lines[i].Unselected, 0, new Vector2(spriteFontMenuLow.MeasureString(((object)Lines[i].Str).ToString()).X / 2, spriteFontMenuLow.MeasureString(((object)Lines[i].Str).ToString()).Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                            }
                            else
                            {
                                spriteBatch.DrawString(spriteFont, Lines[i].Str, vLeftMenuTextShadow[i], new Color(0, 0, 0, 90), 0, new Vector2(spriteFont.MeasureString(((object)Lines[i].Str).ToString()).X / 2, spriteFont.MeasureString(((object)Lines[i].Str).ToString()).Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                                spriteBatch.DrawString(spriteFont, Lines[i].Str, vLeftMenuText[i], Lines[i].Unselected, 0, new Vector2(spriteFont.MeasureString(((object)Lines[i].Str).ToString()).X / 2, spriteFont.MeasureString(((object)Lines[i].Str).ToString()).Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                            }              
                        }

                        // BUY always uses the X button with the rotating outline, whatever the
                        // control scheme. Its label is gold rather than GhostWhite, so it stands
                        // apart from BACK.
                        spriteBatch.Draw(Contour, new Vector2((10 + GameWidth * 12 / 20), (10 + GameHeight * 17 / 20)), new Rectangle(0, 0, Contour.Width, Contour.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, Contour.Height / 2), 1, SpriteEffects.None, 0f);
                        spriteBatch.Draw(X_Button, new Vector2((10 + GameWidth * 12 / 20), (10 + GameHeight * 17 / 20)), new Rectangle(0, 0, 32, 32), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(32 / 2, 32 / 2), 1, SpriteEffects.None, 0f);
                        spriteBatch.Draw(Contour, new Vector2((GameWidth * 12 / 20), (GameHeight * 17 / 20)), new Rectangle(0, 0, Contour.Width, Contour.Height), Color.White, MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, Contour.Height / 2), 1, SpriteEffects.None, 0f);
                        spriteBatch.Draw(X_Button, new Vector2((GameWidth * 12 / 20), (GameHeight * 17 / 20)), new Rectangle(0, 0, 32, 32), Color.White, MathHelper.ToRadians(0), new Vector2(32 / 2, 32 / 2), 1, SpriteEffects.None, 0f);
                        spriteBatch.DrawString(spriteFontMenuMid, "BUY", new Vector2((GameWidth * 12 / 20 + 50), (GameHeight * 17 / 20 - 6)), new Color(0, 0, 0, 90));
                        spriteBatch.DrawString(spriteFontMenuMid, "BUY", new Vector2((GameWidth * 12 / 20 + 40), (GameHeight * 17 / 20 - 16)), Color.Gold);

                        // BACK sits at 16/20 of the width. Keyboard players see Esc written on a
                        // generic key texture, gamepad players the B button.
                        if (gameManager.player[1].Controls == "Keyboard")
                        {
                            spriteBatch.Draw(t2dComputerKey, new Vector2((10 + GameWidth * 16 / 20), (10 + GameHeight * 17 / 20)), new Rectangle(0, 0, t2dComputerKey.Width, t2dComputerKey.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(t2dComputerKey.Width / 2, t2dComputerKey.Height / 2), 1.5f, SpriteEffects.None, 0f);
                            spriteBatch.Draw(t2dComputerKey, new Vector2((GameWidth * 16 / 20), (GameHeight * 17 / 20)), new Rectangle(0, 0, t2dComputerKey.Width, t2dComputerKey.Height), Color.White, MathHelper.ToRadians(0), new Vector2(t2dComputerKey.Width / 2, t2dComputerKey.Height / 2), 1.5f, SpriteEffects.None, 0f);

                            spriteBatch.DrawString(spriteFont, "Esc", new Vector2((GameWidth * 16 / 20), (GameHeight * 17 / 20)), Color.Gray, 0, new Vector2(spriteFont.MeasureString("Esc").X / 2, spriteFont.MeasureString("Esc").Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                        }
                        else
                        {
                            spriteBatch.Draw(Contour, new Vector2((10 + GameWidth * 16 / 20), (10 + GameHeight * 17 / 20)), new Rectangle(0, 0, Contour.Width, Contour.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, Contour.Height / 2), 1, SpriteEffects.None, 0f);
                            spriteBatch.Draw(B_Button, new Vector2((10 + GameWidth * 16 / 20), (10 + GameHeight * 17 / 20)), new Rectangle(0, 0, 32, 32), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(32 / 2, 32 / 2), 1, SpriteEffects.None, 0f);
                            spriteBatch.Draw(Contour, new Vector2((GameWidth * 16 / 20), (GameHeight * 17 / 20)), new Rectangle(0, 0, Contour.Width, Contour.Height), Color.White, MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, Contour.Height / 2), 1, SpriteEffects.None, 0f);
                            spriteBatch.Draw(B_Button, new Vector2((GameWidth * 16 / 20), (GameHeight * 17 / 20)), new Rectangle(0, 0, 32, 32), Color.White, MathHelper.ToRadians(0), new Vector2(32 / 2, 32 / 2), 1, SpriteEffects.None, 0f);
                        }
                        spriteBatch.DrawString(spriteFontMenuMid, "BACK", new Vector2((GameWidth * 16 / 20 + 50), (GameHeight * 17 / 20 - 6)), new Color(0, 0, 0, 90));
                        spriteBatch.DrawString(spriteFontMenuMid, "BACK", new Vector2((GameWidth * 16 / 20 + 40), (GameHeight * 17 / 20 - 16)), Color.GhostWhite);

                        // This batch closes before the logo so the logo goes into its own batches,
                        // above the text and prompts.
                        spriteBatch.End();

                        // Two black shadows at offsets of 10 and 15 pixels give the logo, centred
                        // at half width and one eighth height, a soft double drop shadow.
                        spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);
                        spriteBatch.Draw(t2dLogo, new Vector2((GameWidth / 2 + 10), (GameHeight / 8 + 10)), new Rectangle(0, 0, t2dLogo.Width, t2dLogo.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(t2dLogo.Width / 2, t2dLogo.Height / 2), 1, SpriteEffects.None, 0f);
                        spriteBatch.Draw(t2dLogo, new Vector2((GameWidth / 2 + 15), (GameHeight / 8 + 15)), new Rectangle(0, 0, t2dLogo.Width, t2dLogo.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(t2dLogo.Width / 2, t2dLogo.Height / 2), 1, SpriteEffects.None, 0f);
                        spriteBatch.End();
                        // The logo itself is drawn in a separate batch after the shadows so it
                        // lies above them. Its grey level is MenuBarAlpha/2 + 200: a pulse of 0
                        // gives 200 and 110 gives 255, so the logo brightens and dims with
                        // MenuBarAlpha.
                        spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);
                        spriteBatch.Draw(t2dLogo, new Vector2((GameWidth / 2), (GameHeight / 8)), new Rectangle(0, 0, t2dLogo.Width, t2dLogo.Height), new Color(MenuBarAlpha / 2 + 200, MenuBarAlpha / 2 + 200, MenuBarAlpha / 2 + 200, 255), MathHelper.ToRadians(0), new Vector2(t2dLogo.Width / 2, t2dLogo.Height / 2), 1, SpriteEffects.None, 0f);
                        spriteBatch.End();

                        #region present render by dependant resolution
                        // Same present step as the story screen: rt scaled to the viewport width
                        // with black bands, then the optional scanline overlay.
                        game.GraphicsDevice.SetRenderTarget(null);
                        game.GraphicsDevice.Clear(Color.Black);
                        spriteBatch.Begin();
                        spriteBatch.Draw(rt, new Rectangle(0, (game.GraphicsDevice.Viewport.Height -
                            (GameHeight * game.GraphicsDevice.Viewport.Width / GameWidth)) / 2,
                            game.GraphicsDevice.Viewport.Width,
                            (GameHeight * game.GraphicsDevice.Viewport.Width / GameWidth)), 
                            Color.White);
                        spriteBatch.End();
                        if (gameManager.EnableInterlace == true)
                        {
                            spriteBatch.Begin();
                            spriteBatch.Draw(gameManager.t2dBlackInterLace, new Rectangle(0, (game.GraphicsDevice.Viewport.Height -
                                (GameHeight * game.GraphicsDevice.Viewport.Width / GameWidth)) / 2,
                                game.GraphicsDevice.Viewport.Width,
                                (GameHeight * game.GraphicsDevice.Viewport.Width / GameWidth)),
                                new Color(255, 255, 255, 70));
                            spriteBatch.End();
                        }
                        #endregion
                    }
                    #endregion

                    
                    #region Arcade Game Menu
                    // Stage select: a difficulty tag beside the highlighted stage, the stage list,
                    // a preview or lock image, the stage name or unlock condition, and a row of
                    // collectible indicators for the chosen stage.
                    if (gameState.State == "Arcade Game Menu")
                    {
                        // This stays empty when an open stage has a DifficultyLevel outside 1 to
                        // 4, or when a locked stage has Choice outside 2 to 7. An empty string
                        // then draws nothing.
                        string DifficultyOfMap = ""; 
                        spriteBatch.Begin();

                        // MapTitle[Choice] is tested before this frame's assignments further down,
                        // so the lock check uses the title stored for that entry in an earlier
                        // frame.
                        if (MapTitle[Choice].Str != "Locked")
                        {
                            // DifficultyLevel maps 1 to the Normal tag, 2 to Hard, and both 3 and
                            // 4 to Very Hard.
                            if (gameManager.DifficultyLevel == 1)
                            {
                                DifficultyOfMap = "[Normal]";
                            }
                            else if (gameManager.DifficultyLevel == 2)
                            {
                                DifficultyOfMap = "[Hard]";
                            }
                            else if (gameManager.DifficultyLevel == 3)
                            {
                                DifficultyOfMap = ("[Very Hard]");
                            }
                            else if (gameManager.DifficultyLevel == 4)
                            {
                                DifficultyOfMap = ("[Very Hard]");
                            }
                        }
                        else
                        {
                            // A locked stage gets its unlock condition instead of a difficulty
                            // tag. That text is drawn later in the name area under the preview,
                            // not beside the list entry.
                            if (Choice == 2)
                                DifficultyOfMap = "FINISH THE STAGE 1 TO UNLOCK";
                            if (Choice == 3)
                                DifficultyOfMap = "FINISH THE STAGE 2 TO UNLOCK";
                            if (Choice == 4)
                                DifficultyOfMap = "FIND AT LEAST 6 ALIEN ARTEFACTS TO UNLOCK";
                            if (Choice == 5)
                                DifficultyOfMap = "FIND AT LEAST 8 ALIEN ARTEFACTS TO UNLOCK";
                            if (Choice == 6)
                            DifficultyOfMap = "FIND AT LEAST 12 ALIEN ARTEFACTS TO UNLOCK";
                            if (Choice == 7)
                                DifficultyOfMap = "FIND AT LEAST 16 ALIEN ARTEFACTS TO UNLOCK";

                        }

                        // The tag beside the list entry is drawn only for stages whose stored
                        // title is not the "Locked" marker.
                        if (MapTitle[Choice].Str != "Locked")
                        {
                            // The origin's X is minus the label width plus 30, and a negative
                            // origin moves text right. For a label 200 pixels wide, the tag starts
                            // 170 pixels right of vArcadeMenuText[Choice], to the right of the
                            // centred label. The width is measured on Lines[Choice] with
                            // spriteFontMenuMid, while the tag itself is drawn in spriteFont.
                            spriteBatch.DrawString(spriteFont, DifficultyOfMap, vArcadeMenuTextShadow[Choice], new Color(0, 0, 0, 90), 0, new Vector2(-spriteFontMenuMid.MeasureString(Lines[Choice].Str).X + 30, spriteFont.MeasureString(DifficultyOfMap).Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                            spriteBatch.DrawString(spriteFont, DifficultyOfMap, vArcadeMenuText[Choice], Color.Gray, 0, new Vector2(-spriteFontMenuMid.MeasureString(Lines[Choice].Str).X + 30, spriteFont.MeasureString(DifficultyOfMap).Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                        }

                        // Only the entry under the cursor has its name and colours refreshed each
                        // frame; other entries keep what was set when they were last selected.
                        // Choice 0 gets an empty name.
                        if (Choice == 0)
                        {
                            MapTitle[Choice].Str = "";

                            Lines[Choice].Unselected = Color.White;
                            Lines[Choice].Selected = Color.Gold;
                        }

                        // Stage 1 has no unlock test here, so it is named and coloured as open
                        // whenever it is selected.
                        if (Choice == 1)
                        {
                            MapTitle[Choice].Str = "THE SPACE STATION";

                            Lines[Choice].Unselected = Color.White;
                            Lines[Choice].Selected = Color.Gold;
                        }
                        // Stages 2 to 7 open only when StageIsUnlocked is true for that index and
                        // the game is not in demo mode. Otherwise the name becomes the marker
                        // "Locked", which the checks above and below compare against, and the
                        // entry turns grey with a red highlight.
                        if (Choice == 2)
                        {
                            if (savesAndAchievements.StageIsUnlocked[2] == true && DemoMode == false)
                            {
                                MapTitle[Choice].Str = "OVER THE OCEAN";

                                Lines[Choice].Unselected = Color.White;
                                Lines[Choice].Selected = Color.Gold;
                            }
                            else
                            {
                                MapTitle[Choice].Str = "Locked";

                                Lines[Choice].Unselected = Color.Gray;
                                Lines[Choice].Selected = Color.Red;
                            }
                        }
                        // Stage 3 follows the same rule as stage 2, using StageIsUnlocked[3].
                        if (Choice == 3)
                        {
                            if (savesAndAchievements.StageIsUnlocked[3] == true && DemoMode == false)
                            {
                                MapTitle[Choice].Str = "THE FROZEN LANDS";

                                Lines[Choice].Unselected = Color.White;
                                Lines[Choice].Selected = Color.Gold;
                            }
                            else
                            {
                                MapTitle[Choice].Str = "Locked";

                                Lines[Choice].Unselected = Color.Gray;
                                Lines[Choice].Selected = Color.Red;
                            }
                        }
                        // Stages 4 to 7 repeat the same pattern, each with its own index into
                        // StageIsUnlocked and its own display name.
                        if (Choice == 4)
                        {
                            if (savesAndAchievements.StageIsUnlocked[4] == true && DemoMode == false)
                            {
                                MapTitle[Choice].Str = "THE FORGOTTEN WORLD";

                                Lines[Choice].Unselected = Color.White;
                                Lines[Choice].Selected = Color.Gold;
                            }
                            else
                            {
                                MapTitle[Choice].Str = "Locked";

                                Lines[Choice].Unselected = Color.Gray;
                                Lines[Choice].Selected = Color.Red;
                            }
                        }
                        if (Choice == 5)
                        {
                            if (savesAndAchievements.StageIsUnlocked[5] == true && DemoMode == false)
                            {
                                MapTitle[Choice].Str = "ENEMY TERRITORY";

                                Lines[Choice].Unselected = Color.White;
                                Lines[Choice].Selected = Color.Gold;
                            }
                            else
                            {
                                MapTitle[Choice].Str = "Locked";

                                Lines[Choice].Unselected = Color.Gray;
                                Lines[Choice].Selected = Color.Red;
                            }
                        }
                        if (Choice == 6)
                        {
                            if (savesAndAchievements.StageIsUnlocked[6] == true && DemoMode == false)
                            {
                                MapTitle[Choice].Str = "RESCUE MISSION";

                                Lines[Choice].Unselected = Color.White;
                                Lines[Choice].Selected = Color.Gold;
                            }
                            else
                            {
                                MapTitle[Choice].Str = "Locked";

                                Lines[Choice].Unselected = Color.Gray;
                                Lines[Choice].Selected = Color.Red;
                            }
                        }
                        if (Choice == 7)
                        {
                            if (savesAndAchievements.StageIsUnlocked[7] == true && DemoMode == false)
                            {
                                MapTitle[Choice].Str = "THE IRON STAR";

                                Lines[Choice].Unselected = Color.White;
                                Lines[Choice].Selected = Color.Gold;
                            }
                            else
                            {
                                MapTitle[Choice].Str = "Locked";

                                Lines[Choice].Unselected = Color.Gray;
                                Lines[Choice].Selected = Color.Red;
                            }
                        }

                        
                        // The list is drawn only on page 1. The entry under Choice uses the
                        // selected font, its Selected colour and a scale of 1 +
                        // MenuBarAlpha/10000, for example 1.01 at a pulse of 100, so it swells
                        // slightly. Other entries use the regular font at scale 1, and indices
                        // above 8 are drawn only when selected.
                        for (int i = 0; i <= MaxChoice; i++)
                        {
                            if (iPage == 1)
                            {
                                if(Choice == i)
                                {
                                    // The shadow is drawn first at the shadow anchor, so the
                                    // coloured text lands on top of it.
                                    spriteBatch.DrawString(spriteFontMenuMidSelected, Lines[i].Str, vArcadeMenuTextShadow[i], new Color(0, 0, 0, 90), 0, new Vector2(spriteFontMenuMidSelected.MeasureString(((object)Lines[i].Str).ToString()).X / 2, spriteFontMenuMidSelected.MeasureString(((object)Lines[i].Str).ToString()).Y / 2), 1.0f + (float)MenuBarAlpha / 10000, SpriteEffects.None, 0.0f);
                                    spriteBatch.DrawString(spriteFontMenuMidSelected, Lines[i].Str, vArcadeMenuText[i], Lines[i].Selected, 0, new Vector2(spriteFontMenuMidSelected.MeasureString(((object)Lines[i].Str).ToString()).X / 2, spriteFontMenuMidSelected.MeasureString(((object)Lines[i].Str).ToString()).Y / 2), 1.0f + (float)MenuBarAlpha / 10000, SpriteEffects.None, 0.0f);
                                }
                                else if (i <= 8)
                                {
                                    spriteBatch.DrawString(spriteFontMenuMid, Lines[i].Str, vArcadeMenuTextShadow[i], new Color(0, 0, 0, 90), 0, new Vector2(spriteFontMenuMid.MeasureString(((object)Lines[i].Str).ToString()).X / 2, spriteFontMenuMid.MeasureString(((object)Lines[i].Str).ToString()).Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                                    spriteBatch.DrawString(spriteFontMenuMid, Lines[i].Str, vArcadeMenuText[i], Lines[i].Unselected, 0, new Vector2(spriteFontMenuMid.MeasureString(((object)Lines[i].Str).ToString()).X / 2, spriteFontMenuMid.MeasureString(((object)Lines[i].Str).ToString()).Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                                }   
                            }
                        }
                        #region worlds img
                        // The preview for the chosen stage cycles through three textures per
                        // stage, selected by MiniWorld 1 to 3. For an unlocked stage, a MiniWorld
                        // outside that range shows no preview.
                        if (Choice == 1)
                        {
                            if (MiniWorld == 1)
                            {
                                spriteBatch.Draw(t2World1Mini1, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                            }
                            if (MiniWorld == 2)
                            {
                                spriteBatch.Draw(t2World1Mini2, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                            }
                            if (MiniWorld == 3)
                            {
                                spriteBatch.Draw(t2World1Mini3, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                            }
                        }

                        // Stages 2 to 7 repeat the unlock test used for the name and colours
                        // above, so the image and the name agree within a frame. A locked stage
                        // shows t2dWorldLock instead.
                        if (Choice == 2)
                        {
                            if (savesAndAchievements.StageIsUnlocked[2] == true && DemoMode == false)
                            {
                                if (MiniWorld == 1)
                                {
                                    spriteBatch.Draw(t2World2Mini1, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                                }
                                if (MiniWorld == 2)
                                {
                                    spriteBatch.Draw(t2World2Mini2, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                                }
                                if (MiniWorld == 3)
                                {
                                    spriteBatch.Draw(t2World2Mini3, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                                }

                            }
                            else
                            {
                                // The lock image is drawn white at alpha 255, so unlike the
                                // previews it does not fade with WorldMiniAlpha.
                                spriteBatch.Draw(t2dWorldLock, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(255, 255, 255, 255), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                            }
                        }

                        // Stage 3 shows its three previews or the lock, by the same rule as stage
                        // 2.
                        if (Choice == 3)
                        {
                            if (savesAndAchievements.StageIsUnlocked[3] == true && DemoMode == false)
                            {
                                if (MiniWorld == 1)
                                {
                                    spriteBatch.Draw(t2World3Mini1, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                                }
                                if (MiniWorld == 2)
                                {
                                    spriteBatch.Draw(t2World3Mini2, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                                }
                                if (MiniWorld == 3)
                                {
                                    spriteBatch.Draw(t2World3Mini3, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                                }
                            }
                            else
                            {
                                spriteBatch.Draw(t2dWorldLock, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(255, 255, 255, 255), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                            }
                        }

                        // Stage 4 shows its three previews or the lock, by the same rule.
                        if (Choice == 4)
                        {
                            if (savesAndAchievements.StageIsUnlocked[4] == true && DemoMode == false)
                            {
                                if (MiniWorld == 1)
                                {
                                    spriteBatch.Draw(t2World4Mini1, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                                }
                                if (MiniWorld == 2)
                                {
                                    spriteBatch.Draw(t2World4Mini2, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                                }
                                if (MiniWorld == 3)
                                {
                                    spriteBatch.Draw(t2World4Mini3, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                                }
                            }
                            else
                            {
                                spriteBatch.Draw(t2dWorldLock, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(255, 255, 255, 255), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                            }
                        }
                        // Stage 5 shows its three previews or the lock, by the same rule.
                        if (Choice == 5)
                        {
                            if (savesAndAchievements.StageIsUnlocked[5] == true && DemoMode == false)
                            {
                                if (MiniWorld == 1)
                                {
                                    spriteBatch.Draw(t2World5Mini1, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                                }
                                if (MiniWorld == 2)
                                {
                                    spriteBatch.Draw(t2World5Mini2, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                                }
                                if (MiniWorld == 3)
                                {
                                    spriteBatch.Draw(t2World5Mini3, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                                }
                            }
                            else
                            {
                                spriteBatch.Draw(t2dWorldLock, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(255, 255, 255, 255), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                            }
                        }
                        // Stage 6 shows its three previews or the lock, by the same rule.
                        if (Choice == 6)
                        {
                            if (savesAndAchievements.StageIsUnlocked[6] == true && DemoMode == false)
                            {
                                if (MiniWorld == 1)
                                {
                                    spriteBatch.Draw(t2World6Mini1, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                                }
                                if (MiniWorld == 2)
                                {
                                    spriteBatch.Draw(t2World6Mini2, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                                }
                                if (MiniWorld == 3)
                                {
                                    spriteBatch.Draw(t2World6Mini3, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                                }
                            }
                            else
                            {
                                spriteBatch.Draw(t2dWorldLock, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(255, 255, 255, 255), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                            }
                        }
                        // Stage 7 shows its three previews or the lock, by the same rule.
                        if (Choice == 7)
                        {
                            if (savesAndAchievements.StageIsUnlocked[7] == true && DemoMode == false)
                            {
                                if (MiniWorld == 1)
                                {
                                    spriteBatch.Draw(t2World7Mini1, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                                }
                                if (MiniWorld == 2)
                                {
                                    spriteBatch.Draw(t2World7Mini2, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                                }
                                if (MiniWorld == 3)
                                {
                                    spriteBatch.Draw(t2World7Mini3, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha, WorldMiniAlpha), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                                }
                            }
                            else
                            {
                                spriteBatch.Draw(t2dWorldLock, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 10) / 20 - 26), new Rectangle(0, 0, t2World1Mini1.Width, t2World1Mini1.Height), new Color(255, 255, 255, 255), MathHelper.ToRadians(0), new Vector2(t2World1Mini1.Width / 2, t2World1Mini1.Height / 2), 1, SpriteEffects.None, 0f);
                            }
                        }
                        #endregion

                        // Under the preview, an open stage shows its name in the large menu font
                        // and a locked one shows the unlock condition built above. Both are
                        // centred at 14/20 of the width and 15/20 of the height, with the text 40
                        // right and 36 up of that point and the shadow 10 pixels further right and
                        // down.
                        if (MapTitle[Choice].Str != "Locked")
                        {
                            spriteBatch.DrawString(spriteFontMenu, MapTitle[Choice].Str, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 15) / 20 - 26), new Color(0, 0, 0, 90), 0, new Vector2(spriteFontMenu.MeasureString(MapTitle[Choice].Str).X / 2, spriteFontMenu.MeasureString(MapTitle[Choice].Str).Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                            spriteBatch.DrawString(spriteFontMenu, MapTitle[Choice].Str, new Vector2((GameWidth * 14) / 20 + 40, (GameHeight * 15) / 20 - 36), Color.White, 0, new Vector2(spriteFontMenu.MeasureString(MapTitle[Choice].Str).X / 2, spriteFontMenu.MeasureString(MapTitle[Choice].Str).Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                        }
                        else
                        {
                            spriteBatch.DrawString(spriteFont, DifficultyOfMap, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 15) / 20 - 26), new Color(0, 0, 0, 90), 0, new Vector2(spriteFont.MeasureString(DifficultyOfMap).X / 2, spriteFont.MeasureString(DifficultyOfMap).Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                            spriteBatch.DrawString(spriteFont, DifficultyOfMap, new Vector2((GameWidth * 14) / 20 + 40, (GameHeight * 15) / 20 - 36), Color.White, 0, new Vector2(spriteFont.MeasureString(DifficultyOfMap).X / 2, spriteFont.MeasureString(DifficultyOfMap).Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                        }
                        
                        // The batch closes here because the indicator row below needs additive
                        // blending.
                        spriteBatch.End();

                        #region achievements
                        // Five key indices are chosen for the stage: stage n uses 5n-4 to 5n. For
                        // example, stage 3 gives 11 to 15 and stage 7 gives 31 to 35. For Choice 0
                        // all five stay 0, so the row shows WorldKey[0] five times, and WorldKey
                        // needs at least 36 entries for stage 7.
                        int AchM01 = 0;
                        int AchM02 = 0;
                        int AchM03 = 0;
                        int AchM04 = 0;
                        int AchM05 = 0;
                        if (Choice == 1)
                        {
                            AchM01 = 1;
                            AchM02 = 2;
                            AchM03 = 3;
                            AchM04 = 4;
                            AchM05 = 5;
                        }
                        else if (Choice == 2)
                        {
                            AchM01 = 6;
                            AchM02 = 7;
                            AchM03 = 8;
                            AchM04 = 9;
                            AchM05 = 10;
                        }
                        else if (Choice == 3)
                        {
                            AchM01 = 11;
                            AchM02 = 12;
                            AchM03 = 13;
                            AchM04 = 14;
                            AchM05 = 15;
                        }
                        else if (Choice == 4)
                        {
                            AchM01 = 16;
                            AchM02 = 17;
                            AchM03 = 18;
                            AchM04 = 19;
                            AchM05 = 20;
                        }
                        else if (Choice == 5)
                        {
                            AchM01 = 21;
                            AchM02 = 22;
                            AchM03 = 23;
                            AchM04 = 24;
                            AchM05 = 25;
                        }
                        else if (Choice == 6)
                        {
                            AchM01 = 26;
                            AchM02 = 27;
                            AchM03 = 28;
                            AchM04 = 29;
                            AchM05 = 30;
                        }
                        else if (Choice == 7)
                        {
                            AchM01 = 31;
                            AchM02 = 32;
                            AchM03 = 33;
                            AchM04 = 34;
                            AchM05 = 35;
                        }

                        // Additive blending makes the lit slot tints add light over the background
                        // rather than cover it.
                        spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);
                        // A found key gets a slot whose red, blue and alpha drop by MenuBarAlpha/2
                        // while green stays 255, so it pulses toward green, plus the key image. A
                        // missing key gets only a dim grey slot. The five slots sit at 11/20 to
                        // 15/20 of the width, one twentieth apart.
                        if (savesAndAchievements.WorldKey[AchM01] == true)
                        {
                            spriteBatch.Draw(t2dKeySlot, new Vector2((GameWidth * 11) / 20 + 50, (GameHeight * 16) / 20 - 26), new Rectangle(0, 0, t2dKeySlot.Width, t2dKeySlot.Height), new Color(255 - MenuBarAlpha / 2, 255, 255 - MenuBarAlpha / 2, 255 - MenuBarAlpha / 2), MathHelper.ToRadians(0), new Vector2(t2dKeySlot.Width / 2, t2dKeySlot.Height / 2), 1, SpriteEffects.None, 0f);

                            // The key texture is a strip of seven frames side by side; only the
                            // first frame, Width/7 wide, is drawn, centred on its own midpoint.
                            spriteBatch.Draw(t2dKey, new Vector2((GameWidth * 11) / 20 + 50, (GameHeight * 16) / 20 - 26), new Rectangle(0, 0, t2dKey.Width / 7, t2dKey.Height), new Color(255, MenuBarAlpha, MenuBarAlpha, MenuBarAlpha / 4), MathHelper.ToRadians(0), new Vector2(t2dKey.Width / 7 / 2, t2dKey.Height / 2), 1, SpriteEffects.None, 0f);
                        }
                        else
                        {
                            spriteBatch.Draw(t2dKeySlot, new Vector2((GameWidth * 11) / 20 + 50, (GameHeight * 16) / 20 - 26), new Rectangle(0, 0, t2dKeySlot.Width, t2dKeySlot.Height), new Color(60, 60, 60, 255), MathHelper.ToRadians(0), new Vector2(t2dKeySlot.Width / 2, t2dKeySlot.Height / 2), 1, SpriteEffects.None, 0f);
                        }
                        // Slots two to five repeat the first one with the next key index and a
                        // column one twentieth further right.
                        if (savesAndAchievements.WorldKey[AchM02] == true)
                        {
                            spriteBatch.Draw(t2dKeySlot, new Vector2((GameWidth * 12) / 20 + 50, (GameHeight * 16) / 20 - 26), new Rectangle(0, 0, t2dKeySlot.Width, t2dKeySlot.Height), new Color(255 - MenuBarAlpha / 2, 255, 255 - MenuBarAlpha / 2, 255 - MenuBarAlpha / 2), MathHelper.ToRadians(0), new Vector2(t2dKeySlot.Width / 2, t2dKeySlot.Height / 2), 1, SpriteEffects.None, 0f);

                            spriteBatch.Draw(t2dKey, new Vector2((GameWidth * 12) / 20 + 50, (GameHeight * 16) / 20 - 26), new Rectangle(0, 0, t2dKey.Width / 7, t2dKey.Height), new Color(255, MenuBarAlpha, MenuBarAlpha, MenuBarAlpha / 4), MathHelper.ToRadians(0), new Vector2(t2dKey.Width / 7 / 2, t2dKey.Height / 2), 1, SpriteEffects.None, 0f);
                        }
                        else
                        {
                            spriteBatch.Draw(t2dKeySlot, new Vector2((GameWidth * 12) / 20 + 50, (GameHeight * 16) / 20 - 26), new Rectangle(0, 0, t2dKeySlot.Width, t2dKeySlot.Height), new Color(60, 60, 60, 255), MathHelper.ToRadians(0), new Vector2(t2dKeySlot.Width / 2, t2dKeySlot.Height / 2), 1, SpriteEffects.None, 0f);
                        }
                        if (savesAndAchievements.WorldKey[AchM03] == true)
                        {
                            spriteBatch.Draw(t2dKeySlot, new Vector2((GameWidth * 13) / 20 + 50, (GameHeight * 16) / 20 - 26), new Rectangle(0, 0, t2dKeySlot.Width, t2dKeySlot.Height), new Color(255 - MenuBarAlpha / 2, 255, 255 - MenuBarAlpha / 2, 255 - MenuBarAlpha / 2), MathHelper.ToRadians(0), new Vector2(t2dKeySlot.Width / 2, t2dKeySlot.Height / 2), 1, SpriteEffects.None, 0f);

                            spriteBatch.Draw(t2dKey, new Vector2((GameWidth * 13) / 20 + 50, (GameHeight * 16) / 20 - 26), new Rectangle(0, 0, t2dKey.Width / 7, t2dKey.Height), new Color(255, MenuBarAlpha, MenuBarAlpha, MenuBarAlpha / 4), MathHelper.ToRadians(0), new Vector2(t2dKey.Width / 7 / 2, t2dKey.Height / 2), 1, SpriteEffects.None, 0f);
                        }
                        else
                        {
                            spriteBatch.Draw(t2dKeySlot, new Vector2((GameWidth * 13) / 20 + 50, (GameHeight * 16) / 20 - 26), new Rectangle(0, 0, t2dKeySlot.Width, t2dKeySlot.Height), new Color(60, 60, 60, 255), MathHelper.ToRadians(0), new Vector2(t2dKeySlot.Width / 2, t2dKeySlot.Height / 2), 1, SpriteEffects.None, 0f);
                        }
                        if (savesAndAchievements.WorldKey[AchM04] == true)
                        {
                            spriteBatch.Draw(t2dKeySlot, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 16) / 20 - 26), new Rectangle(0, 0, t2dKeySlot.Width, t2dKeySlot.Height), new Color(255 - MenuBarAlpha / 2, 255, 255 - MenuBarAlpha / 2, 255 - MenuBarAlpha / 2), MathHelper.ToRadians(0), new Vector2(t2dKeySlot.Width / 2, t2dKeySlot.Height / 2), 1, SpriteEffects.None, 0f);

                            spriteBatch.Draw(t2dKey, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 16) / 20 - 26), new Rectangle(0, 0, t2dKey.Width / 7, t2dKey.Height), new Color(255, MenuBarAlpha, MenuBarAlpha, MenuBarAlpha / 4), MathHelper.ToRadians(0), new Vector2(t2dKey.Width / 7 / 2, t2dKey.Height / 2), 1, SpriteEffects.None, 0f);
                        }
                        else
                        {
                            spriteBatch.Draw(t2dKeySlot, new Vector2((GameWidth * 14) / 20 + 50, (GameHeight * 16) / 20 - 26), new Rectangle(0, 0, t2dKeySlot.Width, t2dKeySlot.Height), new Color(60, 60, 60, 255), MathHelper.ToRadians(0), new Vector2(t2dKeySlot.Width / 2, t2dKeySlot.Height / 2), 1, SpriteEffects.None, 0f);
                        }
                        if (savesAndAchievements.WorldKey[AchM05] == true)
                        {
                            spriteBatch.Draw(t2dKeySlot, new Vector2((GameWidth * 15) / 20 + 50, (GameHeight * 16) / 20 - 26), new Rectangle(0, 0, t2dKeySlot.Width, t2dKeySlot.Height), new Color(255 - MenuBarAlpha / 2, 255, 255 - MenuBarAlpha / 2, 255 - MenuBarAlpha / 2), MathHelper.ToRadians(0), new Vector2(t2dKeySlot.Width / 2, t2dKeySlot.Height / 2), 1, SpriteEffects.None, 0f);

                            spriteBatch.Draw(t2dKey, new Vector2((GameWidth * 15) / 20 + 50, (GameHeight * 16) / 20 - 26), new Rectangle(0, 0, t2dKey.Width / 7, t2dKey.Height), new Color(255, MenuBarAlpha, MenuBarAlpha, MenuBarAlpha / 4), MathHelper.ToRadians(0), new Vector2(t2dKey.Width / 7 / 2, t2dKey.Height / 2), 1, SpriteEffects.None, 0f);
                        }
                        else
                        {
                            spriteBatch.Draw(t2dKeySlot, new Vector2((GameWidth * 15) / 20 + 50, (GameHeight * 16) / 20 - 26), new Rectangle(0, 0, t2dKeySlot.Width, t2dKeySlot.Height), new Color(60, 60, 60, 255), MathHelper.ToRadians(0), new Vector2(t2dKeySlot.Width / 2, t2dKeySlot.Height / 2), 1, SpriteEffects.None, 0f);
                        }

                        #region 33 skull
                        // The SC indicator at 16/20 of the width reads WorldCows at the stage
                        // index itself. When it is set, the label's alpha is 255 - MenuBarAlpha
                        // and the OK mark's alpha is MenuBarAlpha, so the two cross-fade as the
                        // pulse moves. When it is not set, both sit static in dark grey.
                        if (savesAndAchievements.WorldCows[Choice] == true)
                        {
                            spriteBatch.DrawString(spriteFont, "SC", new Vector2((GameWidth * 16) / 20 + 50, (GameHeight * 16) / 20 - 26), new Color(60, 60, 60, 255 - MenuBarAlpha), MathHelper.ToRadians(0), new Vector2(spriteFont.MeasureString("SC").X / 2, spriteFont.MeasureString("SC").Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                            spriteBatch.Draw(t2dOK, new Vector2((GameWidth * 16) / 20 + 50, (GameHeight * 16) / 20 - 26), new Rectangle(0, 0, t2dOK.Width, t2dOK.Height), new Color(120, 120, 120, MenuBarAlpha), MathHelper.ToRadians(0), new Vector2(t2dOK.Width / 2, t2dOK.Height / 2), 1, SpriteEffects.None, 0f);
                        }
                        else
                        {
                            spriteBatch.DrawString(spriteFont, "SC", new Vector2((GameWidth * 16) / 20 + 50, (GameHeight * 16) / 20 - 26), new Color(60, 60, 60, 255), MathHelper.ToRadians(0), new Vector2(spriteFont.MeasureString("SC").X / 2, spriteFont.MeasureString("SC").Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                            spriteBatch.Draw(t2dNotOK, new Vector2((GameWidth * 16) / 20 + 50, (GameHeight * 16) / 20 - 26), new Rectangle(0, 0, t2dNotOK.Width, t2dNotOK.Height), new Color(60, 60, 60, 255), MathHelper.ToRadians(0), new Vector2(t2dNotOK.Width / 2, t2dNotOK.Height / 2), 1, SpriteEffects.None, 0f);
                        }
                        #endregion
                        #region skull 1/20
                        // The HM indicator reads Achievements[Choice + 11]. Stage 1 maps to 12 and
                        // stage 7 to 18, which are the indices the achievements screen below
                        // titles as the first to seventh hardcore gamer degrees; Choice 0 reads
                        // index 11.
                        if (savesAndAchievements.Achievements[Choice + 11] == true)
                        {
                            spriteBatch.DrawString(spriteFont, "HM", new Vector2((GameWidth * 17) / 20 + 50, (GameHeight * 16) / 20 - 26), new Color(60, 60, 60, 255 - MenuBarAlpha), MathHelper.ToRadians(0), new Vector2(spriteFont.MeasureString("HM").X / 2, spriteFont.MeasureString("HM").Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                            spriteBatch.Draw(t2dOK, new Vector2((GameWidth * 17) / 20 + 50, (GameHeight * 16) / 20 - 26), new Rectangle(0, 0, t2dOK.Width, t2dOK.Height), new Color(120, 120, 120, MenuBarAlpha), MathHelper.ToRadians(0), new Vector2(t2dOK.Width / 2, t2dOK.Height / 2), 1, SpriteEffects.None, 0f);
                        }
                        else
                        {
                            spriteBatch.DrawString(spriteFont, "HM", new Vector2((GameWidth * 17) / 20 + 50, (GameHeight * 16) / 20 - 26), new Color(60, 60, 60, 255), MathHelper.ToRadians(0), new Vector2(spriteFont.MeasureString("HM").X / 2, spriteFont.MeasureString("HM").Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                            spriteBatch.Draw(t2dNotOK, new Vector2((GameWidth * 17) / 20 + 50, (GameHeight * 16) / 20 - 26), new Rectangle(0, 0, t2dNotOK.Width, t2dNotOK.Height), new Color(60, 60, 60, 255), MathHelper.ToRadians(0), new Vector2(t2dNotOK.Width / 2, t2dNotOK.Height / 2), 1, SpriteEffects.None, 0f);
                        }
                        #endregion

                        // MenuBarDraw with argument 2 runs inside the open additive batch, so
                        // whatever it draws is blended additively with the indicators.
                        MenuBarDraw(spriteBatch, 2);
                        spriteBatch.End();
                        #endregion

                    }
                    #endregion
                #region draw interface
                // Second pass for menu interfaces, drawn over the background into rt. Its
                // exclusion list matches the first one plus Editor, so in the Editor state the
                // background and bars are drawn but nothing in this block.
                if (gameState.State != "Intro" && gameState.State != "In Game Mode" && gameState.State != "Editor" && gameState.State != "Game Over" && gameState.State != "Stage Clear" && gameState.State != "LogoStudioBidon")
                #region Normal Menu
                {
                    #region Trim Bars Design
                    // The menu bar decoration is drawn for every state not in this list, which
                    // covers the option-list menus such as Main Menu, Options and Screen
                    // Resolutions, as well as the demo story and purchase screens.
                    if (gameState.State != "Main Title" && gameState.State != "End Game" && gameState.State != "Credits" 
                        && gameState.State != "Shop" && gameState.State != "Artwork Screen" && gameState.State != "Local Highscores"
                        && gameState.State != "Achievements" && gameState.State != "Tips" && gameState.State != "World Creator Menu"
                        && gameState.State != "SoundTracks Menu" && gameState.State != "Arcade Game Menu" && gameState.State != "Unlogged")
                    {
                        spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);   
                        // Screen Resolutions uses its own bar variant with argument 2; other
                        // states use the single-argument MenuBarDraw. The arcade menu made its own
                        // call above.
                        if (gameState.State == "Screen Resolutions")
                        {
                            MenuBarDrawResolution(spriteBatch, 2);
                        }
                        else
                        {
                            MenuBarDraw(spriteBatch);
                        }
                        spriteBatch.End();
                    }
                    #endregion

                    #region Menues' Backgrounds
                        // Button prompts along the bottom: every state except the title, end-game
                        // and unlogged screens gets a BACK prompt, and some also get an action
                        // prompt to its left.
                        if (gameState.State != "Main Title"  && gameState.State != "End Game" && gameState.State != "Unlogged")
                        {
                            spriteBatch.Begin();

                            // Generic states show an OK prompt. Tips, Credits, Achievements and
                            // Local Highscores match neither this test nor any branch below, so
                            // they get only BACK.
                            if (gameState.State != "Tips"  && gameState.State != "Credits"  && gameState.State != "Achievements" 
                             && gameState.State != "SoundTracks Menu"  && gameState.State != "Arcade Game Menu" 
                             && gameState.State != "Survivor Game Menu"  && gameState.State != "World Creator Menu" 
                             && gameState.State != "Local Highscores" && gameState.State != "End Game")
                            {
                                #region draw p週ce keys
                                // Same icon layout as the story screen: the keyboard Space key at
                                // 11/20 of the width, the gamepad A button with the spinning
                                // outline at 12/20, and the label at 12/20 + 40 in both cases.
                                if (gameManager.player[1].Controls == "Keyboard")
                                {
                                    spriteBatch.Draw(t2dComputerSpaceKey, new Vector2((10 + GameWidth * 11 / 20), (10 + GameHeight * 17 / 20)), new Rectangle(0, 0, t2dComputerSpaceKey.Width, t2dComputerSpaceKey.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(t2dComputerSpaceKey.Width / 2, t2dComputerSpaceKey.Height / 2), 1.5f, SpriteEffects.None, 0f);
                                    spriteBatch.Draw(t2dComputerSpaceKey, new Vector2((GameWidth * 11 / 20), (GameHeight * 17 / 20)), new Rectangle(0, 0, t2dComputerSpaceKey.Width, t2dComputerSpaceKey.Height), Color.White, MathHelper.ToRadians(0), new Vector2(t2dComputerSpaceKey.Width / 2, t2dComputerSpaceKey.Height / 2), 1.5f, SpriteEffects.None, 0f);

                                    spriteBatch.DrawString(spriteFont, "Space", new Vector2((GameWidth * 11 / 20), (GameHeight * 17 / 20)), Color.Gray, 0, new Vector2(spriteFont.MeasureString("Space").X / 2, spriteFont.MeasureString("Space").Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                                }
                                else
                                {
                                    spriteBatch.Draw(Contour, new Vector2((10 + GameWidth * 12 / 20), (10 + GameHeight * 17 / 20)), new Rectangle(0, 0, Contour.Width, Contour.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, Contour.Height / 2), 1, SpriteEffects.None, 0f);
                                    spriteBatch.Draw(A_Button, new Vector2((10 + GameWidth * 12 / 20), (10 + GameHeight * 17 / 20)), new Rectangle(0, 0, 32, 32), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(32 / 2, 32 / 2), 1, SpriteEffects.None, 0f);
                                    spriteBatch.Draw(Contour, new Vector2((GameWidth * 12 / 20), (GameHeight * 17 / 20)), new Rectangle(0, 0, Contour.Width, Contour.Height), Color.White, MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, Contour.Height / 2), 1, SpriteEffects.None, 0f);
                                    spriteBatch.Draw(A_Button, new Vector2((GameWidth * 12 / 20), (GameHeight * 17 / 20)), new Rectangle(0, 0, 32, 32), Color.White, MathHelper.ToRadians(0), new Vector2(32 / 2, 32 / 2), 1, SpriteEffects.None, 0f);
                                }
                                // The label is drawn with the three-argument DrawString, so it is
                                // placed by its top-left corner rather than centred.
                                spriteBatch.DrawString(spriteFontMenuMid, "OK", new Vector2((GameWidth * 12 / 20 + 50), (GameHeight * 17 / 20 - 6)), new Color(0, 0, 0, 90));
                                spriteBatch.DrawString(spriteFontMenuMid, "OK", new Vector2((GameWidth * 12 / 20 + 40), (GameHeight * 17 / 20 - 16)), Color.GhostWhite);
                                #endregion
                            }
                            else if (gameState.State == "SoundTracks Menu")
                            {
                                #region draw p週ce keys
                                // The sound test uses the same layout with the action labelled
                                // PLAY.
                                if (gameManager.player[1].Controls == "Keyboard")
                                {
                                    spriteBatch.Draw(t2dComputerSpaceKey, new Vector2((10 + GameWidth * 11 / 20), (10 + GameHeight * 17 / 20)), new Rectangle(0, 0, t2dComputerSpaceKey.Width, t2dComputerSpaceKey.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(t2dComputerSpaceKey.Width / 2, t2dComputerSpaceKey.Height / 2), 1.5f, SpriteEffects.None, 0f);
                                    spriteBatch.Draw(t2dComputerSpaceKey, new Vector2((GameWidth * 11 / 20), (GameHeight * 17 / 20)), new Rectangle(0, 0, t2dComputerSpaceKey.Width, t2dComputerSpaceKey.Height), Color.White, MathHelper.ToRadians(0), new Vector2(t2dComputerSpaceKey.Width / 2, t2dComputerSpaceKey.Height / 2), 1.5f, SpriteEffects.None, 0f);
                                    spriteBatch.DrawString(spriteFont, "Space", new Vector2((GameWidth * 11 / 20), (GameHeight * 17 / 20)), Color.Gray, 0, new Vector2(spriteFont.MeasureString("Space").X / 2, spriteFont.MeasureString("Space").Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                                }
                                else
                                {
                                    spriteBatch.Draw(Contour, new Vector2((10 + GameWidth * 12 / 20), (10 + GameHeight * 17 / 20)), new Rectangle(0, 0, Contour.Width, Contour.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, Contour.Height / 2), 1, SpriteEffects.None, 0f);
                                    spriteBatch.Draw(A_Button, new Vector2((10 + GameWidth * 12 / 20), (10 + GameHeight * 17 / 20)), new Rectangle(0, 0, 32, 32), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(32 / 2, 32 / 2), 1, SpriteEffects.None, 0f);
                                    spriteBatch.Draw(Contour, new Vector2((GameWidth * 12 / 20), (GameHeight * 17 / 20)), new Rectangle(0, 0, Contour.Width, Contour.Height), Color.White, MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, Contour.Height / 2), 1, SpriteEffects.None, 0f);
                                    spriteBatch.Draw(A_Button, new Vector2((GameWidth * 12 / 20), (GameHeight * 17 / 20)), new Rectangle(0, 0, 32, 32), Color.White, MathHelper.ToRadians(0), new Vector2(32 / 2, 32 / 2), 1, SpriteEffects.None, 0f);
                                }

                                spriteBatch.DrawString(spriteFontMenuMid, "PLAY", new Vector2((GameWidth * 12 / 20 + 50), (GameHeight * 17 / 20 - 6)), new Color(0, 0, 0, 90));
                                spriteBatch.DrawString(spriteFontMenuMid, "PLAY", new Vector2((GameWidth * 12 / 20 + 40), (GameHeight * 17 / 20 - 16)), Color.GhostWhite);
                                #endregion
                            }
                            else if (gameState.State == "Arcade Game Menu" || gameState.State == "Survivor Game Menu")
                            {
                                #region draw p週ce keys
                                // The arcade and survivor menus use the same layout labelled
                                // START.
                                if (gameManager.player[1].Controls == "Keyboard")
                                {
                                    spriteBatch.Draw(t2dComputerSpaceKey, new Vector2((10 + GameWidth * 11 / 20), (10 + GameHeight * 17 / 20)), new Rectangle(0, 0, t2dComputerSpaceKey.Width, t2dComputerSpaceKey.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(t2dComputerSpaceKey.Width / 2, t2dComputerSpaceKey.Height / 2), 1.5f, SpriteEffects.None, 0f);
                                    spriteBatch.Draw(t2dComputerSpaceKey, new Vector2((GameWidth * 11 / 20), (GameHeight * 17 / 20)), new Rectangle(0, 0, t2dComputerSpaceKey.Width, t2dComputerSpaceKey.Height), Color.White, MathHelper.ToRadians(0), new Vector2(t2dComputerSpaceKey.Width / 2, t2dComputerSpaceKey.Height / 2), 1.5f, SpriteEffects.None, 0f);

                                    spriteBatch.DrawString(spriteFont, "Space", new Vector2((GameWidth * 11 / 20), (GameHeight * 17 / 20)), Color.Gray, 0, new Vector2(spriteFont.MeasureString("Space").X / 2, spriteFont.MeasureString("Space").Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                                }
                                else
                                {
                                    spriteBatch.Draw(Contour, new Vector2((10 + GameWidth * 12 / 20), (10 + GameHeight * 17 / 20)), new Rectangle(0, 0, Contour.Width, Contour.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, Contour.Height / 2), 1, SpriteEffects.None, 0f);
                                    spriteBatch.Draw(A_Button, new Vector2((10 + GameWidth * 12 / 20), (10 + GameHeight * 17 / 20)), new Rectangle(0, 0, 32, 32), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(32 / 2, 32 / 2), 1, SpriteEffects.None, 0f);
                                    spriteBatch.Draw(Contour, new Vector2((GameWidth * 12 / 20), (GameHeight * 17 / 20)), new Rectangle(0, 0, Contour.Width, Contour.Height), Color.White, MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, Contour.Height / 2), 1, SpriteEffects.None, 0f);
                                    spriteBatch.Draw(A_Button, new Vector2((GameWidth * 12 / 20), (GameHeight * 17 / 20)), new Rectangle(0, 0, 32, 32), Color.White, MathHelper.ToRadians(0), new Vector2(32 / 2, 32 / 2), 1, SpriteEffects.None, 0f);
                                }

                                spriteBatch.DrawString(spriteFontMenuMid, "START", new Vector2((GameWidth * 12 / 20 + 50), (GameHeight * 17 / 20 - 6)), new Color(0, 0, 0, 90));
                                spriteBatch.DrawString(spriteFontMenuMid, "START", new Vector2((GameWidth * 12 / 20 + 40), (GameHeight * 17 / 20 - 16)), Color.GhostWhite);
                                #endregion
                            }
                            else if (gameState.State == "World Creator Menu")
                            {
                                #region draw p週ce keys
                                // The world creator menu uses the same layout labelled EDIT.
                                if (gameManager.player[1].Controls == "Keyboard")
                                {
                                    spriteBatch.Draw(t2dComputerSpaceKey, new Vector2((10 + GameWidth * 11 / 20), (10 + GameHeight * 17 / 20)), new Rectangle(0, 0, t2dComputerSpaceKey.Width, t2dComputerSpaceKey.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(t2dComputerSpaceKey.Width / 2, t2dComputerSpaceKey.Height / 2), 1.5f, SpriteEffects.None, 0f);
                                    spriteBatch.Draw(t2dComputerSpaceKey, new Vector2((GameWidth * 11 / 20), (GameHeight * 17 / 20)), new Rectangle(0, 0, t2dComputerSpaceKey.Width, t2dComputerSpaceKey.Height), Color.White, MathHelper.ToRadians(0), new Vector2(t2dComputerSpaceKey.Width / 2, t2dComputerSpaceKey.Height / 2), 1.5f, SpriteEffects.None, 0f);

                                    spriteBatch.DrawString(spriteFont, "Space", new Vector2((GameWidth * 11 / 20), (GameHeight * 17 / 20)), Color.Gray, 0, new Vector2(spriteFont.MeasureString("Space").X / 2, spriteFont.MeasureString("Space").Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                                }
                                else
                                {
                                    spriteBatch.Draw(Contour, new Vector2((10 + GameWidth * 12 / 20), (10 + GameHeight * 17 / 20)), new Rectangle(0, 0, Contour.Width, Contour.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, Contour.Height / 2), 1, SpriteEffects.None, 0f);
                                    spriteBatch.Draw(A_Button, new Vector2((10 + GameWidth * 12 / 20), (10 + GameHeight * 17 / 20)), new Rectangle(0, 0, 32, 32), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(32 / 2, 32 / 2), 1, SpriteEffects.None, 0f);
                                    spriteBatch.Draw(Contour, new Vector2((GameWidth * 12 / 20), (GameHeight * 17 / 20)), new Rectangle(0, 0, Contour.Width, Contour.Height), Color.White, MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, Contour.Height / 2), 1, SpriteEffects.None, 0f);
                                    spriteBatch.Draw(A_Button, new Vector2((GameWidth * 12 / 20), (GameHeight * 17 / 20)), new Rectangle(0, 0, 32, 32), Color.White, MathHelper.ToRadians(0), new Vector2(32 / 2, 32 / 2), 1, SpriteEffects.None, 0f);
                                }

                                spriteBatch.DrawString(spriteFontMenuMid, "EDIT", new Vector2((GameWidth * 12 / 20 + 50), (GameHeight * 17 / 20 - 6)), new Color(0, 0, 0, 90));
                                spriteBatch.DrawString(spriteFontMenuMid, "EDIT", new Vector2((GameWidth * 12 / 20 + 40), (GameHeight * 17 / 20 - 16)), Color.GhostWhite);
                                #endregion
                            }

                            #region draw pじ keys
                            // BACK at 16/20 of the width shows an Esc key for keyboard and the B
                            // button for gamepad, for every state that reached this block.
                            if (gameManager.player[1].Controls == "Keyboard")
                            {
                                spriteBatch.Draw(t2dComputerKey, new Vector2((10 + GameWidth * 16 / 20), (10 + GameHeight * 17 / 20)), new Rectangle(0, 0, t2dComputerKey.Width, t2dComputerKey.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(t2dComputerKey.Width / 2, t2dComputerKey.Height / 2), 1.5f, SpriteEffects.None, 0f);
                                spriteBatch.Draw(t2dComputerKey, new Vector2((GameWidth * 16 / 20), (GameHeight * 17 / 20)), new Rectangle(0, 0, t2dComputerKey.Width, t2dComputerKey.Height), Color.White, MathHelper.ToRadians(0), new Vector2(t2dComputerKey.Width / 2, t2dComputerKey.Height / 2), 1.5f, SpriteEffects.None, 0f);

                                spriteBatch.DrawString(spriteFont, "Esc", new Vector2((GameWidth * 16 / 20), (GameHeight * 17 / 20)), Color.Gray, 0, new Vector2(spriteFont.MeasureString("Esc").X / 2, spriteFont.MeasureString("Esc").Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                            }
                            else
                            {
                                spriteBatch.Draw(Contour, new Vector2((10 + GameWidth * 16 / 20), (10 + GameHeight * 17 / 20)), new Rectangle(0, 0, Contour.Width, Contour.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, Contour.Height / 2), 1, SpriteEffects.None, 0f);
                                spriteBatch.Draw(B_Button, new Vector2((10 + GameWidth * 16 / 20), (10 + GameHeight * 17 / 20)), new Rectangle(0, 0, 32, 32), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(32 / 2, 32 / 2), 1, SpriteEffects.None, 0f);
                                spriteBatch.Draw(Contour, new Vector2((GameWidth * 16 / 20), (GameHeight * 17 / 20)), new Rectangle(0, 0, Contour.Width, Contour.Height), Color.White, MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, Contour.Height / 2), 1, SpriteEffects.None, 0f);
                                spriteBatch.Draw(B_Button, new Vector2((GameWidth * 16 / 20), (GameHeight * 17 / 20)), new Rectangle(0, 0, 32, 32), Color.White, MathHelper.ToRadians(0), new Vector2(32 / 2, 32 / 2), 1, SpriteEffects.None, 0f);
                            }
                            #endregion
                            spriteBatch.DrawString(spriteFontMenuMid, "BACK", new Vector2((GameWidth * 16 / 20 + 50), (GameHeight * 17 / 20 - 6)), new Color(0, 0, 0, 90));
                            spriteBatch.DrawString(spriteFontMenuMid, "BACK", new Vector2((GameWidth * 16 / 20 + 40), (GameHeight * 17 / 20 - 16)), Color.GhostWhite);

                            // This closes the prompt batch opened at the top of the block. Begin
                            // and End sit inside the same condition, so the pair stays balanced
                            // for every state.
                            spriteBatch.End();
                        }
                    #endregion

                        #region Main Title

                        // Title screen: the logo centred with a double shadow, then a pulsing
                        // start prompt at 7/10 of the height, then the lit logo on top.
                        if (gameState.State == "Main Title")
                        {
                            #region Logo
                            // Deferred sorting with alpha blending is the same as a default Begin,
                            // here stated explicitly.
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                            spriteBatch.Draw(t2dLogo, new Vector2((GameWidth / 2 + 10), (GameHeight / 2  + 10)), new Rectangle(0, 0, t2dLogo.Width, t2dLogo.Height), new Color(0, 0,0, 90), MathHelper.ToRadians(0), new Vector2(t2dLogo.Width / 2, t2dLogo.Height / 2), 1, SpriteEffects.None, 0f);
                            spriteBatch.Draw(t2dLogo, new Vector2((GameWidth / 2 + 15), (GameHeight / 2 + 15)), new Rectangle(0, 0, t2dLogo.Width, t2dLogo.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(t2dLogo.Width / 2, t2dLogo.Height / 2), 1, SpriteEffects.None, 0f);

                            #region pじss
                            // The keyboard prompt reads Press ... To Start with a run of spaces in
                            // the middle. The Space key image sits 36 pixels left of centre to
                            // fill that gap. Key and text both scale by 1 + MenuBarAlpha/10000, so
                            // they pulse together.
                            if (gameManager.player[1].Controls == "Keyboard")
                            {
                                spriteBatch.Draw(t2dComputerSpaceKey, new Vector2(10 + GameWidth / 2 - 36, (10 + GameHeight * 7 / 10)), new Rectangle(0, 0, t2dComputerSpaceKey.Width, t2dComputerSpaceKey.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(t2dComputerSpaceKey.Width / 2, t2dComputerSpaceKey.Height / 2), 1 + (float)MenuBarAlpha / 10000, SpriteEffects.None, 0f);
                                spriteBatch.Draw(t2dComputerSpaceKey, new Vector2((GameWidth / 2 - 36), (GameHeight * 7 / 10)), new Rectangle(0, 0, t2dComputerSpaceKey.Width, t2dComputerSpaceKey.Height), new Color(MenuBarAlpha / 2 + 200, MenuBarAlpha / 2 + 200, MenuBarAlpha / 2 + 200, 255), MathHelper.ToRadians(0), new Vector2(t2dComputerSpaceKey.Width / 2, t2dComputerSpaceKey.Height / 2), 1 + (float)MenuBarAlpha / 10000, SpriteEffects.None, 0f);

                                // The key name is placed by its top-left corner: half its measured
                                // size is subtracted from the key's centre and truncated to whole
                                // pixels, which centres it on the key.
                                spriteBatch.DrawString(spriteFont, "SPACE", new Vector2((GameWidth / 2 - 36 - (int)spriteFont.MeasureString("SPACE").X / 2), (GameHeight * 7 / 10 - (int)spriteFont.MeasureString("SPACE").Y / 2)), Color.Gray);
                            
                                spriteBatch.DrawString(spriteFontMenu, "Press              To Start", new Vector2((GameWidth / 2 + 6), (GameHeight * 7 / 10 + 6)), new Color(0, 0, 0, 90), 0, new Vector2(spriteFontMenu.MeasureString("Press              To Start").X / 2, spriteFontMenu.MeasureString("Press              To Start").Y / 2), 1.0f + (float)MenuBarAlpha / 10000, SpriteEffects.None, 0.0f);
                                spriteBatch.DrawString(spriteFontMenu, "Press              To Start", new Vector2((GameWidth / 2), (GameHeight * 7 / 10)), Color.GhostWhite, 0, new Vector2(spriteFontMenu.MeasureString("Press              To Start").X / 2, spriteFontMenu.MeasureString("Press              To Start").Y / 2), 1.0f + (float)MenuBarAlpha / 10000, SpriteEffects.None, 0.0f);
                            }
                            else
                            {
                                // Gamepad players get a plain Press Start line with no button
                                // image.
                                spriteBatch.DrawString(spriteFontMenu, "Press Start", new Vector2((GameWidth / 2 + 6), (GameHeight * 7 / 10 + 6)), new Color(0, 0, 0, 90), 0, new Vector2(spriteFontMenu.MeasureString("Press Start").X / 2, spriteFontMenu.MeasureString("Press Start").Y / 2), 1.0f + (float)MenuBarAlpha / 10000, SpriteEffects.None, 0.0f);
                                spriteBatch.DrawString(spriteFontMenu, "Press Start", new Vector2((GameWidth / 2), (GameHeight * 7 / 10)), Color.GhostWhite, 0, new Vector2(spriteFontMenu.MeasureString("Press Start").X / 2, spriteFontMenu.MeasureString("Press Start").Y / 2), 1.0f + (float)MenuBarAlpha / 10000, SpriteEffects.None, 0.0f);
                            }
                            #endregion
                            spriteBatch.End();
                            // The lit logo is drawn last in its own batch, so it sits above
                            // everything drawn before it on the title.
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                            spriteBatch.Draw(t2dLogo, new Vector2((GameWidth / 2), (GameHeight / 2)), new Rectangle(0, 0, t2dLogo.Width, t2dLogo.Height), new Color(MenuBarAlpha / 2 + 200, MenuBarAlpha / 2 + 200, MenuBarAlpha / 2 + 200, 255), MathHelper.ToRadians(0), new Vector2(t2dLogo.Width / 2, t2dLogo.Height / 2), 1, SpriteEffects.None, 0f);
                            spriteBatch.End();
                            #endregion
                        }
                        #endregion

                        #region Inger Face

                        // Option-list menus draw the entries of Lines. Screen Resolutions, Tips
                        // and Challenges have their own layouts, and the remaining listed states
                        // share the centred list further below.
                        if (gameState.State == "Main Menu" || gameState.State == "Music Game Menu" || gameState.State == "Survivor Game Menu"
                             || gameState.State == "Pause" || gameState.State == "Options" || gameState.State == "Difficulty Menu"
                             || gameState.State == "Start Game Menu" || gameState.State == "Controller Screen" || gameState.State == "Video"
                             || gameState.State == "Screen Resolutions" || gameState.State == "Tips" || gameState.State == "Audio" || gameState.State == "Challenges")
                        {
                            spriteBatch.Begin();

                            if (gameState.State == "Screen Resolutions")
                            {
                                #region menu screen resolutions
                                // The resolution list starts at index 1 and anchors on the left
                                // column. The selected entry gets its Selected colour and the
                                // pulse scale, others their Unselected colour, and indices of 20
                                // and above are drawn only when selected.
                                for (int i = 1; i <= MaxChoice; i++)
                                {
                                    if (Choice == i)
                                    {
                                        spriteBatch.DrawString(spriteFontMenuMid, Lines[i].Str, vLeftMenuTextShadow[i], new Color(0, 0, 0, 90), 0, new Vector2(spriteFontMenuMidSelected.MeasureString(((object)Lines[i].Str).ToString()).X / 2, spriteFontMenuMidSelected.MeasureString(((object)Lines[i].Str).ToString()).Y / 2), 1.0f + (float)MenuBarAlpha / 10000, SpriteEffects.None, 0.0f);
                                        spriteBatch.DrawString(spriteFontMenuMid, Lines[i].Str, vLeftMenuText[i], Lines[i].Selected, 0, new Vector2(spriteFontMenuMidSelected.MeasureString(((object)Lines[i].Str).ToString()).X / 2, spriteFontMenuMidSelected.MeasureString(((object)Lines[i].Str).ToString()).Y / 2), 1.0f + (float)MenuBarAlpha / 10000, SpriteEffects.None, 0.0f);
                                    }
                                    else if (i < 20)
                                    {
                                        spriteBatch.DrawString(spriteFontMenuMid, Lines[i].Str, vLeftMenuTextShadow[i], new Color(0, 0, 0, 90), 0, new Vector2(spriteFontMenuMidSelected.MeasureString(((object)Lines[i].Str).ToString()).X / 2, spriteFontMenuMidSelected.MeasureString(((object)Lines[i].Str).ToString()).Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                                        spriteBatch.DrawString(spriteFontMenuMid, Lines[i].Str, vLeftMenuText[i], Lines[i].Unselected, 0, new Vector2(spriteFontMenuMidSelected.MeasureString(((object)Lines[i].Str).ToString()).X / 2, spriteFontMenuMidSelected.MeasureString(((object)Lines[i].Str).ToString()).Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                                    }
                                }

                                #endregion
                            }
                            else if (gameState.State == "Tips")
                            {
                                #region menu tips
                                // Tips is a static list: every entry from 1 to MaxChoice is drawn
                                // in its Unselected colour with no highlight, because Choice is
                                // not consulted.
                                for (int i = 1; i <= MaxChoice; i++)
                                {
                                    spriteBatch.DrawString(spriteFontMenuMid, Lines[i].Str, vLeftMenuTextShadow[i], new Color(0, 0, 0, 90), 0, new Vector2(spriteFontMenuMidSelected.MeasureString(((object)Lines[i].Str).ToString()).X / 2, spriteFontMenuMidSelected.MeasureString(((object)Lines[i].Str).ToString()).Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                                    spriteBatch.DrawString(spriteFontMenuMid, Lines[i].Str, vLeftMenuText[i], Lines[i].Unselected, 0, new Vector2(spriteFontMenuMidSelected.MeasureString(((object)Lines[i].Str).ToString()).X / 2, spriteFontMenuMidSelected.MeasureString(((object)Lines[i].Str).ToString()).Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                                }

                                // Five translucent slots sit behind the tip rows, centred on
                                // vCenterMenuText[1] to [5]. The bottom 10 pixels of the slot
                                // texture are cut off, and the origin uses the reduced height so
                                // the slot stays centred.
                                spriteBatch.Draw(t2dMenuSlot, vCenterMenuText[1], new Rectangle(0, 0, t2dMenuSlot.Width, t2dMenuSlot.Height - 10), new Color(30, 30, 40, 60), 0, new Vector2(t2dMenuSlot.Width / 2, (t2dMenuSlot.Height - 10) / 2), 1, SpriteEffects.None, 0f);
                                spriteBatch.Draw(t2dMenuSlot, vCenterMenuText[2], new Rectangle(0, 0, t2dMenuSlot.Width, t2dMenuSlot.Height - 10), new Color(30, 30, 40, 60), 0, new Vector2(t2dMenuSlot.Width / 2, (t2dMenuSlot.Height - 10) / 2), 1, SpriteEffects.None, 0f);
                                spriteBatch.Draw(t2dMenuSlot, vCenterMenuText[3], new Rectangle(0, 0, t2dMenuSlot.Width, t2dMenuSlot.Height - 10), new Color(30, 30, 40, 60), 0, new Vector2(t2dMenuSlot.Width / 2, (t2dMenuSlot.Height - 10) / 2), 1, SpriteEffects.None, 0f);
                                spriteBatch.Draw(t2dMenuSlot, vCenterMenuText[4], new Rectangle(0, 0, t2dMenuSlot.Width, t2dMenuSlot.Height - 10), new Color(30, 30, 40, 60), 0, new Vector2(t2dMenuSlot.Width / 2, (t2dMenuSlot.Height - 10) / 2), 1, SpriteEffects.None, 0f);
                                spriteBatch.Draw(t2dMenuSlot, vCenterMenuText[5], new Rectangle(0, 0, t2dMenuSlot.Width, t2dMenuSlot.Height - 10), new Color(30, 30, 40, 60), 0, new Vector2(t2dMenuSlot.Width / 2, (t2dMenuSlot.Height - 10) / 2), 1, SpriteEffects.None, 0f);

                                // Five icon textures sit on the left anchors of rows 1 to 5, so
                                // each icon pairs with the tip text of the same index.
                                spriteBatch.Draw(t2dLifeUp, vLeftMenuText[1], new Rectangle(0, 0, t2dLifeUp.Width, t2dLifeUp.Height), Color.White, 0, new Vector2(t2dLifeUp.Width / 2, t2dLifeUp.Height / 2), 1.0f, SpriteEffects.None, 0.0f);
                                spriteBatch.Draw(t2dPowerUp, vLeftMenuText[2], new Rectangle(0, 0, t2dLifeUp.Width, t2dLifeUp.Height), Color.White, 0, new Vector2(t2dLifeUp.Width / 2, t2dLifeUp.Height / 2), 1.0f, SpriteEffects.None, 0.0f);
                                spriteBatch.Draw(t2dBombs, vLeftMenuText[3], new Rectangle(0, 0, t2dLifeUp.Width, t2dLifeUp.Height), Color.White, 0, new Vector2(t2dLifeUp.Width / 2, t2dLifeUp.Height / 2), 1.0f, SpriteEffects.None, 0.0f);
                                spriteBatch.Draw(t2dQuintFire, vLeftMenuText[4], new Rectangle(0, 0, t2dLifeUp.Width, t2dLifeUp.Height), Color.White, 0, new Vector2(t2dLifeUp.Width / 2, t2dLifeUp.Height / 2), 1.0f, SpriteEffects.None, 0.0f);
                                spriteBatch.Draw(t2dWaves, vLeftMenuText[5], new Rectangle(0, 0, t2dLifeUp.Width, t2dLifeUp.Height), Color.White, 0, new Vector2(t2dLifeUp.Width / 2, t2dLifeUp.Height / 2), 1.0f, SpriteEffects.None, 0.0f);
                                #endregion
                            }
                            else if (gameState.State == "Challenges")
                            {
                                #region menu challenges
                                for (int i = 1; i <= MaxChoice; i++)
                                {
                                    if (iPage == 1)
                                    {
                                        if (Choice == i)
                                        {
                                            spriteBatch.DrawString(spriteFont, Lines[i].Str, vCenterMenuTextShadow[i], new Color(0, 0, 0, 90), 0, new Vector2(-280 + spriteFont.MeasureString(Lines[i].Str).X, spriteFont.MeasureString(Lines[i].Str).Y / 2), 1.0f + (float)MenuBarAlpha / 10000, SpriteEffects.None, 0.0f);
                                            spriteBatch.DrawString(spriteFont, Lines[i].Str, vCenterMenuText[i], Lines[i].Selected, 0, new Vector2(-280 + spriteFont.MeasureString(Lines[i].Str).X, spriteFont.MeasureString(Lines[i].Str).Y / 2), 1.0f + (float)MenuBarAlpha / 10000, SpriteEffects.None, 0.0f);
                                        }
                                        else if (i <= 8)
                                        {
                                            spriteBatch.DrawString(spriteFont, Lines[i].Str, vCenterMenuTextShadow[i], new Color(0, 0, 0, 90), 0, new Vector2(-280 + spriteFont.MeasureString(Lines[i].Str).X, spriteFont.MeasureString(Lines[i].Str).Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                                            spriteBatch.DrawString(spriteFont, Lines[i].Str, vCenterMenuText[i], Lines[i].Unselected, 0, new Vector2(-280 + spriteFont.MeasureString(Lines[i].Str).X, spriteFont.MeasureString(Lines[i].Str).Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                                        }   

                                        // Each row gets a completion mark from Challenges[i], so
                                        // that array must cover indices 1 to MaxChoice. The mark's
                                        // origin is its bottom centre, placing it just above
                                        // vRightMenuText[i]. A completed mark fades with
                                        // MenuBarAlpha, while an incomplete one stays static dark
                                        // grey.
                                        if (savesAndAchievements.Challenges[i] == true)
                                        {
                                            spriteBatch.Draw(t2dOK, vRightMenuText[i], new Rectangle(0, 0, t2dOK.Width, t2dOK.Height), new Color(120, 120, 120, MenuBarAlpha), MathHelper.ToRadians(0), new Vector2(t2dOK.Width / 2, t2dOK.Height), 1, SpriteEffects.None, 0f);
                                        }
                                        else
                                        {
                                            spriteBatch.Draw(t2dNotOK, vRightMenuText[i], new Rectangle(0, 0, t2dNotOK.Width, t2dNotOK.Height), new Color(60, 60, 60, 255), MathHelper.ToRadians(0), new Vector2(t2dNotOK.Width / 2, t2dNotOK.Height), 1, SpriteEffects.None, 0f);
                                        }
                                    }

                                }
                                #endregion
                            }
                            else
                            {
                                #region various menus
                                // The shared centred list for the remaining states starts at index
                                // 0. The selected entry uses the selected font and pulse scale,
                                // others the regular font at scale 1, and entries above 8 appear
                                // only when selected. Nothing is drawn unless iPage is 1.
                                for (int i = 0; i <= MaxChoice; i++)
                                {
                                    if (iPage == 1)
                                    {
                                        if (Choice == i)
                                        {
                                            spriteBatch.DrawString(spriteFontMenuMidSelected, Lines[i].Str, vCenterMenuTextShadow[i], new Color(0, 0, 0, 90), 0, new Vector2(spriteFontMenuMidSelected.MeasureString(((object)Lines[i].Str).ToString()).X / 2, spriteFontMenuMidSelected.MeasureString(((object)Lines[i].Str).ToString()).Y / 2), 1.0f + (float)MenuBarAlpha / 10000, SpriteEffects.None, 0.0f);
                                            spriteBatch.DrawString(spriteFontMenuMidSelected, Lines[i].Str, vCenterMenuText[i], Lines[i].Selected, 0, new Vector2(spriteFontMenuMidSelected.MeasureString(((object)Lines[i].Str).ToString()).X / 2, spriteFontMenuMidSelected.MeasureString(((object)Lines[i].Str).ToString()).Y / 2), 1.0f + (float)MenuBarAlpha / 10000, SpriteEffects.None, 0.0f);
                                        }
                                        else if (i <= 8)
                                        {
                                            spriteBatch.DrawString(spriteFontMenuMid, Lines[i].Str, vCenterMenuTextShadow[i], new Color(0, 0, 0, 90), 0, new Vector2(spriteFontMenuMid.MeasureString(((object)Lines[i].Str).ToString()).X / 2, spriteFontMenuMid.MeasureString(((object)Lines[i].Str).ToString()).Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                                            spriteBatch.DrawString(spriteFontMenuMid, Lines[i].Str, vCenterMenuText[i], Lines[i].Unselected, 0, new Vector2(spriteFontMenuMid.MeasureString(((object)Lines[i].Str).ToString()).X / 2, spriteFontMenuMid.MeasureString(((object)Lines[i].Str).ToString()).Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                                        }
                                    }
                                }
                                #endregion
                            }
                            
                            // This End closes the single batch opened for every option-list state,
                            // whichever layout branch ran.
                            spriteBatch.End();
                        }




                        #endregion

                    #region Infos panels
                    // Sound test panel: the title of the highlighted track is looked up from
                    // Choice 1 to 12 into the shared sAchievmentsDescription field. Any other
                    // Choice leaves the previous text in place.
                    if (gameState.State == "SoundTracks Menu")
                    {
                        #region songs titles
                        if (Choice == 1)
                            sAchievmentsDescription = "Main Theme";

                        if (Choice == 2)
                            sAchievmentsDescription = "The Space Station";

                        if (Choice == 3)
                            sAchievmentsDescription = "Conviction";

                        if (Choice == 4)
                            sAchievmentsDescription = "The Hero Of The Situation";

                        if (Choice == 5)
                            sAchievmentsDescription = "Mysterious Place";

                        if (Choice == 6)
                            sAchievmentsDescription = "Rock'n'Roll Destruction";

                        if (Choice == 7)
                            sAchievmentsDescription = "I See The Light";

                        if (Choice == 8)
                            sAchievmentsDescription = "The Stress Zone";

                        if (Choice == 9)
                            sAchievmentsDescription = "Bosses Theme";

                        if (Choice == 10)
                            sAchievmentsDescription = "Asteroids Rush";

                        if (Choice == 11)
                            sAchievmentsDescription = "Main Theme - The End";

                        if (Choice == 12)
                            sAchievmentsDescription = "Main Theme - Stage Clear";
                        #endregion


                        #region draw songlist
                        // Track grid: each cell draws a shadow in the shape of the matching
                        // achievement icon, an empty icon frame on top, and the track number.
                        spriteBatch.Begin();

                        // The loop indexes t2dAchievements, vIconPlace and vIconPlaceShadow from 1
                        // to MaxChoice, so each must have more than MaxChoice entries.
                        for (int i = 1; i <= MaxChoice; i++)
                        {
                            spriteBatch.Draw(t2dAchievements[i], vIconPlaceShadow[i], new Rectangle(0, 0, t2dAchievements[i].Width, t2dAchievements[i].Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(t2dAchievements[i].Width / 2, t2dAchievements[i].Height / 2), 1, SpriteEffects.None, 0f);
                            spriteBatch.Draw(t2dIconEmpty, vIconPlace[i], new Rectangle(0, 0, t2dIconEmpty.Width, t2dIconEmpty.Height), Color.White, MathHelper.ToRadians(0), new Vector2(t2dIconEmpty.Width / 2, t2dIconEmpty.Height / 2), 1, SpriteEffects.None, 0f);
                            
                            // Numbers below 10 get a leading zero, so every cell shows two digits;
                            // 7 becomes 07 and 12 stays 12.
                            if (i < 10)
                                spriteBatch.DrawString(spriteFontMenuMidSelected, "0" + i.ToString(), vIconPlace[i], Color.Black, MathHelper.ToRadians(0), new Vector2(spriteFontMenuMidSelected.MeasureString("0" + i.ToString()).X / 2, spriteFontMenuMidSelected.MeasureString("0" + i.ToString()).Y / 2), 1, SpriteEffects.None, 0f);
                            else
                                spriteBatch.DrawString(spriteFontMenuMidSelected, i.ToString(), vIconPlace[i], Color.Black, MathHelper.ToRadians(0), new Vector2(spriteFontMenuMidSelected.MeasureString(i.ToString()).X / 2, spriteFontMenuMidSelected.MeasureString(i.ToString()).Y / 2), 1, SpriteEffects.None, 0f);
                        }
                        
                        // The selector frame is drawn after all cells, so it lies on top of the
                        // cell at vIconPlace[Choice].
                        spriteBatch.Draw(t2dIconSelector, vIconPlace[Choice], new Rectangle(0, 0, t2dIconSelector.Width, t2dIconSelector.Height), Color.White, MathHelper.ToRadians(0), new Vector2(t2dIconSelector.Width / 2, t2dIconSelector.Height / 2), 1, SpriteEffects.None, 0f);
                        // The track title is centred at half width and four tenths height, in gold
                        // with a shadow 10 pixels right and down.
                        spriteBatch.DrawString(spriteFontMenu, sAchievmentsDescription, new Vector2(GameWidth / 2 + 10, GameHeight * 4 / 10 + 10), new Color(0, 0, 0, 90), 0, new Vector2(spriteFontMenu.MeasureString(sAchievmentsDescription).X / 2, spriteFontMenu.MeasureString(sAchievmentsDescription).Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                        spriteBatch.DrawString(spriteFontMenu, sAchievmentsDescription, new Vector2(GameWidth / 2, GameHeight * 4 / 10), Color.Gold, 0, new Vector2(spriteFontMenu.MeasureString(sAchievmentsDescription).X / 2, spriteFontMenu.MeasureString(sAchievmentsDescription).Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                        spriteBatch.End();
                        #endregion
                    }

                    // Achievements panel: Choice 1 to 20 selects the title; other values keep the
                    // last title.
                    if (gameState.State == "Achievements")
                    {
                        #region achievements
                        if (Choice == 1)
                            AchievementTitle = "End Of The Universe";
                        
                        if (Choice == 2)
                            AchievementTitle = "Time Commander";
                        
                        if (Choice == 3)
                            AchievementTitle = "Anti-Bomb Ship";
                        
                        if (Choice == 4)
                            AchievementTitle = "Immortal";
                        
                        if (Choice == 5)
                            AchievementTitle = "Asteroids Challenger";
                        
                        if (Choice == 6)
                            AchievementTitle = "Time Master";
                        
                        if (Choice == 7)
                            AchievementTitle = "valiant knight";
                        
                        if (Choice == 8)
                            AchievementTitle = "Threatened Species";
                        
                        if (Choice == 9)
                            AchievementTitle = "The Cowlector";

                        if (Choice == 10)
                            AchievementTitle = "15 Alien Artefacts";

                        if (Choice == 11)
                            AchievementTitle = "All The 35 Alien Artefacts";

                        if (Choice == 12)
                            AchievementTitle = "1st Hardcore Gamer Degree";

                        if (Choice == 13)
                            AchievementTitle = "2nd Hardcore Gamer Degree";

                        if (Choice == 14)
                            AchievementTitle = "3rd Hardcore Gamer Degree";

                        if (Choice == 15)
                            AchievementTitle = "4th Hardcore Gamer Degree";

                        if (Choice == 16)
                            AchievementTitle = "5th Hardcore Gamer Degree";

                        if (Choice == 17)
                            AchievementTitle = "6th Hardcore Gamer Degree";

                        if (Choice == 18)
                            AchievementTitle = "7th Hardcore Gamer Degree";

                        if (Choice == 19)
                            AchievementTitle = "Th3 H4rdC0r3 g4m3r";

                        if (Choice == 20)
                            AchievementTitle = "Overdriven";


                        #endregion

                        #region draw 20 achievements
                        spriteBatch.Begin();
                        // All twenty icons are drawn from index 1, so t2dAchievements,
                        // Achievements and the icon position arrays need at least 21 entries. An
                        // earned achievement shows its icon and an unearned one the lock icon,
                        // both over the icon-shaped shadow.
                        for (int i = 1; i < 21; i++)
                        {
                            spriteBatch.Draw(t2dAchievements[i], vIconPlaceShadow[i], new Rectangle(0, 0, t2dAchievements[i].Width, t2dAchievements[i].Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(t2dAchievements[i].Width / 2, t2dAchievements[i].Height / 2), 1, SpriteEffects.None, 0f);

                            if (savesAndAchievements.Achievements[i] == true)
                            {
                                spriteBatch.Draw(t2dAchievements[i], vIconPlace[i], new Rectangle(0, 0, t2dAchievements[i].Width, t2dAchievements[i].Height), Color.White, MathHelper.ToRadians(0), new Vector2(t2dAchievements[i].Width / 2, t2dAchievements[i].Height / 2), 1, SpriteEffects.None, 0f);
                            }
                            else
                            {
                                spriteBatch.Draw(t2dLockIcon, vIconPlace[i], new Rectangle(0, 0, t2dLockIcon.Width, t2dLockIcon.Height), Color.White, MathHelper.ToRadians(0), new Vector2(t2dLockIcon.Width / 2, t2dLockIcon.Height / 2), 1, SpriteEffects.None, 0f);
                            }

                        }

                        // The selector is drawn after the grid, so it frames the chosen icon from
                        // above.
                        spriteBatch.Draw(t2dIconSelector, vIconPlace[Choice], new Rectangle(0, 0, t2dIconSelector.Width, t2dIconSelector.Height), Color.White, MathHelper.ToRadians(0), new Vector2(t2dIconSelector.Width / 2, t2dIconSelector.Height / 2), 1, SpriteEffects.None, 0f);
                        // The description under the grid is whatever sAchievmentsDescription holds
                        // at this point; this method does not set it for the achievements state.
                        spriteBatch.DrawString(spriteFont, "Description:", new Vector2((GameWidth / 20) + 10, ((GameHeight * 17) / 20) + 10), new Color(0, 0, 0, 90));
                        spriteBatch.DrawString(spriteFont, "Description:", new Vector2((GameWidth / 20), ((GameHeight * 17) / 20)), Color.GhostWhite);
                        spriteBatch.DrawString(spriteFont, sAchievmentsDescription, new Vector2((GameWidth * 4 / 20) + 10, ((GameHeight * 17) / 20) + 10), new Color(0, 0, 0, 90));
                        spriteBatch.DrawString(spriteFont, sAchievmentsDescription, new Vector2((GameWidth * 4 / 20), ((GameHeight * 17) / 20)), Color.GhostWhite);


                        // The title is centred at half width and four tenths height, the same spot
                        // the sound test uses for its track name.
                        spriteBatch.DrawString(spriteFontMenu, AchievementTitle, new Vector2(GameWidth / 2 + 10, GameHeight * 4 / 10 + 10), new Color(0, 0, 0, 90), 0, new Vector2(spriteFontMenu.MeasureString(AchievementTitle).X / 2, spriteFontMenu.MeasureString(AchievementTitle).Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                        spriteBatch.DrawString(spriteFontMenu, AchievementTitle, new Vector2(GameWidth / 2, GameHeight * 4 / 10), Color.Gold, 0, new Vector2(spriteFontMenu.MeasureString(AchievementTitle).X / 2, spriteFontMenu.MeasureString(AchievementTitle).Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                        spriteBatch.End();
                        #endregion
                    }
                    
                    // The arcade menu gets an extra prompt at 3/20 of the width for changing
                    // difficulty: keyboard players see an X written on the generic key, gamepad
                    // players the X button.
                    if (gameState.State == "Arcade Game Menu")
                    {
                        #region draw pじ keys
                        spriteBatch.Begin();
                        if (gameManager.player[1].Controls == "Keyboard")
                        {
                            // This keyboard key uses a fixed 32 by 32 source cell and origin (16,
                            // 16), not the texture size the other key prompts use.
                            spriteBatch.Draw(t2dComputerKey, new Vector2((10 + GameWidth * 3 / 20), (10 + GameHeight * 17 / 20)), new Rectangle(0, 0, 32, 32), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(32 / 2, 32 / 2), 1.5f, SpriteEffects.None, 0f);
                            spriteBatch.Draw(t2dComputerKey, new Vector2((GameWidth * 3 / 20), (GameHeight * 17 / 20)), new Rectangle(0, 0, 32, 32), Color.White, MathHelper.ToRadians(0), new Vector2(32 / 2, 32 / 2), 1.5f, SpriteEffects.None, 0f);

                            spriteBatch.DrawString(spriteFont, "X", new Vector2((GameWidth * 3 / 20), (GameHeight * 17 / 20)), Color.Gray, 0, new Vector2(spriteFont.MeasureString("X").X / 2, spriteFont.MeasureString("X").Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                        }
                        else
                        {
                            spriteBatch.Draw(Contour, new Vector2((10 + GameWidth * 3 / 20), (10 + GameHeight * 17 / 20)), new Rectangle(0, 0, Contour.Width, Contour.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, Contour.Height / 2), 1, SpriteEffects.None, 0f);
                            spriteBatch.Draw(X_Button, new Vector2((10 + GameWidth * 3 / 20), (10 + GameHeight * 17 / 20)), new Rectangle(0, 0, 32, 32), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(32 / 2, 32 / 2), 1, SpriteEffects.None, 0f);
                            spriteBatch.Draw(Contour, new Vector2((GameWidth * 3 / 20), (GameHeight * 17 / 20)), new Rectangle(0, 0, Contour.Width, Contour.Height), Color.White, MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, Contour.Height / 2), 1, SpriteEffects.None, 0f);
                            spriteBatch.Draw(X_Button, new Vector2((GameWidth * 3 / 20), (GameHeight * 17 / 20)), new Rectangle(0, 0, 32, 32), Color.White, MathHelper.ToRadians(0), new Vector2(32 / 2, 32 / 2), 1, SpriteEffects.None, 0f);
                        }

                        spriteBatch.DrawString(spriteFontMenuMid, "Change Difficulty", new Vector2((GameWidth * 3 / 20 + 50), (GameHeight * 17 / 20 - 6)), new Color(0, 0, 0, 90));
                        spriteBatch.DrawString(spriteFontMenuMid, "Change Difficulty", new Vector2((GameWidth * 3 / 20 + 40), (GameHeight * 17 / 20 - 16)), Color.GhostWhite);
                        spriteBatch.End();
                        #endregion
                    }
                    // In demo mode the main menu adds a Buy prompt in the same spot, in gamepad
                    // X-button form only.
                    if (DemoMode == true && gameState.State == "Main Menu")
                    {
                        #region draw pじ keys
                        spriteBatch.Begin();
                        
                        spriteBatch.Draw(Contour, new Vector2((10 + GameWidth * 3 / 20), (10 + GameHeight * 17 / 20)), new Rectangle(0, 0, Contour.Width, Contour.Height), new Color(0, 0, 0, 90), MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, Contour.Height / 2), 1, SpriteEffects.None, 0f);
                        spriteBatch.Draw(X_Button, new Vector2((10 + GameWidth * 3 / 20), (10 + GameHeight * 17 / 20)), new Rectangle(0, 0, 32, 32), new Color(0, 0, 0, 90), MathHelper.ToRadians(0), new Vector2(32 / 2, 32 / 2), 1, SpriteEffects.None, 0f);
                        spriteBatch.Draw(Contour, new Vector2((GameWidth * 3 / 20), (GameHeight * 17 / 20)), new Rectangle(0, 0, Contour.Width, Contour.Height), Color.White, MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, Contour.Height / 2), 1, SpriteEffects.None, 0f);
                        spriteBatch.Draw(X_Button, new Vector2((GameWidth * 3 / 20), (GameHeight * 17 / 20)), new Rectangle(0, 0, 32, 32), Color.White, MathHelper.ToRadians(0), new Vector2(32 / 2, 32 / 2), 1, SpriteEffects.None, 0f);
                        
                        spriteBatch.DrawString(spriteFontMenuMid, "Buy", new Vector2((GameWidth * 3 / 20 + 50), (GameHeight * 17 / 20 - 6)), new Color(0, 0, 0, 90));
                        spriteBatch.DrawString(spriteFontMenuMid, "Buy", new Vector2((GameWidth * 3 / 20 + 40), (GameHeight * 17 / 20 - 16)), Color.GhostWhite);
                        spriteBatch.End();
                        #endregion
                    }

                    if (gameState.State == "Local Highscores")
                    {
                        Lines[0].Str = "    1st";
                        Lines[1].Str = "    2nd";
                        Lines[2].Str = "    3rd";
                        Lines[3].Str = "    4th";
                        Lines[4].Str = "    5th";
                        Lines[5].Str = "    6th";
                        Lines[6].Str = "    7th";
                        Lines[7].Str = "    8th";

                        spriteBatch.Begin();
                        HighscoreTitle = "Local Highscores";
                        // The table title sits at 3/11 of the height plus 8, with its shadow 10
                        // pixels further right and down.
                        spriteBatch.DrawString(spriteFontMenu, HighscoreTitle, new Vector2(GameWidth / 2 + 10, GameHeight * 3 / 11 + 18), new Color(0, 0, 0, 90), 0, new Vector2(spriteFontMenu.MeasureString(HighscoreTitle).X / 2, spriteFontMenu.MeasureString(HighscoreTitle).Y / 2), 1.0f, SpriteEffects.None, 0.0f);
                        spriteBatch.DrawString(spriteFontMenu, HighscoreTitle, new Vector2(GameWidth / 2, GameHeight * 3 / 11 + 8), Color.Gold, 0, new Vector2(spriteFontMenu.MeasureString(HighscoreTitle).X / 2, spriteFontMenu.MeasureString(HighscoreTitle).Y / 2), 1.0f, SpriteEffects.None, 0.0f);

                        #region list
                        // Eight rows are drawn, so BestScores and BestPlayers need entries 1 to 8.
                        for (int i = 0; i < 8; i++)
                        {
                            // Each row's slot uses origin (half width, -5), so it hangs 5 pixels
                            // below vCenterMenuText2[i], horizontally centred; the bottom 20
                            // pixels of the slot texture are cut.
                            spriteBatch.Draw(t2dMenuSlot, vCenterMenuText2[i], new Rectangle(0, 0, t2dMenuSlot.Width, t2dMenuSlot.Height - 20), new Color(30, 30, 40, 60), 0, new Vector2(t2dMenuSlot.Width / 2, -5), 1, SpriteEffects.None, 0f);
                            // Both colours are reset to white so rank labels do not keep a
                            // highlight from another menu.
                            Lines[i].Unselected = Color.White;
                            Lines[i].Selected = Color.White;
                            // Column origins come from spriteFontBig measurements of fixed digit
                            // strings, not from the text drawn, so each column keeps a fixed
                            // offset whatever the score or name length. For example, the rank
                            // column is shifted left by half the width of "00".
                            spriteBatch.DrawString(spriteFontMenuMid, Lines[i].Str, vLeftMenuTextShadow[i], new Color(0, 0, 0, 90), 0, new Vector2(spriteFontBig.MeasureString("00").X / 2, 0), 1.0f, SpriteEffects.None, 0.0f);
                            spriteBatch.DrawString(spriteFontMenuMid, Lines[i].Str, vLeftMenuText[i], Color.GhostWhite, 0, new Vector2(spriteFontBig.MeasureString("00").X / 2, 0), 1.0f, SpriteEffects.None, 0.0f);
                            spriteBatch.DrawString(spriteFontMenuMid, "   |  ", vCenterMenuTextShadow2[i], new Color(0, 0, 0, 90), 0, new Vector2(spriteFontBig.MeasureString("000000000").X / 2, 0), 1.0f, SpriteEffects.None, 0.0f);
                            spriteBatch.DrawString(spriteFontMenuMid, "   |  ", vCenterMenuText2[i], Color.GhostWhite, 0, new Vector2(spriteFontBig.MeasureString("000000000").X / 2, 0), 1.0f, SpriteEffects.None, 0.0f);
                            // The score uses the dedicated score font with five leading spaces and
                            // an origin 4 pixels down, which raises it 4 pixels to line up with
                            // the separator text.
                            spriteBatch.DrawString(spriteFontScore, "     " + savesAndAchievements.WorldScores.BestScores[i + 1].ToString(), vCenterMenuTextShadow2[i], new Color(0, 0, 0, 90), 0, new Vector2(spriteFontBig.MeasureString("000000000").X / 2, 4), 1.0f, SpriteEffects.None, 0.0f);
                            spriteBatch.DrawString(spriteFontScore, "     " + savesAndAchievements.WorldScores.BestScores[i + 1].ToString(), vCenterMenuText2[i], Color.GhostWhite, 0, new Vector2(spriteFontBig.MeasureString("000000000").X / 2, 4), 1.0f, SpriteEffects.None, 0.0f);       
                            spriteBatch.DrawString(spriteFontMenuMid, "  |  ", vRightMenuTextShadow[i], new Color(0, 0, 0, 90), 0, new Vector2(spriteFontBig.MeasureString("0000000").X / 2, 0), 1.0f, SpriteEffects.None, 0.0f);
                            spriteBatch.DrawString(spriteFontMenuMid, "  |  ", vRightMenuText[i], Color.GhostWhite, 0, new Vector2(spriteFontBig.MeasureString("0000000").X / 2, 0), 1.0f, SpriteEffects.None, 0.0f);
                            // Player names get the same five-space indent, placed after the second
                            // separator in the right column.
                            spriteBatch.DrawString(spriteFontMenuMid, "     " + savesAndAchievements.WorldScores.BestPlayers[i + 1], vRightMenuTextShadow[i], new Color(0, 0, 0, 90), 0, new Vector2(spriteFontBig.MeasureString("0000000").X / 2, 0), 1.0f, SpriteEffects.None, 0.0f);
                            spriteBatch.DrawString(spriteFontMenuMid, "     " + savesAndAchievements.WorldScores.BestPlayers[i + 1], vRightMenuText[i], Color.GhostWhite, 0, new Vector2(spriteFontBig.MeasureString("0000000").X / 2, 0), 1.0f, SpriteEffects.None, 0.0f);
                        }
                        #endregion
                        spriteBatch.End();
                    }

                    // End screen: artwork on the right and a column of text scrolling up.
                    if (gameState.State == "End Game")
                    {
                        #region draw end game texts
                        int XEndTexts = 160;
                        if (YEndTexts > 0)
                        {
                            YEndTexts--;
                        }

                        spriteBatch.Begin();
                        // The artwork is centred at four fifths of the width and half the height,
                        // clear of the text column on the left.
                        spriteBatch.Draw(t2dOverdrivenArtWork, new Vector2((GameWidth * 4 / 5), GameHeight / 2), new Rectangle(0, 0, t2dOverdrivenArtWork.Width, t2dOverdrivenArtWork.Height), Color.White, 0, new Vector2(t2dOverdrivenArtWork.Width / 2, t2dOverdrivenArtWork.Height / 2), 1.0f, SpriteEffects.None, 0.0f);
                        // Lines sit 20 pixels apart starting at YEndTexts + 20; empty strings keep
                        // the spacing for the gaps.
                        spriteBatch.DrawString(spriteFont, "Congratulations !", new Vector2(XEndTexts, YEndTexts + 20), Color.White);
                        spriteBatch.DrawString(spriteFont, "", new Vector2(XEndTexts, YEndTexts + 40), Color.White);
                        spriteBatch.DrawString(spriteFont, "The Galaxy Is Now ", new Vector2(XEndTexts, YEndTexts + 60), Color.White);
                        spriteBatch.DrawString(spriteFont, "Out of the Menace", new Vector2(XEndTexts, YEndTexts + 80), Color.White);
                        spriteBatch.DrawString(spriteFont, "Of The Kruthians.", new Vector2(XEndTexts, YEndTexts + 100), Color.White);
                        spriteBatch.DrawString(spriteFont, "", new Vector2(XEndTexts, YEndTexts + 120), Color.White);
                        spriteBatch.DrawString(spriteFont, "But for how long ?", new Vector2(XEndTexts, YEndTexts + 140), Color.White);
                        spriteBatch.DrawString(spriteFont, "", new Vector2(XEndTexts, YEndTexts + 160), Color.White);
                        spriteBatch.DrawString(spriteFont, "", new Vector2(XEndTexts, YEndTexts + 180), Color.White);
                        spriteBatch.DrawString(spriteFont, "", new Vector2(XEndTexts, YEndTexts + 200), Color.White);
                        spriteBatch.DrawString(spriteFont, "", new Vector2(XEndTexts, YEndTexts + 220), Color.White);
                        spriteBatch.DrawString(spriteFont, "", new Vector2(XEndTexts, YEndTexts + 240), Color.White);
                        spriteBatch.DrawString(spriteFont, "", new Vector2(XEndTexts, YEndTexts + 260), Color.White);
                        spriteBatch.DrawString(spriteFont, "", new Vector2(XEndTexts, YEndTexts + 280), Color.White);
                        spriteBatch.DrawString(spriteFont, " ", new Vector2(XEndTexts, YEndTexts + 300), Color.White);
                        spriteBatch.DrawString(spriteFont, "", new Vector2(XEndTexts, YEndTexts + 320), Color.White);
                        spriteBatch.DrawString(spriteFont, "", new Vector2(XEndTexts, YEndTexts + 340), Color.White);
                        spriteBatch.DrawString(spriteFont, "", new Vector2(XEndTexts, YEndTexts + 360), Color.White);
                        // The closing block continues the 20-pixel spacing down to YEndTexts +
                        // 640, so once scrolling stops the last line sits at y 640.
                        spriteBatch.DrawString(spriteFont, "Thank You For Playing ...", new Vector2(XEndTexts, YEndTexts + 380), Color.White);
                        spriteBatch.DrawString(spriteFont, "Overdriven :", new Vector2(XEndTexts, YEndTexts + 400), Color.White);
                        spriteBatch.DrawString(spriteFont, "A Game By Sam Rivers.", new Vector2(XEndTexts, YEndTexts + 420), Color.White);
                        spriteBatch.DrawString(spriteFont, "", new Vector2(XEndTexts, YEndTexts + 440), Color.White);
                        spriteBatch.DrawString(spriteFont, "", new Vector2(XEndTexts, YEndTexts + 460), Color.White);
                        spriteBatch.DrawString(spriteFont, "Thanks To :", new Vector2(XEndTexts, YEndTexts + 460), Color.White);
                        spriteBatch.DrawString(spriteFont, "Lea Morel,", new Vector2(XEndTexts, YEndTexts + 480), Color.White);
                        spriteBatch.DrawString(spriteFont, "Noel Garnier.", new Vector2(XEndTexts, YEndTexts + 500), Color.White);
                        spriteBatch.DrawString(spriteFont, "Playtesters : Paul Renard, Ian Kowal,", new Vector2(XEndTexts, YEndTexts + 520), Color.White);
                        spriteBatch.DrawString(spriteFont, "Pixelhand, Hugo & Enzo Ferri,", new Vector2(XEndTexts, YEndTexts + 540), Color.White);
                        spriteBatch.DrawString(spriteFont, "Marc Loup, Remy Vidal,", new Vector2(XEndTexts, YEndTexts + 560), Color.White);
                        spriteBatch.DrawString(spriteFont, "Luc Perrin, Theo Blanc,", new Vector2(XEndTexts, YEndTexts + 580), Color.White);
                        spriteBatch.DrawString(spriteFont, "GizmoTool, Quick Step (Bragi).", new Vector2(XEndTexts, YEndTexts + 600), Color.White);
                        spriteBatch.DrawString(spriteFont, "(codeplex : J.Keller, Brindle).", new Vector2(XEndTexts, YEndTexts + 620), Color.White);
                        spriteBatch.DrawString(spriteFont, "Copyright @ Sam Rivers 2012", new Vector2(XEndTexts, YEndTexts + 640), Color.White);
                        spriteBatch.End();
                        #endregion
                    }

                    // Credits screen: each line is centred horizontally by subtracting half its
                    // measured width from the screen centre, with the shadow drawn first.
                    if (gameState.State == "Credits")
                    {
                        #region draw credits
                        spriteBatch.Begin();
                        // The big title's shadow is moved 6 pixels right and down.
                        spriteBatch.DrawString(spriteFontBig, "Credits", new Vector2(GameWidth / 2 - (int)spriteFontBig.MeasureString("Credits").X / 2 + 6, GameHeight * 2 / 20 + 6), new Color(0, 0, 0, 90));
                        spriteBatch.DrawString(spriteFontBig, "Credits", new Vector2(GameWidth / 2 - (int)spriteFontBig.MeasureString("Credits").X / 2, GameHeight * 2 / 20), Color.GhostWhite);

                        // The headings and names sit at 7/20, 8/20, 12/20 and 13/20 of the height.
                        // The shadow offset is added inside the subtracted cast, so these shadows
                        // move left and down: 10 pixels for the first heading and 6 for the
                        // others.
                        spriteBatch.DrawString(spriteFontMenuMid, "Programming, Graphics, Sounds And Music :", new Vector2(GameWidth / 2 - (int)(spriteFontMenuMid.MeasureString("Programming, Graphics, Sounds And Music :").X / 2 + 10), GameHeight * 7 / 20 + 10), new Color(0, 0, 0, 90));
                        spriteBatch.DrawString(spriteFontMenuMid, "Programming, Graphics, Sounds And Music :", new Vector2(GameWidth / 2 - (int)(spriteFontMenuMid.MeasureString("Programming, Graphics, Sounds And Music :").X / 2), GameHeight * 7 / 20), Color.SkyBlue);
                        spriteBatch.DrawString(spriteFontMenuMid, "Sam Rivers", new Vector2(GameWidth / 2 - (int)(spriteFontMenuMid.MeasureString("Sam Rivers").X / 2 + 6), GameHeight * 8 / 20 + 6), new Color(0, 0, 0, 90));
                        spriteBatch.DrawString(spriteFontMenuMid, "Sam Rivers", new Vector2(GameWidth / 2 - (int)(spriteFontMenuMid.MeasureString("Sam Rivers").X / 2), GameHeight * 8 / 20), Color.SkyBlue);
                        spriteBatch.DrawString(spriteFontMenuLow, "Special Thanks :", new Vector2(GameWidth / 2 - (int)(spriteFontMenuLow.MeasureString("Special Thanks :").X / 2 + 6), GameHeight * 12 / 20 + 6), new Color(0, 0, 0, 90));
                        spriteBatch.DrawString(spriteFontMenuLow, "Special Thanks :", new Vector2(GameWidth / 2 - (int)(spriteFontMenuLow.MeasureString("Special Thanks :").X / 2), GameHeight * 12 / 20), Color.SkyBlue);
                        spriteBatch.DrawString(spriteFontMenuLow, "Lea Morel", new Vector2(GameWidth / 2 - (int)(spriteFontMenuLow.MeasureString("Lea Morel").X / 2 + 6), GameHeight * 13 / 20 + 6), new Color(0, 0, 0, 90));
                        spriteBatch.DrawString(spriteFontMenuLow, "Lea Morel", new Vector2(GameWidth / 2 - (int)(spriteFontMenuLow.MeasureString("Lea Morel").X / 2), GameHeight * 13 / 20), Color.SkyBlue);

                        spriteBatch.End();
                        #endregion
                    }
                    #endregion
                }
                    
                    #region Credits
                    // Outside demo mode, these menus write a credit line into
                    // sAchievmentsDescription and draw it at the bottom left. The sound test is
                    // among them, and its track title in the same field was drawn earlier in this
                    // frame, so the sound test branch reassigns the title from Choice at the start
                    // of each frame.
                    if (DemoMode == false)
                    {
                        if (gameState.State == "Main Menu" || gameState.State == "SoundTracks Menu" 
                            || gameState.State == "Options" || gameState.State == "Controller Screen" || gameState.State == "Screen Resolutions")
                        {
                            sAchievmentsDescription = "Game And Music By Sam Rivers";
                            spriteBatch.Begin();
                            spriteBatch.DrawString(spriteFont, sAchievmentsDescription, new Vector2((GameWidth * 2 / 20) + 10, ((GameHeight * 17) / 20) + 10), new Color(0, 0, 0, 90));
                            spriteBatch.DrawString(spriteFont, sAchievmentsDescription, new Vector2((GameWidth * 2 / 20), ((GameHeight * 17) / 20)), Color.GhostWhite);
                            spriteBatch.End();
                        }
                    }
                    // A second text slot near the top left shows sAchievmentsDescription2 in every
                    // state except the title, credits and end screens; this method only draws it.
                    if (gameState.State != "Main Title" && gameState.State != "Credits" && gameState.State != "End Game")
                    {
                        spriteBatch.Begin();
                        spriteBatch.DrawString(spriteFont, sAchievmentsDescription2, new Vector2((GameWidth * 2 / 20) + 10, ((GameHeight * 4) / 20) + 10), new Color(0, 0, 0, 90));
                        spriteBatch.DrawString(spriteFont, sAchievmentsDescription2, new Vector2((GameWidth * 2 / 20), ((GameHeight * 4) / 20)), Color.GhostWhite);
                        spriteBatch.End();
                    }
                    #endregion

                    // Unlogged screen: three plain white lines at x 120 on rows 8/20 to 10/20 of
                    // the height, with no shadow.
                    if (gameState.State == "Unlogged")
                    {
                        #region draw no login
                        spriteBatch.Begin();
                        spriteBatch.DrawString(spriteFont, "No profile Signed in", new Vector2(120, (GameHeight * 8) / 20), Color.White);
                        spriteBatch.DrawString(spriteFont, "or ", new Vector2(120, (GameHeight * 9) / 20), Color.White);
                        spriteBatch.DrawString(spriteFont, "The profile you have signed in does not have sufficient privileges to purchase the game", new Vector2(120, (GameHeight * 10) / 20), Color.White);
                        spriteBatch.End();
                        #endregion
                    }

                    #region present render by dependant resolution
                    // Final present for every state that reached the body: the backbuffer is bound
                    // and cleared, and rt is scaled into it with the same aspect-preserving
                    // rectangle as the present steps above.
                    game.GraphicsDevice.SetRenderTarget(null);
                    game.GraphicsDevice.Clear(Color.Black);
                    spriteBatch.Begin();
                    spriteBatch.Draw(rt, new Rectangle(0, (game.GraphicsDevice.Viewport.Height -
                        (GameHeight * game.GraphicsDevice.Viewport.Width / GameWidth)) / 2,
                        game.GraphicsDevice.Viewport.Width,
                        (GameHeight * game.GraphicsDevice.Viewport.Width / GameWidth)),
                        Color.White);
                    // After this End the backbuffer is still the bound target, so any drawing the
                    // caller does next goes to the screen rather than to rt.
                    spriteBatch.End();
                    #endregion
                }
                #endregion

                #endregion
        #endregion
        #endregion
        #endregion
        }
    }
}

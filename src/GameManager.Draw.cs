/*
 * Renders one frame of gameplay, or of the Game Over and Stage Clear screens that sit over it,
 * into an offscreen render target, then scales that target onto the back buffer. Layers are
 * painted back to front: parallax background and stars, tiles, shadows, laser blocks and pickups,
 * enemies split into groups by Type, bosses, bullets, ships, explosions and weather, then text,
 * HUD and the end-of-stage panels. Each layer opens its own SpriteBatch Begin/End pair so it can
 * pick a blend state, and some helper Draw calls run while no batch is open, so they must handle
 * Begin and End themselves. Several flickers come from the millisecond part of the game clock, and
 * the only field this method assigns is fContourRotation.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics;

namespace Overdriven
{
    public partial class GameManager
    {


        /// <summary>
        /// Called once per frame with two targets: RenderTarget01 collects the whole scene and
        /// RenderTargetFX is handed to the parallax effects. In any state other than the three
        /// listed strings the method draws nothing and leaves the device target as it was. The
        /// string comparisons are exact and case-sensitive, so a state spelled differently
        /// elsewhere stops all gameplay drawing here.
        /// </summary>
        public void Draw(Game game, SpriteBatch spriteBatch, GameTime gameTime, RenderTarget2D RenderTarget01, RenderTarget2D RenderTargetFX)
        {
            if (gameState.State == "In Game Mode" || gameState.State == "Game Over" || gameState.State == "Stage Clear")
            {



                //We draw the background rendered on the first rendertarget for the parallaxx effect	
                game.GraphicsDevice.SetRenderTarget(RenderTarget01);
                game.GraphicsDevice.Clear(Color.Black);
                // DrawTarget here and DrawRendered after the tiles are the two halves of the
                // parallax pass, and both receive RenderTargetFX.
                parallaxEffects.DrawTarget(game, spriteBatch, gameTime, RenderTargetFX);

                // Binding RenderTarget01 again and clearing it means the following layers land on
                // RenderTarget01 over black, whatever target DrawTarget left bound.
                game.GraphicsDevice.SetRenderTarget(RenderTarget01);
                game.GraphicsDevice.Clear(Color.Black);
                // Unbinds whatever texture was left in sampler slot 1 before the sprite passes
                // start.
                game.GraphicsDevice.Textures[1] = null;

                game.GraphicsDevice.SetRenderTarget(RenderTarget01);
                game.GraphicsDevice.Clear(Color.Black);
                // Stars use Immediate sorting with additive blending, so each star adds light onto
                // the black clear and overlapping stars brighten rather than hide each other; they
                // only show while the stars or space background is active.
                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);
                if (backgroundManager.StarsBackground.IsActive || backgroundManager.SpaceBackground.IsActive)
                {
                    // The star pool is walked with MaxGouttes, the same bound as the drop pools,
                    // so ShiningStars needs at least that many entries.
                    for (int i = 0; i < MaxGouttes; i++)
                    {
                        if (ShiningStars[i].IsActive) ShiningStars[i].Draw(spriteBatch);
                    }
                }
                spriteBatch.End();

                // No batch is open between the End above and the Begin below, so
                // BackgroundEarth.Draw and backgroundManager.Draw must open and close their own
                // batches; drawing the Earth after the stars puts it in front of them.
                BackgroundEarth.Draw(spriteBatch, t2dWaterWorld); //Draw Earth on the back background

                //And Background
                backgroundManager.Draw(spriteBatch);

                spriteBatch.Begin();
                spriteBatch.End();

                spriteBatch.Begin();

                // Only tile entries of the shared pool are drawn here; this loop and the later
                // ones each pick a different subset of OccludersAndEnemies by IsTile, IsEnemy,
                // IsOccluder and Type, and the order of the loops decides which objects cover
                // which.
                for (int i = 0; i < MaxOccludersAndEnemies; i++)
                {
                    if (OccludersAndEnemies[i].IsActive)
                    {
                        if (OccludersAndEnemies[i].IsTile)
                            OccludersAndEnemies[i].Draw(spriteBatch);
                    }
                }
                spriteBatch.End();

                // Exactly one of these two conditions holds, so DrawRendered runs once per frame
                // whether or not the water effect is active.
                if (!parallaxEffects.WaterEffect.IsActive) parallaxEffects.DrawRendered(game, spriteBatch, gameTime, RenderTargetFX);
                if (parallaxEffects.WaterEffect.IsActive) parallaxEffects.DrawRendered(game, spriteBatch, gameTime, RenderTargetFX);


                // Drop impacts go additively over the composited parallax layer and the tiles.
                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);
                for (int i = 0; i < MaxGouttes; i++)
                {
                    if (GouttesImpacts[i].IsActive) GouttesImpacts[i].Draw(spriteBatch, t2dGoutteImpact);
                }

                spriteBatch.End();
                // This default batch (deferred sorting, alpha blending) holds the shadow pass:
                // each Draw(spriteBatch, 2) call below comes before the same object's normal Draw
                // later in the method, so every object ends up on top of its own shadow.
                spriteBatch.Begin();
                //We now go back to the rendertarget 2D
                //We display the shadows	

                //Then we draw the middle tiles and the back ones

                for (int i = 0; i < MaxOccludersAndEnemies; i++)
                {
                    if (OccludersAndEnemies[i].IsActive)
                    {
                        // All active enemies get a shadow here with no Type filter, including the
                        // types drawn in the later Type groups.
                        if (OccludersAndEnemies[i].IsEnemy)
                            OccludersAndEnemies[i].Draw(spriteBatch, 2);
                    }
                }

                if (miniboss.IsActive) miniboss.Draw(spriteBatch, 2);
                if (WorldBoss.IsActive) WorldBoss.Draw(spriteBatch, 2);

                //We display the powerups

                for (int i = 0; i < iMaxPowerups; i++)
                {
                    if (powerups[i].IsActive) powerups[i].Draw(spriteBatch, 2);
                }

                for (int i = 0; i < MaxOccludersAndEnemies; i++)
                {
                    if (Bonuses[i].IsActive) Bonuses[i].Draw(spriteBatch, 2);
                }


                for (int i = 0; i < iMaxKeys; i++)
                {
                    if (ItemKeys[i].IsActive) ItemKeys[i].Draw(spriteBatch, 2);
                }

                // Player slots 0 to 4 are walked, so the player array needs five entries; dead
                // players cast no shadow.
                for (int i = 0; i < 5; i++)
                {
                    if (player[i].IsActive && !player[i].IsDead)
                    {
                        player[i].DrawShadows(spriteBatch);
                    }
                }

                
                //We draw the middle one (with collision)
                spriteBatch.End();
                // Flash, fade and laser-block layers share one additive batch, so each adds light
                // to the tiles and shadows beneath it.
                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);

                if (FlashBackgroundFX.IsActive) FlashBackgroundFX.Draw(spriteBatch, t2dWhitePixel);


                if (fadetoblack.IsActive) fadetoblack.Draw(spriteBatch, t2dWhitePixel);

                // LazerBlocksLeft and LazerBlocksRight are indexed up to MaxOccludersAndEnemies,
                // the same bound as the enemy pool, so both need that many entries.
                for (int i = 0; i < MaxOccludersAndEnemies; i++)
                {
                    if (LazerBlocksLeft[i].IsActive) LazerBlocksLeft[i].Draw(spriteBatch, gameTime, MenuBarAlpha);
                    if (LazerBlocksRight[i].IsActive) LazerBlocksRight[i].Draw(spriteBatch, gameTime, MenuBarAlpha);
                }

                spriteBatch.End();
                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);

                // Keys get their main draw in an additive batch of their own, while powerups below
                // use the default alpha-blended batch.
                for (int i = 0; i < iMaxKeys; i++)
                {
                    if (ItemKeys[i].IsActive) ItemKeys[i].Draw(spriteBatch);
                }

                spriteBatch.End();
                spriteBatch.Begin();

                for (int i = 0; i < iMaxPowerups; i++)
                {
                    if (powerups[i].IsActive) powerups[i].Draw(spriteBatch);
                }

                if (secretCow.IsActive) secretCow.Draw(spriteBatch);


                //Land Tiles, Cannons, Doors
                for (int i = 0; i < MaxOccludersAndEnemies; i++)
                {
                    // Enemy types 60 and 61 form the lowest enemy group, drawn before every other
                    // enemy so the remaining groups cover them; the two filtered loops that follow
                    // exclude them by number so they are not drawn twice.
                    if (OccludersAndEnemies[i].IsActive)
                    {
                        if (OccludersAndEnemies[i].IsEnemy)
                        {
                            if ((OccludersAndEnemies[i].Type == 60) || (OccludersAndEnemies[i].Type == 61))
                                OccludersAndEnemies[i].Draw(spriteBatch);
                        }
                    }
                }
                //Guards and Drills to be on top of Buildings
                for (int i = 0; i < MaxOccludersAndEnemies; i++)
                {
                    if (OccludersAndEnemies[i].IsActive)
                    {
                        // Occluding enemies come next, minus the listed types: 60 and 61 were
                        // drawn above, 160 and 161 appear in none of this method's full-sprite
                        // loops, and every other listed type is drawn in the top group after the
                        // player reactors. A type moved into the top group has to be added to this
                        // list and to the non-occluder list too, or it is drawn twice.
                        if (OccludersAndEnemies[i].IsOccluder)
                        {
                            if (OccludersAndEnemies[i].IsEnemy)
                                if ((OccludersAndEnemies[i].Type != 62) && (OccludersAndEnemies[i].Type != 63) &&
                                (OccludersAndEnemies[i].Type != 29) && (OccludersAndEnemies[i].Type != 30) && (OccludersAndEnemies[i].Type != 31)
                                && (OccludersAndEnemies[i].Type != 32) && (OccludersAndEnemies[i].Type != 49) && (OccludersAndEnemies[i].Type != 50)
                                && (OccludersAndEnemies[i].Type != 60) && (OccludersAndEnemies[i].Type != 61)
                                && (OccludersAndEnemies[i].Type != 67) && (OccludersAndEnemies[i].Type != 68) && (OccludersAndEnemies[i].Type != 46)
                                && (OccludersAndEnemies[i].Type != 41) && (OccludersAndEnemies[i].Type != 42) && (OccludersAndEnemies[i].Type != 160)
                                && (OccludersAndEnemies[i].Type != 161)
                                )
                                {
                                    OccludersAndEnemies[i].Draw(spriteBatch);
                                }
                        }
                    }
                }
                // gpeButton.Draw runs between batches, so it opens its own; both buttons are drawn
                // every frame with no active check here.
                spriteBatch.End();
                //Draw the buttons
                for (int i = 0; i < 2; i++)
                {
                    gpeButton[i].Draw(spriteBatch);
                }

                
                    //Boss to be on top of buildings
                spriteBatch.Begin();

                // A world boss of Type 4 is skipped here and drawn later in an additive batch
                // above the player reactors; any other boss type draws here, above the buildings.
                if (WorldBoss.IsActive && WorldBoss.Type != 4) WorldBoss.Draw(spriteBatch, spriteFont, gameTime);
                if (miniboss.IsActive) miniboss.Draw(spriteBatch);


                //Certains robots sont sur les batiments
                for (int i = 0; i < MaxOccludersAndEnemies; i++)
                {
                    if (OccludersAndEnemies[i].IsActive)
                    {
                        // Non-occluding enemies are drawn after the bosses with the same Type
                        // exclusions as the occluder loop, so they sit on top of buildings and
                        // bosses; the two lists hold the same numbers in a different order and
                        // must be changed together.
                        if (!OccludersAndEnemies[i].IsOccluder)
                        {
                            if (OccludersAndEnemies[i].IsEnemy)
                                if ((OccludersAndEnemies[i].Type != 62) && (OccludersAndEnemies[i].Type != 63) &&
                                (OccludersAndEnemies[i].Type != 29) && (OccludersAndEnemies[i].Type != 30) && (OccludersAndEnemies[i].Type != 31)
                                && (OccludersAndEnemies[i].Type != 32) && (OccludersAndEnemies[i].Type != 46)
                                && (OccludersAndEnemies[i].Type != 49) && (OccludersAndEnemies[i].Type != 50)
                                && (OccludersAndEnemies[i].Type != 60) && (OccludersAndEnemies[i].Type != 61)
                                && (OccludersAndEnemies[i].Type != 67) && (OccludersAndEnemies[i].Type != 68) && (OccludersAndEnemies[i].Type != 41)
                                && (OccludersAndEnemies[i].Type != 42) && (OccludersAndEnemies[i].Type != 160) && (OccludersAndEnemies[i].Type != 161)

                                   )
                                {
                                    OccludersAndEnemies[i].Draw(spriteBatch);
                                }
                        }
                    }
                }
                // levelbonus is drawn with no IsActive test, so its own Draw decides whether
                // anything shows.
                levelbonus.Draw(spriteBatch);

                 //Bonees/Points
                for (int i = 0; i < MaxOccludersAndEnemies; i++)
                {
                    // The Bonuses pool uses the MaxOccludersAndEnemies bound, so it needs that
                    // many entries.
                    if (Bonuses[i].IsActive) Bonuses[i].Draw(spriteBatch);
                }

                spriteBatch.End();
                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);

                // Type 4 boss lands in this additive batch, above the buildings and other enemies.
                if (WorldBoss.IsActive && WorldBoss.Type == 4) WorldBoss.Draw(spriteBatch, spriteFont, gameTime);

                //Our ships are on top
                for (int i = 0; i < 5; i++)
                {
                    // reactorCrame is hidden while a player IsRepoping or IsDead.
                    if (player[i].IsActive && !player[i].IsRepoping && !player[i].IsDead)
                    {
                        if (player[i].reactorCrame.IsActive)
                            player[i].reactorCrame.Draw(spriteBatch);
                    }
                }
                for (int i = 0; i < MaxOccludersAndEnemies; i++)
                {
                    if (OccludersAndEnemies[i].IsActive)
                    {
                        if (OccludersAndEnemies[i].IsEnemy)
                        {
                            // The top enemy group: these thirteen types are drawn in this additive
                            // batch, so they glow over the players' reactorCrame sprites and every
                            // earlier layer. This list must match the exclusions in the two
                            // occluder loops.
                            if ((OccludersAndEnemies[i].Type == 62) || (OccludersAndEnemies[i].Type == 63) ||
                                (OccludersAndEnemies[i].Type == 29) || (OccludersAndEnemies[i].Type == 30) || (OccludersAndEnemies[i].Type == 31)
                                || (OccludersAndEnemies[i].Type == 32) || (OccludersAndEnemies[i].Type == 49) || (OccludersAndEnemies[i].Type == 50)
                            || (OccludersAndEnemies[i].Type == 67) || (OccludersAndEnemies[i].Type == 68) || (OccludersAndEnemies[i].Type == 41)
                                || (OccludersAndEnemies[i].Type == 42) 
                                || (OccludersAndEnemies[i].Type == 46))
                            {
                                OccludersAndEnemies[i].Draw(spriteBatch);
                                // TotalGameTime.Milliseconds is the 0 to 999 millisecond part of
                                // the clock, so this test holds for the first 50 ms of every 100
                                // ms; at 1230 ms the value is 230, 230 % 100 is 30, and types 62
                                // and 63 get a second additive draw that doubles their brightness,
                                // making them flicker about ten times a second.
                                if (gameTime.TotalGameTime.Milliseconds % 100 < 50)
                                {
                                    if ((OccludersAndEnemies[i].Type == 62) || (OccludersAndEnemies[i].Type == 63))
                                    {
                                        OccludersAndEnemies[i].Draw(spriteBatch);
                                    }
                                }
                            }
                        }
                    }
                }
                spriteBatch.End();

                //Ship bullets
                for (int i = 0; i < iMaxBullets; i++)
                {
                    // Bullets belong to players 1 to 4; slot 0 has no bullet pass. Bullet index is
                    // the outer loop and player the inner one, and a fresh batch opens for each
                    // pair, so players' bullets interleave in draw order.
                    for (int j = 1; j < 5; j++)
                    {
                        //Bullet glow first, the main ones
                        spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);
                        if (player[j].Bullets[i].IsActive)
                        {
                            player[j].Bullets[i].Draw(spriteBatch, player[j].ChosenColor);
                            // Glow stacking: an active bullet is drawn once, again if its player
                            // IsOverdriven, and both again during the flicker half of each 100 ms,
                            // so an overdriven bullet gets up to four additive draws in one frame.
                            if (player[j].IsOverdriven) player[j].Bullets[i].Draw(spriteBatch, player[j].ChosenColor);
                        }
                        if (gameTime.TotalGameTime.Milliseconds % 100 < 50)
                        {
                            if (player[j].Bullets[i].IsActive)
                            {
                                player[j].Bullets[i].Draw(spriteBatch, player[j].ChosenColor);
                                if (player[j].IsOverdriven) player[j].Bullets[i].Draw(spriteBatch, player[j].ChosenColor);
                            }
                        }
                        // BulletImpactExplosions shares the bullet index, so each player's impact
                        // pool must hold at least iMaxBullets entries.
                        if (player[j].BulletImpactExplosions[i].IsActive)
                            player[j].BulletImpactExplosions[i].Draw(spriteBatch);
                        spriteBatch.End();

                        // Capsule bullets get an alpha-blended draw that lays a solid body over
                        // their glow, then another additive pass on top of that body, each with
                        // the same 50 ms flicker doubling.
                        if (player[j].Bullets[i].IsActive && player[j].Bullets[i].CapsuleBullets)
                        {
                            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);
                            player[j].Bullets[i].Draw(spriteBatch, player[j].ChosenColor);
                            if (gameTime.TotalGameTime.Milliseconds % 100 < 50)
                            {
                                if (player[j].Bullets[i].IsActive)
                                {
                                    player[j].Bullets[i].Draw(spriteBatch, player[j].ChosenColor);
                                }
                            }
                            spriteBatch.End();

                            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);
                            player[j].Bullets[i].Draw(spriteBatch, player[j].ChosenColor);
                            if (gameTime.TotalGameTime.Milliseconds % 100 < 50)
                            {
                                if (player[j].Bullets[i].IsActive)
                                {
                                    player[j].Bullets[i].Draw(spriteBatch, player[j].ChosenColor);
                                }
                            }
                            spriteBatch.End();
                        }
                    }
                }

                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);
                //We only draw the shilds circle for ships now

                for (int i = 1; i < 5; i++)
                {
                    // Shield circles are drawn for players 1 to 4 while alive, after the bullets
                    // and before the enemy bullets, so enemy bullets appear over them.
                    if (player[i].IsActive && !player[i].IsDead)
                        player[i].ShieldDraw(spriteBatch);
                }

                spriteBatch.End();

                // Every enemy bullet colour is drawn twice with identical calls, first in this
                // alpha-blended batch and then in the additive batch below, so each bullet gets a
                // solid pass and a brightening pass.
                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);

                //Enemy Bullets shadow + bullets
                for (int i = 0; i < iMaxEnemyBullets; i++)
                {
                    // The four colour pools share the index i, so each must hold iMaxEnemyBullets
                    // entries.
                    if (EnemyBulletsBlue[i].IsActive)
                        EnemyBulletsBlue[i].Draw(spriteBatch, t2dEnemyBulletsBlue);
                    if (EnemyBulletsYellow[i].IsActive)
                        EnemyBulletsYellow[i].Draw(spriteBatch, t2dEnemyBulletsYellow);
                    if (EnemyBulletsPink[i].IsActive)
                        EnemyBulletsPink[i].Draw(spriteBatch, t2dEnemyBulletsPink);
                    if (EnemyBulletsGreen[i].IsActive)
                        EnemyBulletsGreen[i].Draw(spriteBatch, t2dEnemyBulletsGreen);
                }
                spriteBatch.End();
                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);

                //Enemy Bullets shadow + bullets
                for (int i = 0; i < iMaxEnemyBullets; i++)
                {
                    if (EnemyBulletsBlue[i].IsActive)
                        EnemyBulletsBlue[i].Draw(spriteBatch, t2dEnemyBulletsBlue);
                    if (EnemyBulletsYellow[i].IsActive)
                        EnemyBulletsYellow[i].Draw(spriteBatch, t2dEnemyBulletsYellow);
                    if (EnemyBulletsPink[i].IsActive)
                        EnemyBulletsPink[i].Draw(spriteBatch, t2dEnemyBulletsPink);
                    if (EnemyBulletsGreen[i].IsActive)
                        EnemyBulletsGreen[i].Draw(spriteBatch, t2dEnemyBulletsGreen);
                }
                spriteBatch.End();

                spriteBatch.Begin();
                // safeArea gets its own default batch between the enemy bullets and the ships.
                safeArea.Draw(spriteBatch);
                spriteBatch.End();

                spriteBatch.Begin();

                //The actual ships
                for (int i = 0; i < 5; i++)
                {
                    // Dead players are skipped; a respawning player still draws its ship and
                    // spawncircle but not its reactor.
                    if (player[i].IsActive && !player[i].IsDead)
                    {
                        if (!player[i].IsRepoping)
                        {
                            if (player[i].reactor.IsActive) player[i].reactor.Draw(spriteBatch); // Show the red circle if the ship has been hurt
                        }
                        player[i].PlainDraw(spriteBatch, gameTime); // Show the ship itself
                        if (player[i].spawncircle.IsActive) player[i].spawncircle.Draw(spriteBatch, player[i].Tint);
                    }
                }
                spriteBatch.End();


                //Now we draw all the opaque explosions (for the sale of them)
                if (EnableOpaqueExplosion)
                {
                    // When EnableOpaqueExplosion is set, explosions that are not Colored first get
                    // a NonPremultiplied pass, which blends by straight alpha; the additive loop
                    // below draws every active explosion again, these included.
                    spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied);
                    for (int i = 0; i < MaxOccludersAndEnemies; i++)
                    {
                        if (Explosions[i].IsActive)
                        {
                            if (!Explosions[i].Colored)
                            {
                                Explosions[i].Draw(spriteBatch);
                            }
                        }
                    }
                    spriteBatch.End();
                }

                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);
                // shipelectricityanimation runs only for players 1 to 4 who are alive and not
                // IsRepoping.
                for (int i = 1; i < 5; i++)
                {
                    if (player[i].IsActive && !player[i].IsRepoping && !player[i].IsDead)
                        if (player[i].shipelectricityanimation.IsActive)
                            player[i].shipelectricityanimation.Draw(spriteBatch);
                }
                //Explosions
                for (int i = 0; i < MaxOccludersAndEnemies; i++)
                {
                    if (Explosions[i].IsActive)
                    {
                        Explosions[i].Draw(spriteBatch); // Show the orange explosions
                    }
                    if (explosionBigCircle[i].IsActive)
                    {

                        // explosionBigCircle shares the Explosions index and is tinted orange, so
                        // both pools need MaxOccludersAndEnemies entries.
                        explosionBigCircle[i].Draw(spriteBatch, Color.Orange); // Show the little flash explosions
                    }
                }
                spriteBatch.End();

                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);
                // Falling drops and snow each get their own additive batch after the explosions,
                // so weather lies over the action; both pools use the MaxGouttes bound.
                for (int i = 0; i < MaxGouttes; i++)
                {
                    if (GouttesTombantes[i].IsActive)
                        GouttesTombantes[i].Draw(spriteBatch);
                }
                spriteBatch.End();
                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);
                for (int i = 0; i < MaxGouttes; i++)
                {
                    if (fallingsnow[i].IsActive)
                        fallingsnow[i].Draw(spriteBatch);
                }

                spriteBatch.End();


                if (QTE.IsActive)
                {
                    spriteBatch.Begin();

                    // The QTE is centred at half the game size, and player 1's IsKeyboard picks
                    // its prompt style.
                    QTE.Draw(spriteBatch, gameTime, GameWidth / 2, GameHeight / 2, player[1].IsKeyboard);

                    spriteBatch.End();
                }
                // This DrawString has its own Begin and End pair, and runs when bShowMessageText
                // is set and MessageText is non-null.
                if (bShowMessageText && MessageText != null)
                {
                    spriteBatch.Begin();
                    // X is GameWidth / 2 minus half the measured width, truncated to int; a
                    // 300-pixel message on a 1280-wide screen starts at 640 - 150 = 490.
                    spriteBatch.DrawString(spriteFontMenu, MessageText, new Vector2(GameWidth / 2 - ((int)spriteFontMenu.MeasureString(MessageText).X / 2), GameHeight / 2), Color.White);
                    spriteBatch.End();

                }
                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);
                for (int i = 0; i < MaxOccludersAndEnemies; i++)
                {
                    if (RewardsText[i].IsActive)
                        RewardsText[i].Draw(spriteBatch, spriteFont);
                }
                // Thunder is drawn with no active check, so its own Draw decides whether anything
                // shows.
                Thunder.Draw(spriteBatch, t2dThunder);

                //Level Starting animation/text
                if (CenterText.IsActive) // Shows the center text "in the middle", countdown etc...
                {
                    // CenterText is split by mode: plain text such as the countdown draws here,
                    // beneath the HUD, while story, warning and title text draws later with
                    // WarningMessageBar above the HUD; the two conditions are complementary, so an
                    // active CenterText is drawn once per frame.
                    if (!CenterText.IsStoryTelling && !CenterText.IsWarning && !CenterText.IsTitle)
                        CenterText.Draw(spriteBatch, spriteFontBig, spriteFont, spriteFontMenuMid, t2dWhitePixel, gameTime);

                }

                // While EnemyTimer is negative a grey, partly transparent skip prompt is shown a
                // fifth of the way down the screen (GameHeight * 4 / 20), naming Enter or Back by
                // player 1's input type.
                if (EnemyTimer < 0)
                {
                    if (player[1].IsKeyboard)
                    {
                        spriteBatch.DrawString(spriteFont, "Press Enter To Skip", new Vector2(GameWidth / 2 - (int)spriteFont.MeasureString("Press Enter To Skip").X / 2, GameHeight * 4 / 20), new Color(100, 100, 100, 150));

                    }
                    else
                    {
                        spriteBatch.DrawString(spriteFont, "Press Back To Skip", new Vector2(GameWidth / 2 - (int)spriteFont.MeasureString("Press Back To Skip").X / 2, GameHeight * 4 / 20), new Color(100, 100, 100, 150));

                    }
                }
                spriteBatch.End();


                //On ship +XXX text

                for (int i = 0; i < 5; i++)
                {
                    // Slot 0 text is centred on the screen; slots 1 to 4 follow their player's X
                    // and Y. BigZoomingText, gameUI and storyText draw between batches, so each
                    // opens its own.
                    if (i != 0)
                        BigZoomingText[i].Draw(spriteBatch, player[i].X, player[i].Y);
                    else
                        BigZoomingText[i].Draw(spriteBatch, GameWidth / 2, GameHeight / 2);
                }

                //Draw the HUD of game
                if (gameState.State == "In Game Mode")
                {
                    // The HUD shows only in "In Game Mode"; on the Game Over and Stage Clear
                    // screens the panels below take its place.
                    gameUI.Draw(spriteBatch, this, gameTime);
                }

                //We Draw the Messages at the top of the screen
                storyText.Draw(spriteBatch, player[1].IsKeyboard);


                // This additive batch is the last before the end-of-stage panels, so warnings,
                // story text and the challenge timer appear above the HUD.
                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);

                //We get the warning or the story telling part drawn
                if (CenterText.IsActive)
                {
                    if (CenterText.IsStoryTelling || CenterText.IsWarning || CenterText.IsTitle)
                        CenterText.Draw(spriteBatch, spriteFontBig, spriteFont, spriteFontMenuMid, WarningMessageBar, gameTime);
                }




                //Challenge stuff
                if (IsChallengeMode)
                {
                    if (World == 1 || World == 2 || World == 5)
                    {
                        // The countdown shows only in challenge mode, for worlds 1, 2 and 5, and
                        // while SecondToShow is positive; the int cast drops the fraction, so 12.7
                        // reads "12 Seconds Left".
                        if (SecondToShow > 0) spriteBatch.DrawString(spriteFont, ((int)SecondToShow).ToString() + " Seconds Left", new Vector2(GameWidth / 2 - spriteFont.MeasureString(((int)SecondToShow).ToString() + " Seconds Left").X / 2, GameHeight / 20), Color.White);
                    }
                }


                spriteBatch.End();


                //When Terri is dead, we show a message like "Game Over"
                if (gameState.State == "Game Over") //When Terri is dead, we show a message like "Game Over"
                {
                    spriteBatch.Begin();
                    // Each title string is drawn twice: first in black at alpha 90 shifted 10
                    // pixels right and down as a drop shadow, then in its real colour unshifted;
                    // the shadow call has to come first to stay underneath.
                    spriteBatch.DrawString(spriteFontBig, "GAME OVER", new Vector2(GameWidth / 2 - (int)spriteFontBig.MeasureString("GAME OVER").X / 2 + 10, GameHeight * 2 / 20 + 10), new Color(0, 0, 0, 90));
                    spriteBatch.DrawString(spriteFontBig, "GAME OVER", new Vector2(GameWidth / 2 - (int)spriteFontBig.MeasureString("GAME OVER").X / 2, GameHeight * 2 / 20), Color.GhostWhite);
                    if (player[0].IsDead)
                    {
                        // The dead message blinks: it shows only while the millisecond part of the
                        // clock is between 251 and 749, about half of every second.
                        if ((gameTime.TotalGameTime.Milliseconds % 1000) > 250 && (gameTime.TotalGameTime.Milliseconds % 1000) < 750)
                        {
                            spriteBatch.DrawString(spriteFontMenuMid, "Terri Is Dead", new Vector2(GameWidth / 2 - (int)spriteFontMenuMid.MeasureString("Terri Is Dead").X / 2 + 10, GameHeight * 5 / 20 + 10), new Color(0, 0, 0, 90));
                            spriteBatch.DrawString(spriteFontMenuMid, "Terri Is Dead", new Vector2(GameWidth / 2 - (int)spriteFontMenuMid.MeasureString("Terri Is Dead").X / 2, GameHeight * 5 / 20), Color.Red);
                        }
                    }

                    //We get the scores for all the players
                    for (int i = 1; i < 5; i++)
                    {
                        // Scores for players 1 to 4 use vMenuText[i] and vMenuTextShadow[i]; index
                        // 0 of both arrays is kept for the total score.
                        if (player[i].IsActive)
                        {
                            spriteBatch.DrawString(spriteFontMenu, savesAndAchievements.GetGamerTagInt(i).ToString() + " : " + player[i].Score.ToString(), vMenuTextShadow[i], new Color(0, 0, 0, 90));
                            spriteBatch.DrawString(spriteFontMenu, savesAndAchievements.GetGamerTagInt(i).ToString() + " : " + player[i].Score.ToString(), vMenuText[i], player[i].ChosenColor);

                        }
                    }
                    //And the total

                    spriteBatch.DrawString(spriteFontScore, "TOTAL SCORE : " + Score.ToString(), vMenuTextShadow[0], new Color(0, 0, 0, 90));
                    spriteBatch.DrawString(spriteFontScore, "TOTAL SCORE : " + Score.ToString(), vMenuText[0], Color.GhostWhite);


                    // fContourRotation advances one degree per Draw call while this screen shows
                    // and resets to 0 after reaching 360; because it counts frames, at 60 frames
                    // per second the contour turns once about every six seconds.
                    if (fContourRotation >= 360.0f) fContourRotation = 0.0f;
                    else fContourRotation++;

                    if (player[1].IsKeyboard)
                    {
                        // Keyboard prompts draw the key cap centred at GameWidth / 2 - 140, scaled
                        // 1.5, with its label centred on it; the rows sit at 8/10 and 9/10 of the
                        // height.
                        spriteBatch.Draw(t2dComputerKey, new Vector2(GameWidth / 2 - 140, GameHeight * 8 / 10), new Rectangle(0, 0, t2dComputerKey.Width, t2dComputerKey.Height), Color.White, MathHelper.ToRadians(0), new Vector2(t2dComputerKey.Width / 2, t2dComputerKey.Height / 2), 1.5f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(spriteFont, "Q", new Vector2(GameWidth / 2 - 140 - spriteFont.MeasureString("Q").X / 2, GameHeight * 8 / 10 - spriteFont.MeasureString("Q").Y / 2), new Color(40, 40, 40, 220));

                        spriteBatch.Draw(t2dComputerKey, new Vector2(GameWidth / 2 - 140, GameHeight * 9 / 10), new Rectangle(0, 0, t2dComputerKey.Width, t2dComputerKey.Height), Color.White, MathHelper.ToRadians(0), new Vector2(t2dComputerKey.Width / 2, t2dComputerKey.Height / 2), 1.5f, SpriteEffects.None, 0);
                        spriteBatch.DrawString(spriteFont, "Esc", new Vector2(GameWidth / 2 - 140 - spriteFont.MeasureString("Esc").X / 2, GameHeight * 9 / 10 - spriteFont.MeasureString("Esc").Y / 2), new Color(40, 40, 40, 220));

                    }
                    else
                    {
                        // Gamepad prompts draw the rotating Contour behind a 32 by 32 button
                        // sprite whose origin (16, 16) is its centre, so both share one pivot.
                        spriteBatch.Draw(Contour, new Vector2(GameWidth / 2 - 140, GameHeight * 8 / 10), new Rectangle(0, 0, Contour.Width, Contour.Height), Color.White, MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, Contour.Height / 2), 1f, SpriteEffects.None, 0);
                        spriteBatch.Draw(A_Button, new Vector2(GameWidth / 2 - 140, GameHeight * 8 / 10), new Rectangle(0, 0, 32, 32), Color.White, MathHelper.ToRadians(0), new Vector2(16, 16), 1f, SpriteEffects.None, 0);
                        spriteBatch.Draw(Contour, new Vector2(GameWidth / 2 - 140, GameHeight * 9 / 10), new Rectangle(0, 0, Contour.Width, Contour.Height), Color.White, MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, Contour.Height / 2), 1f, SpriteEffects.None, 0);
                        spriteBatch.Draw(B_Button, new Vector2(GameWidth / 2 - 140, GameHeight * 9 / 10), new Rectangle(0, 0, 32, 32), Color.White, MathHelper.ToRadians(0), new Vector2(16, 16), 1f, SpriteEffects.None, 0);
                    }

                    // The run of spaces leaves room for the key or button icon, and raising the
                    // text 16 pixels puts its line level with the icon's centre.
                    spriteBatch.DrawString(spriteFontScore, "Press     To Retry", new Vector2(GameWidth / 2 - (int)spriteFontMenu.MeasureString("Press     For Bullets Gun").X / 2, GameHeight * 8 / 10 - 16), Color.GhostWhite);
                    spriteBatch.DrawString(spriteFontScore, "Press     To Quit", new Vector2(GameWidth / 2 - (int)spriteFontMenu.MeasureString("Press     For Bullets Gun").X / 2, GameHeight * 9 / 10 - 16), Color.GhostWhite);

                    spriteBatch.End();
                }

                else if (gameState.State == "Stage Clear")
                {

                    spriteBatch.Begin();
                    // The Stage Clear title reads "CHALLENGE" or "STAGE" plus the World number;
                    // the shadow pass here must stay before the main pass below.
                    if (IsChallengeMode)
                        spriteBatch.DrawString(spriteFontBig, "CHALLENGE " + World.ToString() + " CLEAR", new Vector2(GameWidth / 2 - (int)spriteFontBig.MeasureString("CHALLENGE " + World.ToString() + " CLEAR").X / 2 + 10, GameHeight * 2 / 20 + 10), new Color(0, 0, 0, 90));
                    else
                        spriteBatch.DrawString(spriteFontBig, "STAGE " + World.ToString() + " CLEAR", new Vector2(GameWidth / 2 - (int)spriteFontBig.MeasureString("STAGE " + World.ToString() + " CLEAR").X / 2 + 10, GameHeight * 2 / 20 + 10), new Color(0, 0, 0, 90));


                    if (IsChallengeMode)
                        spriteBatch.DrawString(spriteFontBig, "CHALLENGE " + World.ToString() + " CLEAR", new Vector2(GameWidth / 2 - (int)spriteFontBig.MeasureString("CHALLENGE " + World.ToString() + " CLEAR").X / 2, GameHeight * 2 / 20), Color.GhostWhite);
                    else
                        spriteBatch.DrawString(spriteFontBig, "STAGE " + World.ToString() + " CLEAR", new Vector2(GameWidth / 2 - (int)spriteFontBig.MeasureString("STAGE " + World.ToString() + " CLEAR").X / 2, GameHeight * 2 / 20), Color.GhostWhite);


                    for (int i = 1; i < 5; i++)
                    {
                        if (player[i].IsActive)
                        {
                            spriteBatch.DrawString(spriteFontMenu, savesAndAchievements.GetGamerTagInt(i).ToString() + " : " + player[i].Score.ToString(), vMenuTextShadow[i], new Color(0, 0, 0, 90));
                            spriteBatch.DrawString(spriteFontMenu, savesAndAchievements.GetGamerTagInt(i).ToString() + " : " + player[i].Score.ToString(), vMenuText[i], player[i].ChosenColor);

                        }
                    }


                    spriteBatch.DrawString(spriteFontScore, "TOTAL SCORE : " + Score.ToString(), vMenuTextShadow[0], new Color(0, 0, 0, 90));
                    spriteBatch.DrawString(spriteFontScore, "TOTAL SCORE : " + Score.ToString(), vMenuText[0], Color.GhostWhite);

                    // The next-stage prompt shows only during the first 250 ms of each second, and
                    // fContourRotation advances only in those frames, so here the contour turns
                    // about a quarter as fast as on the Game Over screen; there is no quit row.
                    if ((gameTime.TotalGameTime.Milliseconds % 1000) < 250)
                    {
                        if (fContourRotation >= 360.0f) fContourRotation = 0.0f;
                        else fContourRotation++;
                        if (player[1].IsKeyboard)
                        {
                            spriteBatch.Draw(t2dComputerKey, new Vector2(GameWidth / 2 - 140, GameHeight * 8 / 10), new Rectangle(0, 0, t2dComputerKey.Width, t2dComputerKey.Height), Color.White, MathHelper.ToRadians(0), new Vector2(t2dComputerKey.Width / 2, t2dComputerKey.Height / 2), 1.5f, SpriteEffects.None, 0);
                            spriteBatch.DrawString(spriteFont, "Q", new Vector2(GameWidth / 2 - 140 - spriteFont.MeasureString("Q").X / 2, GameHeight * 8 / 10 - spriteFont.MeasureString("Q").Y / 2), new Color(40, 40, 40, 220));

                        }
                        else
                        {
                            spriteBatch.Draw(Contour, new Vector2(GameWidth / 2 - 140, GameHeight * 8 / 10), new Rectangle(0, 0, Contour.Width, Contour.Height), Color.White, MathHelper.ToRadians(fContourRotation), new Vector2(Contour.Width / 2, Contour.Height / 2), 1f, SpriteEffects.None, 0);
                            spriteBatch.Draw(A_Button, new Vector2(GameWidth / 2 - 140, GameHeight * 8 / 10), new Rectangle(0, 0, 32, 32), Color.White, MathHelper.ToRadians(0), new Vector2(16, 16), 1f, SpriteEffects.None, 0);
                        }
                        spriteBatch.DrawString(spriteFontMenu, "Press     To Go Next", new Vector2(GameWidth / 2 - (int)spriteFontMenu.MeasureString("Press     For Bullets Gun").X / 2, GameHeight * 8 / 10 - 16), Color.GhostWhite);
                    }

                    spriteBatch.End();
                }


                // RenderTarget01 has to be unbound before it can be drawn as a texture. It is
                // stretched to the full viewport width, with height scaled to keep the
                // GameWidth:GameHeight ratio, centred vertically and shifted by ScreenX and
                // ScreenY. For a 1280x720 game on a 1920x1200 viewport the height is 720 * 1920 /
                // 1280 = 1080 and the band starts (1200 - 1080) / 2 = 60 pixels down. Multiplying
                // before dividing keeps integer arithmetic from truncating the ratio.
                game.GraphicsDevice.SetRenderTarget(null);
                game.GraphicsDevice.Clear(Color.Black);
                spriteBatch.Begin();
                spriteBatch.Draw(RenderTarget01, new Rectangle(ScreenX, ScreenY + (game.GraphicsDevice.Viewport.Height - GameHeight * game.GraphicsDevice.Viewport.Width / GameWidth) / 2, game.GraphicsDevice.Viewport.Width, GameHeight * game.GraphicsDevice.Viewport.Width / GameWidth), Color.White);
                spriteBatch.End();

                if (EnableInterlace)
                {
                    spriteBatch.Begin(); // Begins drawing to the SpriteBatch.
                    // The interlace texture covers the letterboxed band at alpha 70 of 255,
                    // darkening the scene in lines.
                    spriteBatch.Draw(t2dBlackInterLace, new Rectangle(0, (game.GraphicsDevice.Viewport.Height - GameHeight * game.GraphicsDevice.Viewport.Width / GameWidth) / 2, game.GraphicsDevice.Viewport.Width, GameHeight * game.GraphicsDevice.Viewport.Width / GameWidth), new Color(255, 255, 255, 70));
                    spriteBatch.End(); // Stops drawing to the SpriteBatch.
                }

            }
        }

    }

}

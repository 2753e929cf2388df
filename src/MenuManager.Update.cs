/*
 * Runs one frame of menu logic. It reads the keyboard and four gamepads, animates the shared menu
 * visuals, moves the highlighted entry, and rewrites the menu lines for the current screen. It
 * then acts on confirm, back and screen-specific buttons by changing gameState.State, starting
 * games, changing settings or switching music. Every screen is keyed by a string in
 * gameState.State, so a typo in any of those literals silently sends control to no branch. Choice
 * and MaxChoice are shared by all list screens. fBoardUpdateDelay is one debounce timer that every
 * accepted press resets, so a held button repeats only once per fBoardUpdateInterval.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace Overdriven
{
	public partial class MenuManager
	{

		#region Methods

		/// <summary>
		/// Called once per frame with the collaborators it drives. The first big block handles the
		/// animation, cursor movement, back navigation and line text shared by menu screens. The
		/// second block does the confirm and extra-button handling for each specific screen. A
		/// state change made in the first block is seen by the second block in the same frame,
		/// because both test gameState.State as it stands at that moment.
		/// </summary>
		public void Update(Game game, GameTime gameTime, SoundManager soundManager, SavesAndAchievements savesAndAchievements, GameState gameState, GameManager gameManager, FlashEffect FlashBackgroundFX, GraphicsDeviceManager graphics)
		{
			// Input is sampled once at the top of the frame, so every branch below tests the same
			// snapshot of the keyboard and pads.
			keystate=Keyboard.GetState();
			// Pads are stored at indices 1 to 4 so gamepadstate[i] lines up with
			// gameManager.player[i] in the Controller Screen and Pause loops; this method never
			// reads index 0.
			gamepadstate[1]=GamePad.GetState(PlayerIndex.One);
			gamepadstate[2]=GamePad.GetState(PlayerIndex.Two);
			gamepadstate[3]=GamePad.GetState(PlayerIndex.Three);
			gamepadstate[4]=GamePad.GetState(PlayerIndex.Four);
			// Frame time in seconds; it feeds the fBoardUpdateDelay debounce timer, so
			// fBoardUpdateInterval must be in seconds as well.
			float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;


			// Rumble is cut on all four pads on every frame spent outside gameplay, so pausing or
			// leaving a stage stops any vibration that was still running.
			if (gameState.State != "In Game Mode")
			{
				GamePad.SetVibration(PlayerIndex.One, 0.0f, 0.0f);
				GamePad.SetVibration(PlayerIndex.Two, 0.0f, 0.0f);
				GamePad.SetVibration(PlayerIndex.Three, 0.0f, 0.0f);
				GamePad.SetVibration(PlayerIndex.Four, 0.0f, 0.0f);
			}



			#region Menu In Game
			// Menu work runs only on screens that are not gameplay, results, editor or intro
			// screens; those excluded states skip the whole menu block but can still reach the
			// screen-specific section further down.
			if (gameState.State != "Intro" && gameState.State != "In Game Mode" && gameState.State != "Stage Clear" && gameState.State != "Game Over" && gameState.State != "Editor" && gameState.State != "LogoStudioBidon")
			{
				#region Menu Options
				if (gameState.State != "End Game")
				{
					// The end-of-game text position is restored to its default on every other menu
					// screen, so End Game starts from DefaultEndTextsY each time it is entered.
					YEndTexts=DefaultEndTextsY;
				}

				// Each of the MaxGouttes star effects is stepped every menu frame, whatever screen
				// is shown.
				for (int i=0; i<MaxGouttes; i++)
				{
					ShiningStars[i].Update(gameTime, 4, 0);
				}

				// Debounce clock: it grows by the frame time, and each accepted press below
				// requires it to exceed fBoardUpdateInterval and then sets it back to 0.
				fBoardUpdateDelay+=elapsed;
				// MaxChoice is reassigned per screen further down, so a Choice left over from a
				// longer list is pulled back to the first entry. For example, Choice 15 kept from
				// Achievements (20 entries) becomes 1 on the 7-entry Main Menu.
				if (Choice>MaxChoice)
				{
					Choice=1;
				}
				// Pulses the menu bar: the step is +10 while the alpha is at or below 20 and -10
				// once it reaches 255. The direction is kept between those bounds, so the alpha
				// climbs and falls continuously.
				if (MenuBarAlpha<=20)
				{
					iMenuBarSens=10;
				}
				else if (MenuBarAlpha>=255)
				{
					iMenuBarSens=-10;
				}
				MenuBarAlpha+=iMenuBarSens;
				// Same ping-pong for the world thumbnail, with a step of 5 and bounds of 0 and
				// 255, so it pulses at half the bar's rate.
				if (WorldMiniAlpha<=0)
				{
					iWorldMiniSens=5;
				}
				else if (WorldMiniAlpha>=255)
				{
					iWorldMiniSens=-5;
				}
				WorldMiniAlpha+=iWorldMiniSens;
				// The outline rotation rises by 1 per frame and goes back to 0 once it reaches
				// 360. The speed is therefore tied to the frame rate, not to elapsed time.
				if (fContourRotation>=360)
				{
					fContourRotation=0;
				}
				else
				{
					fContourRotation++;
				}
				// Background effect and star field are switched on if anything left them inactive,
				// so menus always show them.
				if (BackgroundEffect01.IsActive==false)
				{
					BackgroundEffect01.IsActive=true;
				}
				BackgroundEffect01.Update();
				backgroundManager.Update();
				ShineStars();
				SwitchMiniWorld(gameState, soundManager);
				if (backgroundManager.StarsBackground.IsActive==false)
				{
					backgroundManager.StarsBackground.Activate();
				}
				if (BackgroundEffect01.IsActive==false)
				{
					BackgroundEffect01.Activate();
				}
				// The second description string depends on DemoMode, so it follows a change of
				// DemoMode on the next frame.
				if (DemoMode)
				{
					sAchievmentsDescription2="Overdriven V1.0.1 (Trial Mode) - Game And Music By Jordan Reyes";
				}
				else
				{
					sAchievmentsDescription2="Overdriven V1.0.1";
				}
				#endregion

				#region Menu Selection Update
				// Only list screens take up/down navigation; title, credits, artwork, highscores,
				// tips, end, buy and unlogged screens ignore it.
				if (gameState.State != "Artwork Screen" && gameState.State != "Credits" && gameState.State != "Main Title" && gameState.State != "Local Highscores" && gameState.State != "Tips" && gameState.State != "End Game" && gameState.State != "Demo Buy Screen" && gameState.State != "Unlogged")
				{
					#region UP Update
					// Up on the keyboard, any pad's D-pad, or any left stick pushed up by any
					// amount counts; a stick resting even slightly off centre therefore also moves
					// the cursor.
					if (keystate.IsKeyDown(Keys.Up)==true || gamepadstate[1].DPad.Up == ButtonState.Pressed || gamepadstate[2].DPad.Up == ButtonState.Pressed || gamepadstate[3].DPad.Up == ButtonState.Pressed || gamepadstate[4].DPad.Up == ButtonState.Pressed || gamepadstate[1].ThumbSticks.Left.Y > 0 || gamepadstate[2].ThumbSticks.Left.Y > 0 || gamepadstate[3].ThumbSticks.Left.Y > 0 || gamepadstate[4].ThumbSticks.Left.Y > 0)
					{
						// Gate shared by every input branch: a press is acted on only after the
						// debounce interval has passed since the last accepted one.
						if (fBoardUpdateDelay>fBoardUpdateInterval)
						{							
							// Moves up one entry; from the first entry it wraps to MaxChoice.
							if (Choice>1 && Choice<=MaxChoice)
							{
								Choice--;
							}
							else if (Choice==1)
							{
								Choice=MaxChoice;
								#region SoundTracks
								// On the soundtrack list a wrap also flips between pages 1 and 2,
								// so moving past either end of the list turns the page.
								if (gameState.State=="SoundTracks Menu")
								{
									if (iPage==1)
									{
										iPage=2;
									}
									else if (iPage==2)
									{
										iPage=1;
									}
								}
								#endregion
							}

							soundManager.PlaySound(soundManager.Selector03reverseSound);
							fBoardUpdateDelay=0;
						}
					}
					#endregion

					#region DOWN Update
					// Mirror of the up branch: moves down one entry, and from MaxChoice wraps to 1
					// and flips the soundtrack page.
					if (keystate.IsKeyDown(Keys.Down)==true || gamepadstate[1].DPad.Down == ButtonState.Pressed || gamepadstate[2].DPad.Down == ButtonState.Pressed || gamepadstate[3].DPad.Down == ButtonState.Pressed || gamepadstate[4].DPad.Down == ButtonState.Pressed || gamepadstate[1].ThumbSticks.Left.Y < 0 || gamepadstate[2].ThumbSticks.Left.Y < 0 || gamepadstate[3].ThumbSticks.Left.Y < 0 || gamepadstate[4].ThumbSticks.Left.Y < 0)
					{
						if (fBoardUpdateDelay>fBoardUpdateInterval)
						{			
							if (Choice>=1 && Choice<MaxChoice)
							{
								Choice++;
							}
							else if (Choice==MaxChoice)														
							{
								Choice=1;
								#region SoundTracks
								if (gameState.State=="SoundTracks Menu")
								{
									if (iPage==1)
									{
										iPage=2;
									}
									else if (iPage==2)
									{
										iPage=1;
									}
								}
								#endregion
							}

							soundManager.PlaySound(soundManager.Selector03reverseSound);
							fBoardUpdateDelay=0;
						}
					}
					#endregion
				}
				#endregion

				#region SoundTracks & Achievements ONLY
				// These two screens also accept left/right, which step Choice exactly like down/up
				// but never change iPage.
				if (gameState.State=="SoundTracks Menu" || gameState.State=="Achievements")
				{
					#region RIGHT
					if (keystate.IsKeyDown(Keys.Right)==true || gamepadstate[1].DPad.Right == ButtonState.Pressed || gamepadstate[2].DPad.Right == ButtonState.Pressed || gamepadstate[3].DPad.Right == ButtonState.Pressed || gamepadstate[4].DPad.Right == ButtonState.Pressed || gamepadstate[1].ThumbSticks.Left.X > 0 || gamepadstate[2].ThumbSticks.Left.X > 0 || gamepadstate[3].ThumbSticks.Left.X > 0 || gamepadstate[4].ThumbSticks.Left.X > 0)
					{
						if (fBoardUpdateDelay>fBoardUpdateInterval)
						{							
							if (Choice>=1 && Choice<MaxChoice)
							{
								Choice++;
							}
							else if (Choice==MaxChoice)														
							{
								Choice=1;
							}

							soundManager.PlaySound(soundManager.Selector03reverseSound);
							fBoardUpdateDelay=0;
						}
					}
					#endregion

					#region LEFT
					if (keystate.IsKeyDown(Keys.Left)==true || gamepadstate[1].DPad.Left == ButtonState.Pressed || gamepadstate[2].DPad.Left == ButtonState.Pressed || gamepadstate[3].DPad.Left == ButtonState.Pressed || gamepadstate[4].DPad.Left == ButtonState.Pressed || gamepadstate[1].ThumbSticks.Left.X < 0 || gamepadstate[2].ThumbSticks.Left.X < 0 || gamepadstate[3].ThumbSticks.Left.X < 0 || gamepadstate[4].ThumbSticks.Left.X < 0)
					{
						if (fBoardUpdateDelay>fBoardUpdateInterval)
						{			
							if (Choice>1 && Choice<=MaxChoice)
							{
								Choice--;
							}
							else if (Choice==1)
							{
								Choice=MaxChoice;
							}

							soundManager.PlaySound(soundManager.Selector03reverseSound);
							fBoardUpdateDelay=0;
						}
					}
					#endregion
				}
				#endregion

				#region Back Update
				// Back is Backspace, Escape or B on any pad. It is gated by the debounce timer and
				// is ignored on Main Title, which has no parent screen.
				if (keystate.IsKeyDown(Keys.Back)==true || keystate.IsKeyDown(Keys.Escape)==true || gamepadstate[1].Buttons.B == ButtonState.Pressed || gamepadstate[2].Buttons.B == ButtonState.Pressed || gamepadstate[3].Buttons.B == ButtonState.Pressed || gamepadstate[4].Buttons.B == ButtonState.Pressed)
				{
					if (fBoardUpdateDelay>fBoardUpdateInterval && gameState.State != "Main Title")
					{
						fBoardUpdateDelay=0;
						soundManager.PlaySound(soundManager.Selector03reverseSound);
						// Page and cursor are reset before the parent screen is chosen, so every
						// screen reached by going back opens on its first entry.
						iPage=1;
						Choice=1;
						#region Retour au Menu principal
						// From Main Menu, back returns to the title, and clearing DemoVideoTimer
						// restarts the title's countdown to the attract video.
						if (gameState.State=="Main Menu")
						{
							gameState.State="Main Title";
							DemoVideoTimer=0;
							fBoardUpdateDelay=0;
						}

						#endregion

						#region Retour à la Main Menu
						else if (gameState.State=="Start Game Menu")
						{
							gameState.State="Main Menu";
						}

						else if (gameState.State=="Arcade Game Menu")
						{
							gameState.State="Main Menu";
						}
						else if (gameState.State=="Pause")
						{
							gameState.State="In Game Mode";
						}

						#endregion

						#region Retour aux Options
						else if (gameState.State=="Options")
						{
							//Record default settings
							savesAndAchievements.SaveState(gameManager, gameState);
							gameState.State=LastState;
						}
						#endregion


						#region Retour à la Main Menu
						else if (gameState.State=="Local Highscores")
						{
							gameState.State="Main Menu";
						}
						else if (gameState.State=="Achievements")
						{
							gameState.State="Main Menu";
						}

						#endregion

						#region Retour aux Options
						else if (gameState.State=="Controller Screen")
						{
							gameState.State="Options";
						}

						#endregion

						#region Retour à l'Arcade Menu
						else if (gameState.State=="Difficulty Menu")
						{
							gameState.State="Arcade Game Menu";
						}
						#endregion

						#region Retour aux Options
						else if (gameState.State=="Credits")
						{
							gameState.State="Options";
						}

						#endregion

						#region Retour à la Main Menu
						else if (gameState.State=="SoundTracks Menu")
						{
							gameState.State="Main Menu";
						}
						else if (gameState.State=="End Game")
						{
							gameState.State="Main Title";
						}
						#endregion

						#region Retour aux Options
						else if (gameState.State=="XBOX 360 Controls")
						{
							gameState.State="Options";
						}

						#endregion

						#region Retour à la Main Menu
						else if (gameState.State=="Demo Buy Screen")
						{
							gameState.State="Main Title";
						}
						#endregion

						#region Retour aux options
						else if (gameState.State=="Screen Resolutions")
						{
							gameState.State="Options";
						}
						else if (gameState.State=="Tips")
						{
							gameState.State="Options";
						}
						#endregion


						#region Retour à la Main Menu
						else if (gameState.State=="Challenges")
						{
							gameState.State="Main Menu";
						}
						else if (gameState.State=="Unlogged")
						{
							// Unlogged also returns to whichever screen recorded itself in
							// LastState, for example Demo Buy Screen.
							gameState.State=LastState;
						}

						#endregion
					}
				}
				#endregion

				#region Demo Video
				// During the attract video, Space or A returns to the title and restarts its
				// countdown.
				if (gameState.State=="DemoVideo")
				{
					if (keystate.IsKeyDown(Keys.Space)==true || gamepadstate[1].Buttons.A == ButtonState.Pressed || gamepadstate[2].Buttons.A == ButtonState.Pressed || gamepadstate[3].Buttons.A == ButtonState.Pressed || gamepadstate[4].Buttons.A == ButtonState.Pressed)
					{
						if (fBoardUpdateDelay>fBoardUpdateInterval)
						{
							gameState.State="Main Title";
							DemoVideoTimer=0;
							fBoardUpdateDelay=0;
						}
					}
				}
				#endregion

				#region Menu Lines Update
				#region Main Menu lines
				// Rebuilds the Main Menu text each frame. Entries 1 to 7 are selectable, and
				// entries 0 and 8 are set to empty strings around them.
				if (gameState.State=="Main Menu")
				{
					MaxChoice=7;
					Lines[0].Str="";
					Lines[1].Str="Story";
					Lines[2].Str="Challenges";
					Lines[3].Str="SoundTracks";
					Lines[4].Str="Local Highscores";
					Lines[5].Str="Options";
					Lines[6].Str="Awards";
					Lines[7].Str="Exit";
					Lines[8].Str="";

					#region Demo Effects
					// In demo mode SoundTracks (3) and Awards (6) are drawn grey; the Main Menu
					// confirm code below refuses exactly those two choices with NoSound.
					if (DemoMode)
					{
						Lines[1].Unselected=Color.White;
						Lines[1].Selected=Color.Gold;
						Lines[2].Unselected=Color.White;
						Lines[2].Selected=Color.Gold;
						Lines[3].Unselected=Color.Gray;
						Lines[3].Selected=Color.Gold;
						Lines[4].Unselected=Color.White;
						Lines[4].Selected=Color.Gold;
						Lines[5].Unselected=Color.White;
						Lines[5].Selected=Color.Gold;
						Lines[6].Unselected=Color.Gray;
						Lines[6].Selected=Color.Gold;
						Lines[7].Unselected=Color.White;
						Lines[7].Selected=Color.Gold;
					}
					else
					{
						for (int i=1; i<=MaxChoice; i++)
						{
							Lines[i].Unselected=Color.White;
							Lines[i].Selected=Color.Gold;
						}
					}
					#endregion
				}
				#endregion

				#region Arcade Menu lines
				else if (gameState.State=="Arcade Game Menu")
				{
					// Seven stage entries. A stage shows its name in white/gold when playable, and
					// "???" in grey/red when not.
					MaxChoice=7;

					for (int i=1; i<8; i++)
					{
						// Demo mode shows only stage 1 as playable whatever is saved.
						if (DemoMode==true)
						{
							if (i==1)
							{
								Lines[i].Str="Stage "+i.ToString();
								Lines[i].Unselected=Color.White;
								Lines[i].Selected=Color.Gold;
							}
							else
							{
								Lines[i].Str="???";
								Lines[i].Unselected=Color.Gray;
								Lines[i].Selected=Color.Red;
							}
						}
						else
						{
							// Otherwise stage i is shown as playable when StageIsUnlocked[i] is
							// set.
							if (savesAndAchievements.StageIsUnlocked[i] == true)
							{
								Lines[i].Str="Stage "+i.ToString();
								Lines[i].Unselected=Color.White;
								Lines[i].Selected=Color.Gold;
							}
							else
							{
								Lines[i].Str="???";
								Lines[i].Unselected=Color.Gray;
								Lines[i].Selected=Color.Red;
							}
						}
					}
				}
				#endregion

				else if (gameState.State=="Challenges")
				{
					// Highlight colours are refreshed for entries up to the current MaxChoice
					// before MaxChoice is set to 7 for this screen.
					for (int i=1; i<=MaxChoice; i++)
					{
						Lines[i].Selected=Color.Gold;
					}

					MaxChoice=7;
					Lines[0].Str="";

					// Challenge n is revealed when stage n+1 is unlocked. For example, challenge 2
					// needs StageIsUnlocked[3].
					if (savesAndAchievements.StageIsUnlocked[2]==true)
					{
						Lines[1].Str="1 : Finish the 1st Stage In Less Than 6 Minutes";
						Lines[1].Unselected=Color.White;
					}
					else
					{
						Lines[1].Str="Locked      ";
						Lines[1].Unselected=Color.Gray;
					}

					if (savesAndAchievements.StageIsUnlocked[3]==true)
					{
						Lines[2].Str="2 : Kill the Crazy Bomb In Less Than A 100 Seconds";
						Lines[2].Unselected=Color.White;
					}
					else
					{
						Lines[2].Str="Locked      ";
						Lines[2].Unselected=Color.Gray;
					}

					if (savesAndAchievements.StageIsUnlocked[4]==true)
					{
						Lines[3].Str="3 : Finish the 3rd Stage Without Loose A Life";
						Lines[3].Unselected=Color.White;
					}
					else
					{
						Lines[3].Str="Locked      ";
						Lines[3].Unselected=Color.Gray;
					}

					if (savesAndAchievements.StageIsUnlocked[5]==true)
					{
						Lines[4].Str="4 : Survive To An Asteroids Field and Make More Than 3 000 000 Points";
						Lines[4].Unselected=Color.White;
					}
					else
					{
						Lines[4].Str="Locked      ";
						Lines[4].Unselected=Color.Gray;
					}

					if (savesAndAchievements.StageIsUnlocked[6]==true)
					{
						Lines[5].Str="5  : Kill The Ghost Defender In Less Than A Minute";
						Lines[5].Unselected=Color.White;
					}
					else
					{
						Lines[5].Str="Locked      ";
						Lines[5].Unselected=Color.Gray;
					}

					if (savesAndAchievements.StageIsUnlocked[7]==true)
					{
						Lines[6].Str="6 : Finish the 6th Stage and Terri didn't take any damage";
						Lines[6].Unselected=Color.White;
					}
					else
					{
						Lines[6].Str="Locked      ";
						Lines[6].Unselected=Color.Gray;
					}

					// The seventh challenge depends on Achievements[1] instead of a stage flag.
					if (savesAndAchievements.Achievements[1]==true)
					{
						Lines[7].Str="7 : Kill the Last Kruthian With More Than 5000 Hits";
						Lines[7].Unselected=Color.White;
					}
					else
					{
						Lines[7].Str="Locked      ";
						Lines[7].Unselected=Color.Gray;
					}
					Lines[8].Str="";






					#region Validation de la selection
					if (keystate.IsKeyDown(Keys.Space)==true || gamepadstate[1].Buttons.A == ButtonState.Pressed || gamepadstate[2].Buttons.A == ButtonState.Pressed || gamepadstate[3].Buttons.A == ButtonState.Pressed || gamepadstate[4].Buttons.A == ButtonState.Pressed)
					{
						if (fBoardUpdateDelay>fBoardUpdateInterval)
						{
							// Entries 1 to 6 start if stage Choice+1 is unlocked, matching the
							// reveal rule above. For example, Choice 4 checks StageIsUnlocked[5]
							// and plays world 4. StartNewGame(true) marks the run as a challenge,
							// unlike the arcade path's false.
							if (Choice<7)
							{
								if (savesAndAchievements.StageIsUnlocked[Choice+1]==true)
								{
									gameManager.World=Choice;
									fBoardUpdateDelay=0;
									soundManager.PlaySound(soundManager.Selected02Sound);
									ActivatePlayer(gameManager);
									gameManager.StartNewGame(true);
								}
								else
								{
									soundManager.PlaySound(soundManager.NoSound);
								}
							}
							#region Special Challenge
							else
							{
								// The last entry also requires the full game, not demo mode;
								// unlike entries 1 to 6 it stops the menu music before starting.
								if (savesAndAchievements.Achievements[1]==true && DemoMode==false)
								{
									gameManager.World=Choice;
									soundManager.StopMusic();
									fBoardUpdateDelay=0;
									soundManager.PlaySound(soundManager.Selected02Sound);
									ActivatePlayer(gameManager);
									gameManager.StartNewGame(true);
								}
								else
								{
									soundManager.PlaySound(soundManager.NoSound);
								}
							}
							#endregion

							// The timer is cleared on both accepted and refused presses, so a
							// refused press also waits out the interval.
							fBoardUpdateDelay=0;
						}
					}
					#endregion
				}

				#region Pause
				else if (gameState.State=="Pause")
				{
					// Four pause entries; their actions are handled in the Pause Menu section
					// below.
					MaxChoice=4;
					Lines[0].Str="";
					Lines[1].Str="Resume";
					Lines[2].Str="Options";
					Lines[3].Str="Disconnect Player";
					Lines[4].Str="Quit";

					for (int i=1; i<=MaxChoice; i++)
					{
						Lines[i].Unselected=Color.White;
						Lines[i].Selected=Color.Gold;
					}
				}
				#endregion

				#region Achievements
				if (gameState.State=="Achievements")
				{
					// Twenty award entries. The text under the list is chosen from Choice every
					// frame, so it follows the cursor, including left/right movement.
					MaxChoice=20;

					for(int i=1; i<=MaxChoice; i++)
					{
						Lines[i].Unselected=Color.White;
						Lines[i].Selected=Color.Gold;
					}


					if (Choice==1)
					{
						sAchievmentsDescription="Finish The Story Mode";
					}
					else if (Choice==2)
					{
						sAchievmentsDescription="1st Challenge";
					}
					else if (Choice==3)
					{
						sAchievmentsDescription="2nd Challenge";
					}
					else if (Choice==4)
					{
						sAchievmentsDescription="3rd Challenge";
					}
					else if (Choice==5)
					{
						sAchievmentsDescription="4th Challenge";
					}
					else if (Choice==6)
					{
						sAchievmentsDescription="5th Challenge";
					}
					else if (Choice==7)
					{
						sAchievmentsDescription="6th Challenge";
					}
					else if (Choice==8)
					{
						sAchievmentsDescription="7th Challenge";
					}
					else if (Choice==9)
					{
						sAchievmentsDescription="Find The 7 Secret Cows";
					}
					else if (Choice==10)
					{
						sAchievmentsDescription="Collect 15 Alien Artefacts";
					}
					else if (Choice==11)
					{
						sAchievmentsDescription="Collect All The 35 Alien Artefacts";
					}
					else if (Choice==12)
					{
						sAchievmentsDescription="Finish The Stage 1 With Very Hard Difficulty";
					}
					else if (Choice==13)
					{
						sAchievmentsDescription="Finish The Stage 2 With Very Hard Difficulty";
					}
					else if (Choice==14)
					{
						sAchievmentsDescription="Finish The Stage 3 With Very Hard Difficulty";
					}
					else if (Choice==15)
					{
						sAchievmentsDescription="Finish The Stage 4 With Very Hard Difficulty";
					}
					else if (Choice==16)
					{
						sAchievmentsDescription="Finish The Stage 5 With Very Hard Difficulty";
					}
					else if (Choice==17)
					{
						sAchievmentsDescription="Finish The Stage 6 With Very Hard Difficulty";
					}
					else if (Choice==18)
					{
						sAchievmentsDescription="Finish The Stage 7 With Very Hard Difficulty";
					}
					else if (Choice==19)
					{
						sAchievmentsDescription="Finish All The Stages With Very Hard Difficulty";
					}
					else if (Choice==20)
					{
						sAchievmentsDescription="Complete All Challenges!";
					}
				}
				#endregion

				#region SoundTracks
				if (gameState.State=="SoundTracks Menu")
				{
					// Twelve tracks. The titles are written only when iPage is 1; on page 2 the
					// lines keep whatever text they last held.
					MaxChoice=12;
					if (iPage==1)
					{
						Lines[0].Str="";
						Lines[1].Str="Overdriven Main Theme";
						Lines[2].Str="The Space Station";
						Lines[3].Str="Conviction";
						Lines[4].Str="The Hero Of The Situation";
						Lines[5].Str="Mysterious Place";
						Lines[6].Str="Rock'n'Roll Destruction";
						Lines[7].Str="I See The Light";
						Lines[8].Str="Stress Zone";
						Lines[9].Str="Bosses Theme";
						Lines[10].Str="Asteroids Rush Theme";
						Lines[11].Str="Main Theme - The End";
						Lines[12].Str="Main Theme - Stage Clear";

						for (int i=1; i<=MaxChoice; i++)
						{
							Lines[i].Unselected=Color.White;
							Lines[i].Selected=Color.Gold;
						}
					}
				}
				#endregion

				#region Controllers
				if (gameState.State=="Controller Screen")
				{
					// One entry per player, 1 to 4. Pad i's connection state is shown for player i
					// when that player uses the controller type named by the string.
					MaxChoice=4;
					for (int i=1; i<5; i++)
					{
						//XBOX 360 controller
						if (gameManager.player[i].Controls=="X360 Controller")
						{
							if (gamepadstate[i].IsConnected==true)
							{
								Lines[i].Str="Player "+i.ToString()+" : "+gameManager.player[i].Controls;
							}
							else
							{
								Lines[i].Str="Player "+i.ToString()+" : Not Connected";
							}
						}
						else
						{
							Lines[i].Str="Player "+i.ToString()+" : "+gameManager.player[i].Controls;
						}
					}
					// Colours for the four controller entries are set after the text.
					for (int i=1; i<5; i++)
					{
						Lines[i].Unselected=Color.White;
						Lines[i].Selected=Color.Gold;
					}
				}
				#endregion

				#region Options éditeur de contrôles
				else if (gameState.State=="Options")
				{
					// Six option entries. Entries that are on are white and entries that are off
					// are grey; the fullscreen entry reads the live graphics device.
					MaxChoice=6;

					for (int i=1; i<=MaxChoice; i++)
					{
						Lines[i].Unselected=Color.White;
						Lines[i].Selected=Color.Gold;
					}

					Lines[0].Str="";
					if (gameManager.DefaultConfig==true)
					{
						Lines[1].Str="Default Settings : ON";
						Lines[1].Unselected=Color.White;
					}
					else if (gameManager.DefaultConfig==false)
					{
						Lines[1].Str="Default Settings : OFF";
						Lines[1].Unselected=Color.Gray;
					}
					if (gameManager.EnableInterlace==true)
					{
						Lines[2].Str="Retro TV Interlaces : ON";
						Lines[2].Unselected=Color.White;
					}
					else if (gameManager.EnableInterlace==false)
					{
						Lines[2].Str="Retro TV Interlaces : OFF";
						Lines[2].Unselected=Color.Gray;
					}
					if (gameManager.EnableMusic==true)
					{
						Lines[3].Str="Play Music Background : ON";
						Lines[3].Unselected=Color.White;
					}
					else if (gameManager.EnableMusic==false)
					{
						Lines[3].Str="Play Music Background : OFF";
						Lines[3].Unselected=Color.Gray;
					}

					Lines[4].Str="Controllers";

					if (graphics.IsFullScreen==true)
					{
						Lines[5].Str="Full Screen : ON";
						Lines[5].Unselected=Color.White;
					}
					else
					{
						Lines[5].Str="Full Screen : OFF";
						Lines[5].Unselected=Color.Gray;
					}

					Lines[6].Str="Change Resolution";

					// Default Settings is recomputed every frame from the two flags: on exactly
					// when interlace is off and music is on. Toggling either flag later therefore
					// turns it off again on the next frame.
					if (gameManager.EnableInterlace==false && gameManager.EnableMusic==true)
					{
						gameManager.DefaultConfig=true;
					}
					else
					{
						gameManager.DefaultConfig=false;
					}


					#region Validation de la selection
					if (keystate.IsKeyDown(Keys.Space)==true || gamepadstate[1].Buttons.A == ButtonState.Pressed || gamepadstate[2].Buttons.A == ButtonState.Pressed || gamepadstate[3].Buttons.A == ButtonState.Pressed || gamepadstate[4].Buttons.A == ButtonState.Pressed)
					{
						if (fBoardUpdateDelay>fBoardUpdateInterval)
						{
							fBoardUpdateDelay=0;
							// Default Settings only acts when currently off. It restores interlace
							// off and music on at full volume; when already on, it just plays the
							// confirm sound.
							if (Choice==1) // Default Config
							{
								if (gameManager.DefaultConfig==false)
								{
									gameManager.DefaultConfig=true;
									gameManager.EnableInterlace=false;
									gameManager.EnableMusic=true;
									soundManager.MusicVolume=soundManager.MaxVolume;
									soundManager.SetMediaVolume(soundManager.MaxVolume);
								}
								soundManager.PlaySound(soundManager.Selected02Sound);
							}
							// Flips the interlace flag.
							if (Choice==2) // Retro Interlace
							{
								if (gameManager.EnableInterlace==true)
								{
									gameManager.EnableInterlace=false;
								}
								else
								{
									gameManager.EnableInterlace=true;
								}
								soundManager.PlaySound(soundManager.Selected02Sound);
							}
							// Music toggle sets both the stored MusicVolume and the media player
							// volume, to 0 or MaxVolume.
							if (Choice==3) // Music Background
							{
								if (gameManager.EnableMusic==true)
								{
									gameManager.EnableMusic=false;
									soundManager.MusicVolume=0.0f;
									soundManager.SetMediaVolume(0.0f);
								}
								else
								{
									gameManager.EnableMusic=true;
									soundManager.MusicVolume=soundManager.MaxVolume;
									soundManager.SetMediaVolume(soundManager.MaxVolume);
								}
								soundManager.PlaySound(soundManager.Selected02Sound);
							}
							// Opens the per-player controller screen; back from there returns to
							// Options.
							if (Choice==4)
							{
								gameState.State="Controller Screen";
								soundManager.PlaySound(soundManager.Selected02Sound);
							}
							// Hands the graphics device to ChangeScreen; the fullscreen entry
							// above reflects the result on the next frame through
							// graphics.IsFullScreen.
							if (Choice==5)
							{
								gameState.ChangeScreen(graphics);
								soundManager.PlaySound(soundManager.Selected02Sound);
							}
							// Opens the resolution list; back from there returns to Options.
							if (Choice==6)
							{
								gameState.State="Screen Resolutions";
								soundManager.PlaySound(soundManager.Selected02Sound);
							}
						}
					}
					#endregion
				}
				#endregion

				#region Unlogged
				else if (gameState.State=="Unlogged")
				{
					// Space or A leaves the Unlogged screen to LastState, like the back button
					// does.
					if (keystate.IsKeyDown(Keys.Space)==true || gamepadstate[1].Buttons.A == ButtonState.Pressed || gamepadstate[2].Buttons.A == ButtonState.Pressed || gamepadstate[3].Buttons.A == ButtonState.Pressed || gamepadstate[4].Buttons.A == ButtonState.Pressed)
					{
						if (fBoardUpdateDelay>fBoardUpdateInterval)
						{
							fBoardUpdateDelay=0;
							gameState.State=LastState;							
							soundManager.PlaySound(soundManager.Selected02Sound);
						}
					}
				}
				#endregion

				#region Changement résolution
				else if (gameState.State=="Screen Resolutions")
				{
					// Twelve entries. The colour loop starts at index 0, so the spacer line is
					// coloured too.
					MaxChoice=12;
					for (int i=0; i<=MaxChoice; i++)
					{
						Lines[i].Unselected=Color.White;
						Lines[i].Selected=Color.Gold;
					}

					Lines[1].Str="[640*480] - 4/3";
					Lines[2].Str="[800*600] - 4/3";
					Lines[3].Str="[1024*600] - NetBook";
					Lines[4].Str="[1024*768] - 4/3";
					Lines[5].Str="[1280*720] - 16/9 (720P)";
					Lines[6].Str="[1280*800] - 16/10";
					Lines[7].Str="[1280*1024] - 4/3";
					Lines[8].Str="[1440*900] - 16/10";
					Lines[9].Str="[1600*1200] - 4/3";
					Lines[10].Str="[1680*1050] - 16/10";
					Lines[11].Str="[1920*1080] - 16/9 (1080P)";
					Lines[12].Str="[Default]";

					#region Validation de la selection
					if (keystate.IsKeyDown(Keys.Space)==true || gamepadstate[1].Buttons.A == ButtonState.Pressed || gamepadstate[2].Buttons.A == ButtonState.Pressed || gamepadstate[3].Buttons.A == ButtonState.Pressed || gamepadstate[4].Buttons.A == ButtonState.Pressed)
					{
						if (fBoardUpdateDelay>fBoardUpdateInterval)
						{
							fBoardUpdateDelay=0;
							soundManager.PlaySound(soundManager.Selected02Sound);

							// Each entry maps to the width and height shown in its label. For
							// example, Choice 5 calls SizeScreenResolution with 1280 and 720.
							if (Choice==1)
							{
								gameState.SizeScreenResolution(graphics, 640, 480);
							}
							if (Choice==2)
							{
								gameState.SizeScreenResolution(graphics, 800, 600);
							}
							if (Choice==3)
							{
								gameState.SizeScreenResolution(graphics, 1024, 600);
							}
							if (Choice==4)
							{
								gameState.SizeScreenResolution(graphics, 1024, 768);
							}
							if (Choice==5)
							{
								gameState.SizeScreenResolution(graphics, 1280, 720);
							}
							if (Choice==6)
							{
								gameState.SizeScreenResolution(graphics, 1280, 800);
							}
							if (Choice==7)
							{
								gameState.SizeScreenResolution(graphics, 1280, 1024);
							}
							if (Choice==8)
							{
								gameState.SizeScreenResolution(graphics, 1440, 900);
							}
							if (Choice==9)
							{
								gameState.SizeScreenResolution(graphics, 1600, 1200);
							}
							if (Choice==10)
							{
								gameState.SizeScreenResolution(graphics, 1680, 1050);
							}
							if (Choice==11)
							{
								gameState.SizeScreenResolution(graphics, 1920, 1080);
							}
							// The last entry asks gameState to restore the default size instead of
							// a fixed pair.
							if (Choice==12)
							{
								gameState.SizeScreenToDefault(graphics);
							}
						}
					}
					#endregion
				}
				#endregion


				#region Controls
				else if (gameState.State=="Tips")
				{
					MaxChoice=12;

					for (int i=0; i<=MaxChoice; i++)
					{
						Lines[i].Unselected=Color.White;
						Lines[i].Selected=Color.White;
					}
					#region Controls
					Lines[1].Str="";
					Lines[2].Str="";
					Lines[3].Str="";
					Lines[4].Str="";
					Lines[5].Str="";
					Lines[6].Str="";
					Lines[7].Str="";
					Lines[8].Str="1 Life Up               ";
					Lines[9].Str="Heal               ";
					Lines[10].Str="FlashBomb               ";
					Lines[11].Str="5 Bullets               ";
					Lines[12].Str="Sides Waves               ";
					#endregion							
				}
				#endregion
			
			}
			#endregion





			#endregion
			#region Specific Screen or Mode
			#region Main Title
			// Screen-specific handling. Only one of these branches runs per frame, chosen by the
			// state as it is after the menu block above.
			if (gameState.State=="Main Title")
			{
				// Milliseconds is only the millisecond part of the frame time, which equals the
				// whole frame time for any frame shorter than a second.
				float delay = gameTime.ElapsedGameTime.Milliseconds;
				DemoVideoTimer+=delay;

				// After about twenty seconds on the title the attract video starts, with thunder,
				// a storm sound and the looping BlackHole instance. The timer is then cleared.
				if ((DemoVideoTimer/1000) == 20)
				{
					gameState.State="DemoVideo";
					Thunder.Activate();
					soundManager.PlaySound(soundManager.StormSound);
					soundManager.playSoundEffectInstance(soundManager.BlackHole);
					DemoVideoTimer=0;
				}

				

				if (keystate.IsKeyDown(Keys.Space)==true || gamepadstate[1].Buttons.Start == ButtonState.Pressed || gamepadstate[2].Buttons.Start == ButtonState.Pressed || gamepadstate[3].Buttons.Start == ButtonState.Pressed || gamepadstate[4].Buttons.Start == ButtonState.Pressed)
				{
					if (fBoardUpdateDelay>fBoardUpdateInterval)
					{
						// The storage prompt is raised only until savesAndAchievements records
						// that a choice was made, so it appears once at most per choice.
						if (savesAndAchievements.ChoiceMade==false)
						{
							savesAndAchievements.PromptMe(game);
						}

						gameState.State="Main Menu";
						fBoardUpdateDelay=0;
						Choice=1;
						FlashBackgroundFX.Activate();
						soundManager.PlaySound(soundManager.OverkillEffectSound);
						// Stops the BlackHole loop that the attract video may have left playing
						// before entering the menu.
						if (soundManager.BlackHole.State==SoundState.Playing)
						{
							soundManager.BlackHole.Stop();
						}

						// Controller assignments are refreshed whenever the title is left.
						gameManager.RefreshControllers();
							
					}
				}
			}
			#endregion

			#region Main Menu
			else if (gameState.State=="Main Menu")
			{
				if (keystate.IsKeyDown(Keys.Space)==true || gamepadstate[1].Buttons.A == ButtonState.Pressed || gamepadstate[2].Buttons.A == ButtonState.Pressed || gamepadstate[3].Buttons.A == ButtonState.Pressed || gamepadstate[4].Buttons.A == ButtonState.Pressed)
				{
					if (fBoardUpdateDelay>fBoardUpdateInterval)
					{							
						// Confirming any Main Menu entry first clears gameplay objects and fully
						// resets all four players, including their scores, so every mode starts
						// from a clean roster.
						gameManager.DeactivateAll();

						for (int i=1; i<5; i++)
						{
							gameManager.player[i].IsActive=false;
							gameManager.player[i].Reset();
							gameManager.player[i].Score=0;
						}

						// Saved progress is loaded at most once per LoadedOnce flag, and never in
						// demo mode.
						if (DemoMode==false && savesAndAchievements.LoadedOnce==false)
						{
							savesAndAchievements.LoadState(gameManager, gameState, soundManager);
						}
						gameManager.RefreshControllers();

						#region Arcade Menu
						// Menus entered from here record Main Menu in LastState, so Options and
						// Unlogged know where back should return.
						if (Choice==1)
						{
							gameState.State="Arcade Game Menu";
							soundManager.PlaySound(soundManager.Selected02Sound);
							Choice=1;
							LastState="Main Menu";
						}
						#endregion

						#region Challenges
						else if (Choice==2)
						{
							gameState.State="Challenges";
							soundManager.PlaySound(soundManager.Selected02Sound);
							Choice=1;
							LastState="Main Menu";
						}
						#endregion

						#region SoundTracks
						else if (Choice==3 && DemoMode==false)
						{
							gameState.State="SoundTracks Menu";
							soundManager.PlaySound(soundManager.Selected02Sound);
							Choice=1;
							LastState="Main Menu";
						}
						else if (Choice==3 && DemoMode==true)
						{
							// Demo mode refuses SoundTracks with NoSound, matching its grey line.
							soundManager.PlaySound(soundManager.NoSound);
						}
						#endregion

						#region Local Highscores
						else if (Choice==4)
						{
							// Highscores keeps the current Choice, unlike the other entries, which
							// reset it to 1.
							gameState.State="Local Highscores";
							soundManager.PlaySound(soundManager.Selected02Sound);
							LastState="Main Menu";
						}
						#endregion

						#region Options
						else if (Choice==5)
						{
							gameState.State="Options";
							soundManager.PlaySound(soundManager.Selected02Sound);
							Choice=1;
							LastState="Main Menu";
						}
						#endregion

						#region Achievements
						else if (Choice==6 && DemoMode==false)
						{
							gameState.State="Achievements";
							soundManager.PlaySound(soundManager.Selected02Sound);
							Choice=1;
							LastState="Main Menu";
						}
						else if (Choice==6 && DemoMode==true)
						{
							soundManager.PlaySound(soundManager.NoSound);
						}
						#endregion

						#region Exit Game
						else if (Choice==7)
						{
							// Exit ends the game through the framework.
							game.Exit();
						}
						#endregion

						fBoardUpdateDelay=0;
					}
				}

				#region Demo Mode Buy the Game
				// In demo mode, X on any pad opens the purchase flow for that pad's player.
				if (DemoMode)
				{
					if (gamepadstate[1].Buttons.X == ButtonState.Pressed || gamepadstate[2].Buttons.X == ButtonState.Pressed || gamepadstate[3].Buttons.X == ButtonState.Pressed || gamepadstate[4].Buttons.X == ButtonState.Pressed)
					{
						if (fBoardUpdateDelay>fBoardUpdateInterval)
						{
							// Only the first pad in order 1 to 4 with X held is used, so two
							// players pressing together produce one purchase call.
							if (gamepadstate[1].Buttons.X == ButtonState.Pressed)
							{
								try
								{
									savesAndAchievements.BuyTheGame(PlayerIndex.One, soundManager, gameState);
								}
								catch (Exception e)
								{
									// A failed purchase call is written to the console and the
									// menu carries on.
									Console.WriteLine("{0} Exception caught.", e);
								}
							}
							else if (gamepadstate[2].Buttons.X == ButtonState.Pressed)
							{
								try
								{
									savesAndAchievements.BuyTheGame(PlayerIndex.Two, soundManager, gameState);
								}
								catch (Exception e)
								{
									Console.WriteLine("{0} Exception caught.", e);
								}
							}
							else if (gamepadstate[3].Buttons.X == ButtonState.Pressed)
							{
								try
								{
									savesAndAchievements.BuyTheGame(PlayerIndex.Three, soundManager, gameState);
								}
								catch (Exception e)
								{
									Console.WriteLine("{0} Exception caught.", e);
								}
							}
							else if (gamepadstate[4].Buttons.X == ButtonState.Pressed)
							{
								try
								{
									savesAndAchievements.BuyTheGame(PlayerIndex.Four, soundManager, gameState);
								}
								catch (Exception e)
								{
									Console.WriteLine("{0} Exception caught.", e);
								}
							}

							fBoardUpdateDelay=0;
							// LastState is set to Main Menu so an Unlogged detour comes back here.
							LastState="Main Menu";

						}
					}
				}
				#endregion
			}
			#endregion

			#region Arcade Menu
			else if (gameState.State=="Arcade Game Menu")
			{
				// The selected world follows the highlighted stage every frame, even before
				// confirming.
				gameManager.World=Choice;

				#region Changement de niveau de difficulté
				if (keystate.IsKeyDown(Keys.X)==true || gamepadstate[1].Buttons.X == ButtonState.Pressed || gamepadstate[2].Buttons.X == ButtonState.Pressed || gamepadstate[3].Buttons.X == ButtonState.Pressed || gamepadstate[4].Buttons.X == ButtonState.Pressed)
				{						
					if (fBoardUpdateDelay>fBoardUpdateInterval)
					{
						fBoardUpdateDelay=0;
						// X cycles the difficulty 1, 2, 4 and back to 1. A level holding any other
						// value is left unchanged.
						if (gameManager.DifficultyLevel==1)
						{
							gameManager.DifficultyLevel=2;
						}
						else if (gameManager.DifficultyLevel==2)
						{
							gameManager.DifficultyLevel=4;
						}
						else if (gameManager.DifficultyLevel==4)
						{
							gameManager.DifficultyLevel=1;
						}						
						soundManager.PlaySound(soundManager.Selector03reverseSound);
					}
				}
				#endregion

				#region Selection du niveau
				if (keystate.IsKeyDown(Keys.Space)==true || gamepadstate[1].Buttons.A == ButtonState.Pressed || gamepadstate[2].Buttons.A == ButtonState.Pressed || gamepadstate[3].Buttons.A == ButtonState.Pressed || gamepadstate[4].Buttons.A == ButtonState.Pressed)
				{
					if (fBoardUpdateDelay>fBoardUpdateInterval)
					{
						// Stage 1 is always playable. Other stages need their unlock flag and the
						// full game; the demo-mode check mirrors the "???" lines drawn above.
						if (Choice==1 || (savesAndAchievements.StageIsUnlocked[Choice]==true && DemoMode==false))
						{
							gameManager.World=Choice;

							soundManager.StopMusic();

							fBoardUpdateDelay=0;
							soundManager.PlaySound(soundManager.Selected02Sound);
							ActivatePlayer(gameManager);
							// StartNewGame(false) starts a normal arcade run, as opposed to the
							// challenge path's true.
							gameManager.StartNewGame(false);
						}
						else
						{
							soundManager.PlaySound(soundManager.NoSound);
						}

						fBoardUpdateDelay=0;
					}
				}
				#endregion
			}
			#endregion

			#region Local Highscores
			else if (gameState.State=="Local Highscores")
			{
				#region Revenir au Menu principal
				// B on any pad also leaves the highscore table here; the shared back handler above
				// covers the keyboard keys.
				if (gamepadstate[1].Buttons.B == ButtonState.Pressed || gamepadstate[2].Buttons.B == ButtonState.Pressed || gamepadstate[3].Buttons.B == ButtonState.Pressed || gamepadstate[4].Buttons.B == ButtonState.Pressed)
				{
					if (fBoardUpdateDelay>fBoardUpdateInterval)
					{
						fBoardUpdateDelay=0;
						gameState.State="Main Menu";
						soundManager.PlaySound(soundManager.Selector03reverseSound);
					}
				}
				#endregion
			}
			#endregion

			#region Pause Menu
			else if (gameState.State=="Pause")
			{
				#region Validation de la selection
				if (keystate.IsKeyDown(Keys.Space)==true || gamepadstate[1].Buttons.A == ButtonState.Pressed || gamepadstate[2].Buttons.A == ButtonState.Pressed || gamepadstate[3].Buttons.A == ButtonState.Pressed || gamepadstate[4].Buttons.A == ButtonState.Pressed)
				{
					if (fBoardUpdateDelay>fBoardUpdateInterval)
					{
						#region Reprendre la partie
						// Resume returns straight to gameplay.
						if (Choice==1)
						{
							fBoardUpdateDelay=0;
							gameState.State="In Game Mode";
						}
						#endregion
						#region Options
						else if (Choice==2)
						{
							// Options records Pause in LastState, so back from Options resumes the
							// paused game's menu instead of Main Menu.
							gameState.State="Options";
							LastState="Pause";
						}
						#endregion
						#region Disconnect Player
						else if (Choice==3)
						{
							// Disconnect removes the player who confirmed. That is any active
							// player whose pad has A held, or an active keyboard player when Space
							// is down, since confirming requires one of those inputs.
							for (int i=1; i<5 ; i++)
							{
								if (gamepadstate[i].Buttons.A == ButtonState.Pressed && gameManager.player[i].IsActive==true)
								{
									gameManager.player[i].IsActive=false;
									gameManager.player[i].ButtonTimer=0;
								}
								else if (keystate.IsKeyDown(Keys.Space)==true && gameManager.player[i].IsKeyboard==true && gameManager.player[i].IsActive==true)
								{
									gameManager.player[i].IsActive=false;
									gameManager.player[i].ButtonTimer=0;
								}
							}

							// The nested checks mean every one of the four players is inactive or
							// dead. Only then does the session end; otherwise play resumes. For
							// example, if players 1 and 2 are active and player 2 disconnects,
							// player 1 still counts and the state returns to In Game Mode.
							if (gameManager.player[1].IsActive==false || gameManager.player[1].IsDead==true)
							{
								if (gameManager.player[2].IsActive==false || gameManager.player[2].IsDead==true)
								{
									if (gameManager.player[3].IsActive==false || gameManager.player[3].IsDead==true)
									{
										if (gameManager.player[4].IsActive==false || gameManager.player[4].IsDead==true)
										{
											// Arcade runs go back to the list they came from,
											// Challenges or the stage list, with the main theme
											// requested.
											if (gameManager.GameMode=="Arcade")
											{
												if (gameManager.IsChallengeMode==true)
												{
													gameState.State="Challenges";
													soundManager.ReinitBackgroundMusic("MainTheme", game);
												}
												else
												{
													gameState.State="Arcade Game Menu";
													soundManager.ReinitBackgroundMusic("MainTheme", game);
												}

												// The cursor is placed on the world just played, so
												// the list opens on that stage.
												Choice=gameManager.World;
											}

											// All looping gameplay sound instances still playing
											// are stopped when the session ends.
											soundManager.StopMusic();
											if (soundManager.Alarm.State==SoundState.Playing)	{soundManager.Alarm.Stop();}
											if (soundManager.BlackHole.State==SoundState.Playing)	{soundManager.BlackHole.Stop();}
											if (soundManager.DroneSpatial.State==SoundState.Playing)	{soundManager.DroneSpatial.Stop();}
											if (soundManager.Ship.State==SoundState.Playing)	{soundManager.Ship.Stop();}
										}
										else
										{
											gameState.State="In Game Mode";
										}
									}
									else
									{
										gameState.State="In Game Mode";
									}
								}
								else
								{
									gameState.State="In Game Mode";
								}
							}
							else
							{
								gameState.State="In Game Mode";
							}



							fBoardUpdateDelay=0;
						}
						#endregion
						#region Retour à l'Arcade Menu
						else if (Choice==4)
						{
							// Quit leaves to the originating list in Arcade mode and always
							// silences music and the gameplay loops, like a disconnect that leaves
							// nobody playing.
							if (gameManager.GameMode=="Arcade")
							{
								if (gameManager.IsChallengeMode==true)
								{
									gameState.State="Challenges";
									soundManager.ReinitBackgroundMusic("MainTheme", game);
								}
								else
								{
									gameState.State="Arcade Game Menu";
									soundManager.ReinitBackgroundMusic("MainTheme", game);
								}
								Choice=gameManager.World;
								fBoardUpdateDelay=0;
							}

							soundManager.StopMusic();
							if (soundManager.Alarm.State==SoundState.Playing)	{soundManager.Alarm.Stop();}
							if (soundManager.BlackHole.State==SoundState.Playing)	{soundManager.BlackHole.Stop();}
							if (soundManager.DroneSpatial.State==SoundState.Playing)	{soundManager.DroneSpatial.Stop();}
							if (soundManager.Ship.State==SoundState.Playing)	{soundManager.Ship.Stop();}
						}
						else
						{
							// Any other Choice value resumes play.
							gameState.State="In Game Mode";
						}
						#endregion

						// The confirm sound plays and the timer is reset for every pause choice.
						fBoardUpdateDelay=0;
						soundManager.PlaySound(soundManager.Selected02Sound);
					}

				}
				#endregion

				#region Retour au jeu
				// Back in the pause screen returns to play. This check is not gated by the
				// debounce timer.
				if (keystate.IsKeyDown(Keys.Back)==true || gamepadstate[1].Buttons.B == ButtonState.Pressed || gamepadstate[2].Buttons.B == ButtonState.Pressed || gamepadstate[3].Buttons.B == ButtonState.Pressed || gamepadstate[4].Buttons.B == ButtonState.Pressed)
				{
					fBoardUpdateDelay=0;
					// Before resuming, a player is deactivated and has both timers cleared when
					// their pad also has A held, or when they are the keyboard player and
					// Backspace is down.
					for (int i=1; i<5 ; i++)
					{
						if (gamepadstate[i].Buttons.A == ButtonState.Pressed && gameManager.player[i].IsActive==true)
						{
							gameManager.player[i].IsActive=false;
							gameManager.player[i].ButtonTimer=0;
							gameManager.player[i].SuperBombTimer=0;
						}
						else if (keystate.IsKeyDown(Keys.Back)==true && gameManager.player[i].IsKeyboard==true && gameManager.player[i].IsActive==true)
						{
							gameManager.player[i].IsActive=false;
							gameManager.player[i].ButtonTimer=0;
							gameManager.player[i].SuperBombTimer=0;
						}
					}
					gameState.State="In Game Mode";	
					soundManager.PlaySound(soundManager.Selector03reverseSound);
				}
				#endregion
			}
			#endregion

			#region End Game
			else if (gameState.State=="End Game")
			{
				#region Revenir au Menu principal
				// Space or A on the ending screen goes to Main Menu.
				if (keystate.IsKeyDown(Keys.Space)==true || gamepadstate[1].Buttons.A == ButtonState.Pressed || gamepadstate[2].Buttons.A == ButtonState.Pressed || gamepadstate[3].Buttons.A == ButtonState.Pressed || gamepadstate[4].Buttons.A == ButtonState.Pressed)
				{
					if (fBoardUpdateDelay>fBoardUpdateInterval)
					{
						fBoardUpdateDelay=0;
						gameState.State="Main Menu";
						soundManager.PlaySound(soundManager.Selector03reverseSound);
					}
				}
				#endregion
			}
			#endregion

			#region Artwork Screen
			else if (gameState.State=="Artwork Screen")
			{
				#region Revenir aux Options
				// Leaving the artwork screen goes back to Options with the cursor on entry 4.
				if (keystate.IsKeyDown(Keys.Space)==true || gamepadstate[1].Buttons.A == ButtonState.Pressed || gamepadstate[2].Buttons.A == ButtonState.Pressed || gamepadstate[3].Buttons.A == ButtonState.Pressed || gamepadstate[4].Buttons.A == ButtonState.Pressed)
				{
					if (fBoardUpdateDelay>fBoardUpdateInterval)
					{
						fBoardUpdateDelay=0;
						gameState.State="Options";
						soundManager.PlaySound(soundManager.Selector03reverseSound);
						Choice=4;
					}
				}
				#endregion
			}
			#endregion

			#region Credits
			else if (gameState.State=="Credits")
			{
			}
			#endregion

			#region SoundTracks Menu
			else if (gameState.State=="SoundTracks Menu")
			{
				#region SoundTracks
				// Confirm replaces the playing music with the highlighted track.
				if (keystate.IsKeyDown(Keys.Space)==true || gamepadstate[1].Buttons.A == ButtonState.Pressed || gamepadstate[2].Buttons.A == ButtonState.Pressed || gamepadstate[3].Buttons.A == ButtonState.Pressed || gamepadstate[4].Buttons.A == ButtonState.Pressed)
				{
					if (fBoardUpdateDelay>fBoardUpdateInterval)
					{
						#region SoundTracks 1 à 12
						// The track is chosen from Choice alone, 1 to 12, in the order of the
						// page-1 titles; iPage is not consulted.
						if (Choice==1)
						{
							soundManager.StopMusic();
							soundManager.ReinitBackgroundMusic("MainTheme", game);
						}
						else if (Choice==2)
						{
							soundManager.StopMusic();
							soundManager.ReinitBackgroundMusic("TheSpaceStation", game);
						}
						else if (Choice==3)
						{
							soundManager.StopMusic();
							soundManager.ReinitBackgroundMusic("Conviction", game);
						}
						else if (Choice==4)
						{
							soundManager.StopMusic();
							soundManager.ReinitBackgroundMusic("TheHeroOfTheSituation", game);
						}
						else if (Choice==5)
						{
							soundManager.StopMusic();
							soundManager.ReinitBackgroundMusic("MysteriousPlace", game);
						}
						else if (Choice==6)
						{
							soundManager.StopMusic();
							soundManager.ReinitBackgroundMusic("RocknRollDestruction", game);
						}
						else if (Choice==7)
						{
							soundManager.StopMusic();
							soundManager.ReinitBackgroundMusic("ISeeTheLight", game);
						}
						else if (Choice==8)
						{
							soundManager.StopMusic();
							soundManager.ReinitBackgroundMusic("StressZone", game);
						}
						else if (Choice==9)
						{
							soundManager.StopMusic();
							soundManager.ReinitBackgroundMusic("MusicBosses", game);
						}
						else if (Choice==10)
						{
							soundManager.StopMusic();
							soundManager.ReinitBackgroundMusic("Racing", game);
						}
						else if (Choice==11)
						{
							soundManager.StopMusic();
							soundManager.ReinitBackgroundMusic("MainThemeEnd", game);
						}
						else if (Choice==12)
						{
							soundManager.StopMusic();
							soundManager.ReinitBackgroundMusic("MainThemeLaunched", game);
						}
						#endregion

						fBoardUpdateDelay=0;
					}
				}
				#endregion
			}
			#endregion

			#region Demo Buy Screen
			else if (gameState.State=="Demo Buy Screen")
			{
				// Once DemoMode is off, for example after a purchase, this screen forwards to Main
				// Menu on the next check.
				if (DemoMode==false)
				{
					gameState.State="Main Menu";
				}

				#region Buy the Game
				// Space or X on any pad is accepted. Gameplay objects are cleared, but a purchase
				// call is made only for the first pad, in order 1 to 4, holding X, so a keyboard
				// Space alone starts no purchase.
				if (keystate.IsKeyDown(Keys.Space)==true || gamepadstate[1].Buttons.X == ButtonState.Pressed || gamepadstate[2].Buttons.X == ButtonState.Pressed || gamepadstate[3].Buttons.X == ButtonState.Pressed || gamepadstate[4].Buttons.X == ButtonState.Pressed)
				{
					if (fBoardUpdateDelay>fBoardUpdateInterval)
					{
						gameManager.DeactivateAll();
						if (gamepadstate[1].Buttons.X == ButtonState.Pressed)
						{
							try
							{
								savesAndAchievements.BuyTheGame(PlayerIndex.One, soundManager, gameState);
							}
							catch (Exception e)
							{
								Console.WriteLine("{0} Exception caught.", e);
							}
						}
						else if (gamepadstate[2].Buttons.X == ButtonState.Pressed)
						{
							try
							{
								savesAndAchievements.BuyTheGame(PlayerIndex.Two, soundManager, gameState);
							}
							catch (Exception e)
							{
								Console.WriteLine("{0} Exception caught.", e);
							}
						}
						else if (gamepadstate[3].Buttons.X == ButtonState.Pressed)
						{
							try
							{
								savesAndAchievements.BuyTheGame(PlayerIndex.Three, soundManager, gameState);
							}
							catch (Exception e)
							{
								Console.WriteLine("{0} Exception caught.", e);
							}
						}
						else if (gamepadstate[4].Buttons.X == ButtonState.Pressed)
						{
							try
							{
								savesAndAchievements.BuyTheGame(PlayerIndex.Four, soundManager, gameState);
							}
							catch (Exception e)
							{
								Console.WriteLine("{0} Exception caught.", e);
							}
						}


						// LastState records this screen, so leaving Unlogged returns here.
						LastState="Demo Buy Screen";

						fBoardUpdateDelay=0;
	
					}
				}
				#endregion	
			}
			#endregion
			#endregion
		}

		#endregion
	}
}

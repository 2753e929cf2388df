/*
 * Shows tutorial and story messages as a fading overlay on a 1280x720 screen. PrintText or
 * IdentifiedText stores a message and starts a fade-in, Update advances the fade and the
 * portrait's visibility once per frame, and Draw renders whatever state results. A plain message
 * draws a bottom bar with a heading, a warning icon, body text and a character portrait; certain
 * message keys are replaced by control hints that show either a gamepad button or a keyboard key.
 * The identified variant draws only a centred bar with the text. Update must keep running after a
 * message starts, because only it raises and lowers the alpha and clears the active flag once the
 * fade ends.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Overdriven
{
	/// <summary>
	/// Holds one message at a time: starting a new one overwrites the text, position and alpha of
	/// the current one.
	/// </summary>
	public class StoryText
	{
		/// <summary>
		/// Static fields are initialised before any instance, so these start at (640, 360);
		/// PrintText and IdentifiedText overwrite both before anything is drawn.
		/// </summary>
		private int iX = GameWidth / 2;

		private int iY = GameHeight / 2;

		private SpriteFont sf;

		private Texture2D MessageBar;

		private Texture2D WarningSymbol;

		private Texture2D MessageBarIdentified;

		private Texture2D Girl;

		private Texture2D Commandant;

		private Texture2D A_Button;

		private Texture2D B_Button;

		private Texture2D X_Button;

		private Texture2D Y_Button;

		private Texture2D RB_Button;

		private Texture2D RT_Button;

		private Texture2D Contour;

		private Texture2D t2dComputerKey;

		private Texture2D t2dComputerSpaceKey;

		/// <summary>
		/// Fractional fade value that Update moves by 1.6 per call. Alphapercent is truncated from
		/// it each frame, so this is the real source of the message alpha.
		/// </summary>
		public float fAlphapercent;

		/// <summary>
		/// Alpha for the bar, icon and text. The start methods set it to 1, but Update replaces it
		/// from fAlphapercent on its next call.
		/// </summary>
		public int Alphapercent = 0;

		/// <summary>
		/// Portrait alpha, stepped by 20 per update. From 1 it runs 1, 21, …, 241, 261, so it can
		/// end a little outside 0–255; the XNA Color int constructor clamps it.
		/// </summary>
		public int Alphapercent2 = 0;

		/// <summary>
		/// Chooses the portrait: 1 draws Girl on the right, 2 draws Commandant on the left, and any
		/// other value draws no portrait.
		/// </summary>
		public int Character = 1;

		private bool bActive;

		/// <summary>
		/// Selects the layout in Draw: true gives the centred bar only, false gives the bottom bar
		/// with hints and portrait.
		/// </summary>
		private bool Identified;

		/// <summary>
		/// True while fading in; Update clears it once the alpha reaches 254, and the fade then
		/// runs down to zero.
		/// </summary>
		public bool Poping;

		/// <summary>
		/// Set by Update whenever a living, active player overlaps the portrait, so the portrait
		/// fades out rather than hiding the player.
		/// </summary>
		public bool UnPopPortrait;

		/// <summary>
		/// Either literal text or one of the keys "RT", "RB", "X", "A" or "Left-Stick", which Draw
		/// replaces with a control hint.
		/// </summary>
		public string Str;

		/// <summary>
		/// Draw rewrites Str2 and Str3 for the hint branches: Str2 is the hint sentence and Str3
		/// the key letter printed on the keyboard key image.
		/// </summary>
		public string Str2;

		public string Str3;

		/// <summary>
		/// Angle in degrees for the ring drawn around the X and A button icons. It rises by 1 per
		/// update, so a full turn takes 361 updates.
		/// </summary>
		private float fContourRotation;

		/// <summary>
		/// Integer maths gives 720*7/100 = 50, so this is (256, 720 - 600) = (256, 120).
		/// </summary>
		private Vector2 vMenuText1 = new Vector2((float)(GameWidth / 5), (float)(GameHeight - 12 * (GameHeight * 7 / 100)));

		private static int GameWidth = 1280;

		private static int GameHeight = 720;

		/// <summary>
		/// Screen area of the portrait for the overlap test in Update, rebuilt on every active
		/// update from Character and iY.
		/// </summary>
		private Rectangle PortraitBoundingBox;

		/// <summary>
		/// Loads every font and texture through the game's ContentManager. Texture loading needs
		/// the graphics device, so the game's device must exist before this is constructed.
		/// </summary>
		public StoryText(Game game)
		{
			ContentManager contentManager = game.Content;
			this.sf = contentManager.Load<SpriteFont>("Fonts\\Little");
			this.MessageBar = contentManager.Load<Texture2D>("Textures\\UI\\MessagesBar");
			this.WarningSymbol = contentManager.Load<Texture2D>("Textures\\UI\\WarningSymbol");
			this.MessageBarIdentified = contentManager.Load<Texture2D>("Textures\\UI\\MessagesBarIdentified");
			this.Girl = contentManager.Load<Texture2D>("Textures\\UI\\Girl");
			this.Commandant = contentManager.Load<Texture2D>("Textures\\UI\\Commandant");
			this.A_Button = contentManager.Load<Texture2D>("Textures\\UI\\X360Buttons\\A_Button");
			this.B_Button = contentManager.Load<Texture2D>("Textures\\UI\\X360Buttons\\B_Button");
			this.X_Button = contentManager.Load<Texture2D>("Textures\\UI\\X360Buttons\\X_Button");
			this.Y_Button = contentManager.Load<Texture2D>("Textures\\UI\\X360Buttons\\Y_Button");
			this.RB_Button = contentManager.Load<Texture2D>("Textures\\UI\\X360Buttons\\RB_Button");
			this.RT_Button = contentManager.Load<Texture2D>("Textures\\UI\\X360Buttons\\RT_Button");
			this.Contour = contentManager.Load<Texture2D>("Textures\\UI\\X360Buttons\\Contour");
			this.t2dComputerKey = contentManager.Load<Texture2D>("Textures\\UI\\X360Buttons\\ComputerKey");
			this.t2dComputerSpaceKey = contentManager.Load<Texture2D>("Textures\\UI\\X360Buttons\\ComputerSpaceKey");
		}

		/// <summary>
		/// Starts a plain message: the bottom-bar layout with a portrait, at iY = 720*4/5 = 576,
		/// which is the top edge of the message bar.
		/// </summary>
		public void PrintText(string sStr)
		{
			this.Str = sStr;
			this.bActive = true;
			this.Poping = true;
			this.UnPopPortrait = false;
			this.Identified = false;
			this.iX = GameWidth / 2;
			this.iY = GameHeight * 4 / 5;
			// Both alphas start above zero so the message counts as visible; the portrait then
			// climbs by 20 per update unless a player overlaps it.
			this.Alphapercent = 1;
			this.Alphapercent2 = 1;
		}

		/// <summary>
		/// Starts an identified message, drawn as a single centred bar with no heading, hint or
		/// portrait.
		/// </summary>
		public void IdentifiedText(string sStr)
		{
			this.Str = sStr;
			this.bActive = true;
			this.Poping = true;
			this.UnPopPortrait = false;
			this.Identified = true;
			this.iX = GameWidth / 2;
			// 720*5/6 = 600 is the centre of that bar.
			this.iY = GameHeight * 5 / 6;
			this.Alphapercent = 1;
			this.Alphapercent2 = 1;
		}

		/// <summary>
		/// Renders the active message in up to three sprite batches. Additive blending is used for
		/// the bar, icon and heading, alpha blending for the body text, and a separate batch for
		/// the portrait. Draws nothing while inactive.
		/// </summary>
		public void Draw(SpriteBatch spriteBatch, bool IsKeyboard)
		{
			if (this.bActive)
			{
				if (!this.Identified)
				{
					spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);
					// The warning symbol is centred horizontally on iX and set above the heading,
					// one text line plus half its own height above iY.
					spriteBatch.Draw(this.WarningSymbol, new Vector2((float)this.iX, (float)(this.iY - (int)this.sf.MeasureString(this.Str).Y - (int)this.WarningSymbol.Height / 2)), new Rectangle(0, 0, this.WarningSymbol.Width, this.WarningSymbol.Height), new Color(200, 200, 200, this.Alphapercent), MathHelper.ToRadians(0f), new Vector2((float)(this.WarningSymbol.Width / 2), (float)(this.WarningSymbol.Height / 2)), 1f, SpriteEffects.None, 0f);
					// Stretched over the bottom 144 pixels (576 to 720) at full screen width.
					spriteBatch.Draw(this.MessageBar, new Rectangle(0, 576, 1280, 144), new Color(100, 100, 200, this.Alphapercent));
					// The heading is centred on iX and starts two text lines above iY, offset down
					// by 24 pixels.
					spriteBatch.DrawString(this.sf, "Radio Interception : ", new Vector2((float)(this.iX - (int)this.sf.MeasureString("Radio Interception : ").X / 2), (float)(this.iY + 24 - (int)this.sf.MeasureString(this.Str).Y * 2)), new Color(140, 140, 220, this.Alphapercent));
					spriteBatch.End();
					spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
					// String keys for the control hints. The runs of spaces in each Str2 leave a
					// gap where the button or key image is drawn, at a fixed x offset left of iX
					// chosen to fall inside that gap.
					if (this.Str == "RT")
					{
						this.Str2 = "Press        To Augment Capsules's Radius";
						this.Str3 = "X";
						spriteBatch.DrawString(this.sf, this.Str2, new Vector2((float)(this.iX - (int)this.sf.MeasureString(this.Str2).X / 2), (float)(72 + this.iY - (int)this.sf.MeasureString(this.Str2).Y / 2)), new Color(200, 200, 200, this.Alphapercent));
						if (IsKeyboard)
						{
							// The keyboard key image is centred on its origin, and the following
							// DrawString centres the key letter on the same point in dark colour,
							// so the letter reads as printed on the key.
							spriteBatch.Draw(this.t2dComputerKey, new Vector2((float)(this.iX - 144), (float)(72 + this.iY)), new Rectangle(0, 0, this.t2dComputerKey.Width, this.t2dComputerKey.Height), new Color(255, 255, 255, this.Alphapercent), MathHelper.ToRadians(0f), new Vector2((float)(this.t2dComputerKey.Width / 2), (float)(this.t2dComputerKey.Height / 2)), 1f, SpriteEffects.None, 0f);
							spriteBatch.DrawString(this.sf, this.Str3, new Vector2((float)(this.iX - 144 - (int)this.sf.MeasureString(this.Str3).X / 2), (float)(72 + this.iY - (int)this.sf.MeasureString(this.Str3).Y / 2)), new Color(20, 20, 20, this.Alphapercent));
						}
						else
						{
							spriteBatch.Draw(this.RT_Button, new Vector2((float)(this.iX - 144), (float)(72 + this.iY)), new Rectangle(0, 0, this.RT_Button.Width, this.RT_Button.Height), new Color(255, 255, 255, this.Alphapercent), MathHelper.ToRadians(0f), new Vector2((float)(this.RT_Button.Width / 2), (float)(this.RT_Button.Height / 2)), 1f, SpriteEffects.None, 0f);
						}
					}
					else if (this.Str == "RB")
					{
						this.Str2 = "Press           To Change Your Ship's Color";
						this.Str3 = "C";
						string str = "Make A Line Of 3 Same Colors Blocks By Shooting On";
						spriteBatch.DrawString(this.sf, this.Str2, new Vector2((float)(this.iX - (int)this.sf.MeasureString(this.Str2).X / 2), (float)(42 + this.iY - (int)this.sf.MeasureString(this.Str2).Y / 2)), new Color(200, 200, 200, this.Alphapercent));
						spriteBatch.DrawString(this.sf, str, new Vector2((float)(this.iX - (int)this.sf.MeasureString(str).X / 2), (float)(82 + this.iY - (int)this.sf.MeasureString(str).Y / 2)), new Color(200, 200, 200, this.Alphapercent));
						if (IsKeyboard)
						{
							spriteBatch.Draw(this.t2dComputerKey, new Vector2((float)(this.iX - 132), (float)(42 + this.iY)), new Rectangle(0, 0, this.t2dComputerKey.Width, this.t2dComputerKey.Height), new Color(255, 255, 255, this.Alphapercent), MathHelper.ToRadians(0f), new Vector2((float)(this.t2dComputerKey.Width / 2), (float)(this.t2dComputerKey.Height / 2)), 1f, SpriteEffects.None, 0f);
							spriteBatch.DrawString(this.sf, this.Str3, new Vector2((float)(this.iX - 132 - (int)this.sf.MeasureString(this.Str3).X / 2), (float)(42 + this.iY - (int)this.sf.MeasureString(this.Str3).Y / 2)), new Color(20, 20, 20, this.Alphapercent));
						}
						else
						{
							spriteBatch.Draw(this.RB_Button, new Vector2((float)(this.iX - 132), (float)(42 + this.iY)), new Rectangle(0, 0, this.RB_Button.Width, this.RB_Button.Height), new Color(255, 255, 255, this.Alphapercent), MathHelper.ToRadians(0f), new Vector2((float)(this.RB_Button.Width / 2), (float)(this.RB_Button.Height / 2)), 1f, SpriteEffects.None, 0f);
						}
					}
					else if (this.Str == "X")
					{
						this.Str2 = "Press          For Beam Gun";
						this.Str3 = "S";
						string str2 = "It reduces life to 20%, and speed to 50%.";
						string str3 = "Max life is Red in the gauge, Current life is Green.";
						spriteBatch.DrawString(this.sf, this.Str2, new Vector2((float)(this.iX - (int)this.sf.MeasureString(this.Str2).X / 2), (float)(40 + this.iY - (int)this.sf.MeasureString(this.Str2).Y / 2)), new Color(200, 200, 200, this.Alphapercent));
						spriteBatch.DrawString(this.sf, str2, new Vector2((float)(this.iX - (int)this.sf.MeasureString(str2).X / 2), (float)(72 + this.iY - (int)this.sf.MeasureString(str2).Y / 2)), new Color(200, 200, 200, this.Alphapercent));
						spriteBatch.DrawString(this.sf, str3, new Vector2((float)(this.iX - (int)this.sf.MeasureString(str3).X / 2), (float)(92 + this.iY - (int)this.sf.MeasureString(str3).Y / 2)), new Color(200, 200, 200, this.Alphapercent));
						if (IsKeyboard)
						{
							spriteBatch.Draw(this.t2dComputerKey, new Vector2((float)(this.iX - 42), (float)(40 + this.iY)), new Rectangle(0, 0, this.t2dComputerKey.Width, this.t2dComputerKey.Height), new Color(255, 255, 255, this.Alphapercent), MathHelper.ToRadians(0f), new Vector2((float)(this.t2dComputerKey.Width / 2), (float)(this.t2dComputerKey.Height / 2)), 1f, SpriteEffects.None, 0f);
							spriteBatch.DrawString(this.sf, this.Str3, new Vector2((float)(this.iX - 42 - (int)this.sf.MeasureString(this.Str3).X / 2), (float)(40 + this.iY - (int)this.sf.MeasureString(this.Str3).Y / 2)), new Color(20, 20, 20, this.Alphapercent));
						}
						else
						{
							// The rotating ring is drawn before the button so the button sits on
							// top of it; the ring's angle comes from Update.
							spriteBatch.Draw(this.Contour, new Vector2((float)(this.iX - 42), (float)(40 + this.iY)), new Rectangle(0, 0, this.Contour.Width, this.Contour.Height), new Color(255, 255, 255, this.Alphapercent), MathHelper.ToRadians(this.fContourRotation), new Vector2((float)(this.Contour.Width / 2), (float)(this.Contour.Height / 2)), 1f, SpriteEffects.None, 0f);
							spriteBatch.Draw(this.X_Button, new Vector2((float)(this.iX - 42), (float)(40 + this.iY)), new Rectangle(0, 0, this.A_Button.Width, this.A_Button.Height), new Color(255, 255, 255, this.Alphapercent), MathHelper.ToRadians(0f), new Vector2((float)(this.A_Button.Width / 2), (float)(this.A_Button.Height / 2)), 1f, SpriteEffects.None, 0f);
						}
					}
					else if (this.Str == "A")
					{
						this.Str2 = "Press         For Bullets Gun";
						this.Str3 = "Q";
						spriteBatch.DrawString(this.sf, this.Str2, new Vector2((float)(this.iX - (int)this.sf.MeasureString(this.Str2).X / 2), (float)(72 + this.iY - (int)this.sf.MeasureString(this.Str2).Y / 2)), new Color(200, 200, 200, this.Alphapercent));
						if (IsKeyboard)
						{
							spriteBatch.Draw(this.t2dComputerKey, new Vector2((float)(this.iX - 62), (float)(72 + this.iY)), new Rectangle(0, 0, this.t2dComputerKey.Width, this.t2dComputerKey.Height), new Color(255, 255, 255, this.Alphapercent), MathHelper.ToRadians(0f), new Vector2((float)(this.t2dComputerKey.Width / 2), (float)(this.t2dComputerKey.Height / 2)), 1f, SpriteEffects.None, 0f);
							spriteBatch.DrawString(this.sf, this.Str3, new Vector2((float)(this.iX - 62 - (int)this.sf.MeasureString(this.Str3).X / 2), (float)(72 + this.iY - (int)this.sf.MeasureString(this.Str3).Y / 2)), new Color(20, 20, 20, this.Alphapercent));
						}
						else
						{
							spriteBatch.Draw(this.Contour, new Vector2((float)(this.iX - 62), (float)(72 + this.iY)), new Rectangle(0, 0, this.Contour.Width, this.Contour.Height), new Color(255, 255, 255, this.Alphapercent), MathHelper.ToRadians(this.fContourRotation), new Vector2((float)(this.Contour.Width / 2), (float)(this.Contour.Height / 2)), 1f, SpriteEffects.None, 0f);
							spriteBatch.Draw(this.A_Button, new Vector2((float)(this.iX - 62), (float)(72 + this.iY)), new Rectangle(0, 0, this.A_Button.Width, this.A_Button.Height), new Color(255, 255, 255, this.Alphapercent), MathHelper.ToRadians(0f), new Vector2((float)(this.A_Button.Width / 2), (float)(this.A_Button.Height / 2)), 1f, SpriteEffects.None, 0f);
						}
					}
					else if (this.Str == "Left-Stick")
					{
						// Only the wording changes here; neither branch draws an image.
						if (IsKeyboard)
						{
							this.Str2 = "Use Arrows Keys To Move";
							spriteBatch.DrawString(this.sf, this.Str2, new Vector2((float)(this.iX - (int)this.sf.MeasureString(this.Str2).X / 2), (float)(72 + this.iY - (int)this.sf.MeasureString(this.Str2).Y / 2)), new Color(200, 200, 200, this.Alphapercent));
						}
						else
						{
							this.Str2 = "Use Left-Stick To Move";
							spriteBatch.DrawString(this.sf, this.Str2, new Vector2((float)(this.iX - (int)this.sf.MeasureString(this.Str2).X / 2), (float)(72 + this.iY - (int)this.sf.MeasureString(this.Str2).Y / 2)), new Color(200, 200, 200, this.Alphapercent));
						}
					}
					else
					{
						// Any other text is drawn as is, centred on iX, 72 pixels below iY.
						spriteBatch.DrawString(this.sf, this.Str, new Vector2((float)(this.iX - (int)this.sf.MeasureString(this.Str).X / 2), (float)(72 + this.iY - (int)this.sf.MeasureString(this.Str).Y / 2)), new Color(200, 200, 200, this.Alphapercent));
					}
					spriteBatch.End();
					spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);
					if (this.Character == 1)
					{
						// Girl is centred 100 pixels plus half its height in from the right edge,
						// on iY. Its alpha comes from Alphapercent2 and is independent of the text
						// fade.
						spriteBatch.Draw(this.Girl, new Vector2((float)(1280 - this.Girl.Height / 2 - 100), (float)this.iY), new Rectangle(0, 0, this.Girl.Width, this.Girl.Height), new Color((int)this.Alphapercent2, (int)this.Alphapercent2, (int)this.Alphapercent2, (int)this.Alphapercent2), MathHelper.ToRadians(0f), new Vector2((float)(this.Girl.Width / 2), (float)(this.Girl.Height / 2)), 1f, SpriteEffects.None, 0f);
					}
					else if (this.Character == 2)
					{
						// The Commandant is placed as a mirror image on the left and uses Girl's
						// dimensions for its source rectangle and origin.
						spriteBatch.Draw(this.Commandant, new Vector2((float)(this.Girl.Height / 2 + 100), (float)this.iY), new Rectangle(0, 0, this.Girl.Width, this.Girl.Height), new Color((int)this.Alphapercent2, (int)this.Alphapercent2, (int)this.Alphapercent2, (int)this.Alphapercent2), MathHelper.ToRadians(0f), new Vector2((float)(this.Girl.Width / 2), (float)(this.Girl.Height / 2)), 1f, SpriteEffects.None, 0f);
					}
					spriteBatch.End();
				}
				else
				{
					spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive);
					// Centred on (iX, iY) using MessageBar's dimensions for the source rectangle
					// and origin.
					spriteBatch.Draw(this.MessageBarIdentified, new Vector2((float)this.iX, (float)this.iY), new Rectangle(0, 0, this.MessageBar.Width, this.MessageBar.Height), new Color(200, 100, 100, this.Alphapercent), MathHelper.ToRadians(0f), new Vector2((float)(this.MessageBar.Width / 2), (float)(this.MessageBar.Height / 2)), 1f, SpriteEffects.None, 0f);
					spriteBatch.DrawString(this.sf, this.Str, new Vector2((float)(this.iX - (int)this.sf.MeasureString(this.Str).X / 2), (float)(this.iY - (int)this.sf.MeasureString(this.Str).Y / 2)), new Color(200, 200, 200, this.Alphapercent));
					spriteBatch.End();
				}
			}
		}

		/// <summary>
		/// Overlap test with strict comparisons, so rectangles that only share an edge do not
		/// count: A.Right = 100 with B.Left = 100 gives false.
		/// </summary>
		public bool Intersects(Rectangle rectA, Rectangle rectB)
		{
			return (rectA.Right > rectB.Left && rectA.Left < rectB.Right && rectA.Bottom > rectB.Top && rectA.Top < rectB.Bottom);
		}

		/// <summary>
		/// Advances one frame of the fade, the portrait visibility and the ring angle. All four
		/// players must be non-null, because each one's CollisionBox is read whatever its state.
		/// </summary>
		public void Update(Player Player1, Player Player2, Player Player3, Player Player4)
		{
			if (this.bActive)
			{
				// The box mirrors the portrait side chosen by Character. It is rebuilt for
				// identified messages as well, even though those draw no portrait.
				if (this.Character == 2)
				{
					this.PortraitBoundingBox = new Rectangle(100, this.iY - this.Girl.Height / 2, this.Girl.Width, this.Girl.Height);
				}
				else
				{
					this.PortraitBoundingBox = new Rectangle(1280 - this.Girl.Width - 100, this.iY - this.Girl.Height / 2, this.Girl.Width, this.Girl.Height);
				}
				// Only active players that are not dead can hide the portrait.
				if ((this.Intersects(Player1.CollisionBox, this.PortraitBoundingBox) && Player1.IsActive && !Player1.IsDead) || (this.Intersects(Player2.CollisionBox, this.PortraitBoundingBox) && Player2.IsActive && !Player2.IsDead) || (this.Intersects(Player3.CollisionBox, this.PortraitBoundingBox) && Player3.IsActive && !Player3.IsDead) || (this.Intersects(Player4.CollisionBox, this.PortraitBoundingBox) && Player4.IsActive && !Player4.IsDead))
				{
					this.UnPopPortrait = true;
				}
				else
				{
					this.UnPopPortrait = false;
				}
				if (this.fContourRotation >= 360f)
				{
					this.fContourRotation = 0f;
				}
				else
				{
					this.fContourRotation += 1f;
				}
				// Starting from 0, fAlphapercent reaches 254.4 on update 159. The check below
				// reads Alphapercent from the previous update, so Poping flips on update 160 with
				// the peak at 256, and the fade then falls by 1.6 per update.
				if (this.Poping)
				{
					this.fAlphapercent += 1.6f;
				}
				else if (!this.Poping)
				{
					this.fAlphapercent -= 1.6f;
				}
				// This check must run before the assignment below. It compares the previous
				// frame's truncated value, which is why the peak overshoots by one step.
				if (this.Alphapercent >= 254)
				{
					this.Poping = false;
				}
				// The portrait keeps moving in steps of 20 and stops only once it has passed 0 or
				// 255, so it may end slightly outside that range.
				if (this.UnPopPortrait)
				{
					if (this.Alphapercent2 > 0)
					{
						this.Alphapercent2 -= 20;
					}
				}
				else if (this.Alphapercent2 < 255)
				{
					this.Alphapercent2 += 20;
				}
				// The cast truncates toward zero, so any fAlphapercent between -1 and 1 gives 0
				// and ends the message on this update.
				this.Alphapercent = (int)this.fAlphapercent;
				if (this.Alphapercent <= 0)
					this.bActive = false;
			}
		}

		/// <summary>
		/// Hides the message at once, without any fade. fAlphapercent keeps its current value, and
		/// Poping is set so that the next message fades in.
		/// </summary>
		public void Reset()
		{
			this.bActive = false;
			this.Poping = true;
			this.Alphapercent = 0;
		}
	}
}

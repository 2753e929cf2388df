/*
 * Runs the rules and the HUD of a timed music mode made of four phases. Outside code fills three
 * meters through RockSync, FunkSync and ReggaeSync. Update ends a phase as soon as one meter
 * reaches 100: it records which meter won in that phase's slot, clears the meters and fades in a
 * centre message. After phase 4 the phase becomes 5. The game counts as won when all four slots
 * hold the code of the current MusicWorld. Draw opens its own SpriteBatch and shows the meters,
 * the slot boxes, a 60-second countdown, the mission line and the fading centre message.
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
    public class MusicModeRules
    {
        #region Variables

        /// <summary>
        /// The layout is fixed at 1280x720. Every HUD position is computed from these two values,
        /// not from the real back-buffer size.
        /// </summary>
        int GameWidth = 1280;
        int GameHeight = 720;

        /// <summary>
        /// Runs from 1 to 5. Phases 1 to 4 each wait for a meter to reach 100, and 5 means all four
        /// slots are filled.
        /// </summary>
        int iMusicGamePhase = 1;
        /// <summary>
        /// Takes 1, 2 or 3. It selects the mission text and the slot code that every slot must hold
        /// for a win.
        /// </summary>
        int iMusicWorld = 1;
        int iX;
        int iY;
        int iZ;

        /// <summary>
        /// Holds iX + iZ, recomputed on each active Update and exposed as MovingX.
        /// </summary>
        int Xplace;

        /// <summary>
        /// Countdown in seconds, lowered by real elapsed time on each active Update. SecondToShow
        /// holds its truncated integer value.
        /// </summary>
        double ElapsedSeconds = 60;
        int SecondToShow = 60;
        /// <summary>
        /// Alpha on the 0 to 255 scale for the HUD text and the slot fills, so 100 draws them
        /// partly see-through.
        /// </summary>
        int Alphapercent = 100;
        int TextColor = 200;

        int RockSynchronisation = 0;
        int FunkSynchronisation = 0;
        int ReggaeSynchronisation = 0;

        /// <summary>
        /// Fade level of the centre message, counted down from 255 by one per update.
        /// </summary>
        int AlphaPercent2 = 255;

        /// <summary>
        /// Slot codes: 0 means empty, 1 Funk (drawn red), 2 Rock (drawn blue), 3 Reggae (drawn
        /// green).
        /// </summary>
        int iPart1Phase = 0;
        int iPart2Phase = 0;
        int iPart3Phase = 0;
        int iPart4Phase = 0;
        int iPart5Phase = 0;

        bool bGameWon = false;
        bool bActive = false;
        bool CenterMessageActive = false;

        float fElapsed = 0;
        float fElapsed2 = 0;

        #endregion

        #region Properties

        public int MusicWorld
        {
            get { return iMusicWorld; }
            set { iMusicWorld = value; }
        }

        public int MusicPhase
        {
            get { return iMusicGamePhase; }
            set { iMusicGamePhase = value; }
        }

        public int RockSync
        {
            get { return RockSynchronisation; }
            set { RockSynchronisation = value; }
        }

        public int FunkSync
        {
            get { return FunkSynchronisation; }
            set { FunkSynchronisation = value; }
        }

        public int ReggaeSync
        {
            get { return ReggaeSynchronisation; }
            set { ReggaeSynchronisation = value; }
        }

        public int TimeToEnd
        {
            // An active Update recomputes SecondToShow from ElapsedSeconds, so a value set here
            // only shows until the next update.
            get { return SecondToShow; }
            set { SecondToShow = value; }
        }

        public int Part1Phase
        {
            get { return iPart1Phase; }
            set { iPart1Phase = value; }
        }

        public int Part2Phase
        {
            get { return iPart2Phase; }
            set { iPart2Phase = value; }
        }

        public int Part3Phase
        {
            get { return iPart3Phase; }
            set { iPart3Phase = value; }
        }

        public int Part4Phase
        {
            get { return iPart4Phase; }
            set { iPart4Phase = value; }
        }

        public int Part5Phase
        {
            get { return iPart5Phase; }
            set { iPart5Phase = value; }
        }

        public int X
        {
            get { return iX; }
            set { iX = value; }
        }

        public int Y
        {
            get { return iY; }
            set { iY = value; }
        }

        public bool IsActive
        {
            get { return bActive; }
            set { bActive = value; }
        }

        public bool GameWon
        {
            get { return bGameWon; }
            set { bGameWon = value; }
        }

        public int MovingX
        {
            get { return Xplace; }
            set { Xplace = value; }
        }
        
        public int Z
        {
            get { return iZ; }
            set { iZ = value; }
        }

        #endregion

        public MusicModeRules()
        {
        }

        /// <summary>
        /// Returns to phase 1 with empty meters and slots and a fresh 60-second countdown. It
        /// leaves MusicWorld and the X, Y and Z values untouched. It also sets IsActive to false,
        /// so the caller must set it true again before Update and Draw do anything.
        /// </summary>
        public void Reset()
        {
            iMusicGamePhase = 1;
            RockSynchronisation = 0;
            FunkSynchronisation = 0;
            ReggaeSynchronisation = 0;
            
            Alphapercent = 100;

            bActive = false;
            CenterMessageActive = false;
            AlphaPercent2 = 255;
            bGameWon = false;
            ElapsedSeconds = 60;
            fElapsed2 = 0;
            fElapsed = 0;

            SecondToShow = 60;

            iPart1Phase = 0;
            iPart2Phase = 0;
            iPart3Phase = 0;
            iPart4Phase = 0;

        }

        #region Draw

        /// <summary>
        /// Calls Begin and End on the batch itself, so it must be called outside any other
        /// Begin/End pair, because SpriteBatch throws when Begin is called twice. The texture t1 is
        /// drawn scaled into small rectangles for the slot boxes.
        /// </summary>
        public void Draw(SpriteBatch sb,SpriteFont sf, Texture2D t1)
        {
            if (bActive)
            {
                sb.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                
                // From phase 5 on, the phase label and the meters are hidden.
                if (iMusicGamePhase != 5)
                {
                // The text is right-aligned: its measured width is subtracted so that its right
                // edge sits at 1280 - 64 = 1216. Rows step up by 36 pixels: Rock at y 684, Funk at
                // 648, Reggae at 612 and the phase label at 576.
                sb.DrawString(sf, "Phase " + iMusicGamePhase.ToString(), new Vector2(GameWidth - (GameWidth / 20) - (int)sf.MeasureString("Phase " + iMusicGamePhase.ToString()).X, GameHeight - (GameHeight * 4) / 20),new Color(TextColor,TextColor,TextColor,Alphapercent));
                
                sb.DrawString(sf, RockSynchronisation.ToString() + " % Rock", new Vector2(GameWidth - (GameWidth / 20) - (int)sf.MeasureString(RockSynchronisation.ToString() + " % Rock").X, GameHeight - (GameHeight / 20)),new Color(0,0,200,Alphapercent));
                sb.DrawString(sf, FunkSynchronisation.ToString() + " % Funk", new Vector2(GameWidth - (GameWidth / 20) - (int)sf.MeasureString(FunkSynchronisation.ToString() + " % Funk").X, GameHeight - (GameHeight * 2) / 20),new Color(200,0,0,Alphapercent));
                sb.DrawString(sf, ReggaeSynchronisation.ToString() + " % Reggae", new Vector2(GameWidth - (GameWidth / 20) - (int)sf.MeasureString(ReggaeSynchronisation.ToString() + " % Reggae").X, GameHeight - (GameHeight * 3) / 20),new Color(0,200,0,Alphapercent));
                }

                // Boxes display

                sb.Draw(t1,new Rectangle(GameWidth/20,GameHeight - (GameHeight*2)/20,18,18),new Color(1f,1f,1f,1f));
                sb.Draw(t1, new Rectangle((GameWidth * 2) / 20, GameHeight - (GameHeight * 2) / 20, 18,18), new Color(1f, 1f, 1f, 1f));
                sb.Draw(t1, new Rectangle((GameWidth * 3) / 20, GameHeight - (GameHeight * 2) / 20, 18, 18), new Color(1f, 1f, 1f, 1f));
                sb.Draw(t1, new Rectangle((GameWidth * 4) / 20, GameHeight - (GameHeight * 2) / 20, 18, 18), new Color(1f, 1f, 1f, 1f));

                // Each filled slot draws a 16x16 coloured square at the same top-left corner as
                // its 18x18 white box. The boxes sit at x 64, 128, 192 and 256, y 648, which
                // leaves a 2-pixel white edge on the right and bottom only. The colour follows the
                // slot code: 1 red, 2 blue, 3 green.
                if (iPart1Phase != 0)
                {
                    if (iPart1Phase == 1)
                    {
                        sb.Draw(t1, new Rectangle(GameWidth / 20, GameHeight - (GameHeight * 2) / 20, 16, 16), new Color(255,0,0,Alphapercent));
                    }
                    else if (iPart1Phase == 2)
                    {
                        sb.Draw(t1, new Rectangle(GameWidth / 20, GameHeight - (GameHeight * 2) / 20, 16, 16), new Color(0,0,255,Alphapercent));
                    }
                    else if (iPart1Phase == 3)
                    {
                        sb.Draw(t1, new Rectangle(GameWidth / 20, GameHeight - (GameHeight * 2) / 20, 16, 16), new Color(0,255,0,Alphapercent));
                    }
                }
                if (iPart2Phase != 0)
                {
                    if (iPart2Phase == 1)
                    {
                        sb.Draw(t1, new Rectangle((GameWidth*2) / 20, GameHeight - (GameHeight * 2) / 20, 16, 16), new Color(255, 0, 0,Alphapercent));
                    }
                    else if (iPart2Phase == 2)
                    {
                        sb.Draw(t1, new Rectangle((GameWidth * 2) / 20, GameHeight - (GameHeight * 2) / 20, 16, 16), new Color(0, 0, 255,Alphapercent));
                    }
                    else if (iPart2Phase == 3)
                    {
                        sb.Draw(t1, new Rectangle((GameWidth * 2) / 20, GameHeight - (GameHeight * 2) / 20, 16, 16), new Color(0, 255,0,Alphapercent));
                    }
                }
                if (iPart3Phase != 0)
                {
                    if (iPart3Phase == 1)
                    {
                        sb.Draw(t1, new Rectangle((GameWidth * 3) / 20, GameHeight - (GameHeight * 2) / 20, 16, 16), new Color(255, 0, 0,Alphapercent));
                    }
                    else if (iPart3Phase == 2)
                    {
                        sb.Draw(t1, new Rectangle((GameWidth * 3) / 20, GameHeight - (GameHeight * 2) / 20, 16, 16), new Color(0, 0, 255,Alphapercent));
                    }
                    else if (iPart3Phase == 3)
                    {
                        sb.Draw(t1, new Rectangle((GameWidth * 3) / 20, GameHeight - (GameHeight * 2) / 20, 16, 16), new Color(0, 255,0,Alphapercent));
                    }
                }
                if (iPart4Phase != 0)
                {
                    if (iPart4Phase == 1)
                    {
                        sb.Draw(t1, new Rectangle((GameWidth * 4) / 20, GameHeight - (GameHeight * 2) / 20, 16, 16), new Color(255, 0, 0,Alphapercent));
                    }
                    else if (iPart4Phase == 2)
                    {
                        sb.Draw(t1, new Rectangle((GameWidth * 4) / 20, GameHeight - (GameHeight * 2) / 20, 16, 16), new Color(0, 0, 255,Alphapercent));
                    }
                    else if (iPart4Phase == 3)
                    {
                        sb.Draw(t1, new Rectangle((GameWidth * 4) / 20, GameHeight - (GameHeight * 2) / 20, 16, 16), new Color(0, 255,0,Alphapercent));
                    }
                }
                

                // Shows the truncated countdown, so any remaining time between -1 and 1 second
                // displays as 0.
                sb.DrawString(sf, SecondToShow.ToString() + " Seconds Left" , new Vector2(GameWidth / 20, GameHeight - (GameHeight / 20)), new Color(TextColor, TextColor, TextColor, Alphapercent));
                if (iMusicGamePhase != 5)
                {
                    // The mission colour matches the slot code the world needs: world 1 (red)
                    // needs 1 in every slot, world 2 (blue) needs 2, and world 3 (green) needs 3.
                    if (iMusicWorld == 1)
                    {
                        sb.DrawString(sf, "Mission : Kill Only Red Enemies" , new Vector2(GameWidth / 2 - (int)sf.MeasureString("Mission : Kill Only Red Enemies").X / 2, GameHeight - (GameHeight / 20)), new Color(200, 0, 0, Alphapercent));
                    }
                    else if (iMusicWorld == 2)
                    {
                        sb.DrawString(sf, "Mission : Kill Only Blue Enemies" , new Vector2(GameWidth / 2 - (int)sf.MeasureString("Mission : Kill Only Blue Enemies").X / 2, GameHeight - (GameHeight / 20)), new Color(0, 0, 200, Alphapercent));
                    }
                    else if (iMusicWorld == 3)
                    {
                        sb.DrawString(sf, "Mission : Kill Only Green Enemies", new Vector2(GameWidth / 2 - (int)sf.MeasureString("Mission : Kill Only Green Enemies").X / 2, GameHeight - (GameHeight / 20)), new Color(0, 200, 0, Alphapercent));
                    }
                }

                if (CenterMessageActive)
                {
                    // MusicPhase has already been incremented when this message turns on, so phase
                    // - 1 is the phase just finished. For example, after phase 2 ends, MusicPhase
                    // is 3 and the text reads Phase 2.
                    if (iMusicGamePhase != 5)
                    {
                        // All four colour components equal the fade level. Under the premultiplied
                        // blending of BlendState.AlphaBlend, this fades the white text evenly
                        // towards invisible.
                        sb.DrawString(sf, " Phase " + (iMusicGamePhase - 1).ToString() + " Completed", new Vector2(GameWidth / 2 - (int)(sf.MeasureString(" Phase " + (iMusicGamePhase - 1).ToString() + " Completed").X / 2), GameHeight / 2), new Color(AlphaPercent2, AlphaPercent2, AlphaPercent2, AlphaPercent2));
                    }
                    else
                    {
                        // After the last phase, the centre text appears only on a win. If phase 4
                        // ends with mixed slots, nothing is shown here.
                        if (bGameWon)
                        {
                            sb.DrawString(sf, "Congratulations !", new Vector2(GameWidth / 2 - (int)(sf.MeasureString("Congratulations !").X / 2), GameHeight / 2), new Color(AlphaPercent2, AlphaPercent2, AlphaPercent2, AlphaPercent2));
                        }
                    }
                }
                
                sb.End();
            }
        }

        #endregion
        #region Update

        /// <summary>
        /// Does nothing while inactive, so the countdown pauses as well. Each update runs the
        /// countdown, then the win check, then the fade, then the phase switch. A win made by this
        /// update's phase switch is therefore detected on the next update.
        /// </summary>
        public void Update(GameTime gameTime)
        {

            if (bActive)
            {
                fElapsed += (float)gameTime.ElapsedGameTime.TotalSeconds;
                fElapsed2 += (float)gameTime.ElapsedGameTime.Milliseconds;
            
                ElapsedSeconds -= gameTime.ElapsedGameTime.TotalSeconds;
                // The cast truncates toward zero, so 59.9 seconds shows as 59.
                SecondToShow = ((int)ElapsedSeconds);

                Xplace = iX + iZ;

                if (iMusicWorld == 1)
                {
                    // Only this block sets bGameWon, and only Reset clears it. A MusicWorld value
                    // other than 1, 2 or 3 can never win.
                    if (iPart1Phase == 1 && iPart2Phase == 1 && iPart3Phase == 1 && iPart4Phase == 1)
                    {
                        bGameWon = true;
                    }
                }
                else if (iMusicWorld == 2)
                {
                    if (iPart1Phase == 2 && iPart2Phase == 2 && iPart3Phase == 2 && iPart4Phase == 2)
                    {
                        bGameWon = true; ;
                    }
                }
                else if (iMusicWorld == 3)
                {
                    if (iPart1Phase == 3 && iPart2Phase == 3 && iPart3Phase == 3 && iPart4Phase == 3)
                    {
                        bGameWon = true;
                    }
                }

                // The level drops by one per update, so the message fades out over 255 updates,
                // about 4.25 s at 60 updates per second. It then rearms at 255 for the next phase.
                if (CenterMessageActive)
                {
                    AlphaPercent2--;
                    if (AlphaPercent2 == 0)
                    {
                        CenterMessageActive = false;
                        AlphaPercent2 = 255;
                    }
                }

                #region phase switch

                if (iMusicGamePhase == 1)
                {
                    // Funk, Rock and Reggae are assigned in that order, so if several meters pass
                    // 100 in one update the later one wins. For example, Funk 100 and Rock 130
                    // store 2, and Reggae at 100 would override both.
                    if (RockSynchronisation >= 100 || FunkSynchronisation >= 100 || ReggaeSynchronisation >= 100)
                    {
                        if (FunkSynchronisation >= 100) iPart1Phase = 1;
                        if (RockSynchronisation >= 100) iPart1Phase = 2;
                        if (ReggaeSynchronisation >= 100) iPart1Phase = 3;

                        iMusicGamePhase++;
                        // If another phase ends while the message is still fading, the text
                        // switches to the new phase number but keeps the current, partly faded
                        // level.
                        CenterMessageActive = true;

                        // The meters restart from 0 so each phase begins empty; the same reset
                        // follows every phase.
                        RockSynchronisation = 0;
                        FunkSynchronisation = 0;
                        ReggaeSynchronisation = 0;
                    }
                }
                else if (iMusicGamePhase == 2)
                {
                    if (RockSynchronisation >= 100 || FunkSynchronisation >= 100 || ReggaeSynchronisation >= 100)
                    {
                        if (FunkSynchronisation >= 100) iPart2Phase = 1;
                        if (RockSynchronisation >= 100) iPart2Phase = 2;
                        if (ReggaeSynchronisation >= 100) iPart2Phase = 3;

                        iMusicGamePhase++;
                        CenterMessageActive = true;
                        RockSynchronisation = 0;
                        FunkSynchronisation = 0;
                        ReggaeSynchronisation = 0;
                    }
                }
                else if (iMusicGamePhase == 3)
                {
                    if (RockSynchronisation >= 100 || FunkSynchronisation >= 100 || ReggaeSynchronisation >= 100)
                    {
                        if (FunkSynchronisation >= 100) iPart3Phase = 1;
                        if (RockSynchronisation >= 100) iPart3Phase = 2;
                        if (ReggaeSynchronisation >= 100) iPart3Phase = 3;

                        iMusicGamePhase++;
                        CenterMessageActive = true;

                        RockSynchronisation = 0;
                        FunkSynchronisation = 0;
                        ReggaeSynchronisation = 0;
                    }
                }
                else if (iMusicGamePhase == 4)
                {
                    // Phase 4, like the earlier phases, accepts a meter at 100 or more.
                    if (RockSynchronisation >= 100 || FunkSynchronisation >= 100 || ReggaeSynchronisation >= 100)
                    {
                        if (FunkSynchronisation >= 100) iPart4Phase = 1;
                        if (RockSynchronisation >= 100) iPart4Phase = 2;
                        if (ReggaeSynchronisation >= 100) iPart4Phase = 3;

                        // After phase 4 the phase becomes 5. No branch matches 5, so from then on
                        // the meter values no longer change any slot.
                        iMusicGamePhase++;
                        CenterMessageActive = true;
                        RockSynchronisation = 0;
                        FunkSynchronisation = 0;
                        ReggaeSynchronisation = 0;
                    }
                }


                #endregion


            }
        }

        #endregion

    }
}

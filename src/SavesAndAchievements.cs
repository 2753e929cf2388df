/*
 * Keeps the player's progress: unlocked stages, per-world flags, challenges, achievements, keys
 * and best scores per world. It moves that progress to and from a storage device as plain text.
 * PromptMe must run first to create the shared save device and register it with the game.
 * SaveState writes each value on its own line, and LoadState reads them back in the identical
 * order, so the two lists must change together. The constructor and Update fill any empty
 * best-score slot with a default entry, and the gamer-tag helpers turn a controller slot into a
 * display name.
 */
using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;

namespace Overdriven
{
    //This class is used to make the score and achievements saves.
    public class SavesAndAchievements
    {
        /// <summary>
        /// Set as soon as PromptMe returns, before the player has actually picked a device.
        /// </summary>
        public bool ChoiceMade;
        /// <summary>
        /// Guards LoadState so the file is read only until one load completes.
        /// </summary>
        public Boolean LoadedOnce;

        /// <summary>
        /// Null until PromptMe assigns it; before that, SaveState and LoadState throw inside their
        /// try blocks and only print the exception.
        /// </summary>
        public IAsyncSaveDevice SaveDevice;

        /// <summary>
        /// Read from the current display mode when the object is created.
        /// </summary>
        public System.Int32 GameWidth =GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width;
        public System.Int32 GameHeight=GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height;

        public bool FullScreen;

        public WorldScore WorldScores;

        /// <summary>
        /// Saved and loaded as the first three lines of the file.
        /// </summary>
        private int currentLanguage;
        private bool frobnicate;
        private int elf;

        /// <summary>
        /// Returns the signed-in gamertag for the slot, or a "Player N" label when nobody is signed
        /// in there.
        /// </summary>
        public string GetGamerTag(PlayerIndex p)
        {

            SignedInGamer Gamer = Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[p];
            
            if (Gamer != null)
            {
                return Gamer.Gamertag;
            }
            else if (p == PlayerIndex.One)
            {
                return "Player 1";
            }
            else if (p == PlayerIndex.Two)
            {
                return "Player 2";
            }
            else if (p == PlayerIndex.Three)
            {
                return "Player 3";
            }
            else if (p == PlayerIndex.Four)
            {
                return "Player 4";
            }
            else
            {
                return "Unknown";
            }
        }
        /// <summary>
        /// Maps 1 to 4 onto controller slots; any other number falls back to slot one, so 0 or 7
        /// gives player one's name.
        /// </summary>
        public string GetGamerTagInt(int i)
        {
            PlayerIndex r = PlayerIndex.One;

            if (i == 1)
            {
                r = PlayerIndex.One;

            }
            else if (i == 2)
            {
                r = PlayerIndex.Two;
            }
            else if (i == 3)
            {
                r = PlayerIndex.Three;
            }
            else if (i == 4)
            {
                r = PlayerIndex.Four;
            }

            SignedInGamer Gamer = Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[r];
            if (Gamer != null)
            {
                return Gamer.Gamertag;
            }
            else if (r == PlayerIndex.One)
            {
                return "Player 1";
            }
            else if (r == PlayerIndex.Two)
            {
                return "Player 2";
            }
            else if (r == PlayerIndex.Three)
            {
                return "Player 3";
            }
            else if (r == PlayerIndex.Four)
            {
                return "Player 4";
            }
            else
            {
                return "Unknown";
            }
        }
        /// <summary>
        /// Opens the Marketplace only for a signed-in profile; otherwise plays NoSound and sets the
        /// game state to Unlogged.
        /// </summary>
        public void BuyTheGame(PlayerIndex p, SoundManager soundManager, GameState gameState)
        {
            SignedInGamer Gamer = Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[p];

            if (Gamer != null)
            {
                Guide.ShowMarketplace(p);
            }
            else
            {
                soundManager.PlaySound(soundManager.NoSound);
                gameState.State = "Unlogged";
            }

        }
        /// <summary>
        /// Shared by SaveState and LoadState; under a different name LoadState finds no file, and
        /// existing saves would not be read.
        /// </summary>
        public String fileName_options = "Overdriven_Save";
        public String containerName = "OverdrivenSave";

        /// <summary>
        /// Indexed from 1: the constructor unlocks stage 1, which is never saved, and only entries
        /// 2 to 7 go to disk.
        /// </summary>
        public bool[] StageIsUnlocked = new bool[8];
        public bool[] WorldCows = new bool[8];

        /// <summary>
        /// Saved from index 1: WorldCows and Challenges entries 1 to 7 and Achievements 1 to 20;
        /// index 0 lives only in memory.
        /// </summary>
        public bool[] Challenges = new bool[8];
        public bool[] Achievements = new bool[21];

        /// <summary>
        /// Entries 1 to 35 are saved and loaded.
        /// </summary>
        public bool[] WorldKey = new bool[36];

        /// <summary>
        /// New bool arrays already start false, so the clearing loops keep those values; the steps
        /// that change state are unlocking stage 1 and filling the scoreboard.
        /// </summary>
        public SavesAndAchievements()
        {
            WorldScores = new WorldScore();

            for (int i = 0; i < 8; i++)
            {
                Challenges[i] = false;
            }
            for (int i = 0; i < 21; i++)
            {
                Achievements[i] = false;
            }
            for (int i = 0; i < 5; i++)
            {
                WorldKey[i] = false;
            }

            for (int i = 0; i < 8; i++)
            {
                StageIsUnlocked[i] = false;
            }
            StageIsUnlocked[1] = true;

            // A slot from 1 to 8 gets a default name and score only when its name is empty and its
            // score is zero; the defaults fall from slot 1 to slot 8, so the table starts sorted.
            if (WorldScores.BestPlayers[1] == "" && WorldScores.BestScores[1] == 0)
            {
                WorldScores.BestPlayers[1] = "Tom";
                WorldScores.BestScores[1] = 7000000;
            }
            if (WorldScores.BestPlayers[2] == "" && WorldScores.BestScores[2] == 0)
            {
                WorldScores.BestPlayers[2] = "Mai";
                WorldScores.BestScores[2] = 6000000;
            }
            if (WorldScores.BestPlayers[3] == "" && WorldScores.BestScores[3] == 0)
            {
                WorldScores.BestPlayers[3] = "Lod";
                WorldScores.BestScores[3] = 4750000;
            }
            if (WorldScores.BestPlayers[4] == "" && WorldScores.BestScores[4] == 0)
            {
                WorldScores.BestPlayers[4] = "Viv";
                WorldScores.BestScores[4] = 3000000;
            }
            if (WorldScores.BestPlayers[5] == "" && WorldScores.BestScores[5] == 0)
            {
                WorldScores.BestPlayers[5] = "Edy";
                WorldScores.BestScores[5] = 1250000;
            }
            if (WorldScores.BestPlayers[6] == "" && WorldScores.BestScores[6] == 0)
            {
                WorldScores.BestPlayers[6] = "Alx";
                WorldScores.BestScores[6] = 800000;
            }
            if (WorldScores.BestPlayers[7] == "" && WorldScores.BestScores[7] == 0)
            {
                WorldScores.BestPlayers[7] = "Nik";
                WorldScores.BestScores[7] = 550000;
            }
            if (WorldScores.BestPlayers[8] == "" && WorldScores.BestScores[8] == 0)
            {
                WorldScores.BestPlayers[8] = "Gil";
                WorldScores.BestScores[8] = 350000;
            }


        }

        /// <summary>
        /// Repeats the constructor's default fill; LoadState calls it after reading, so slots saved
        /// blank are filled again.
        /// </summary>
        public void Update()
        {
            if (WorldScores.BestPlayers[1] == "" && WorldScores.BestScores[1] == 0)
            {
                WorldScores.BestPlayers[1] = "Tom";
                WorldScores.BestScores[1] = 7000000;
            }
            if (WorldScores.BestPlayers[2] == "" && WorldScores.BestScores[2] == 0)
            {
                WorldScores.BestPlayers[2] = "Mai";
                WorldScores.BestScores[2] = 6000000;
            }
            if (WorldScores.BestPlayers[3] == "" && WorldScores.BestScores[3] == 0)
            {
                WorldScores.BestPlayers[3] = "Lod";
                WorldScores.BestScores[3] = 4750000;
            }
            if (WorldScores.BestPlayers[4] == "" && WorldScores.BestScores[4] == 0)
            {
                WorldScores.BestPlayers[4] = "Viv";
                WorldScores.BestScores[4] = 3000000;
            }
            if (WorldScores.BestPlayers[5] == "" && WorldScores.BestScores[5] == 0)
            {
                WorldScores.BestPlayers[5] = "Edy";
                WorldScores.BestScores[5] = 1250000;
            }
            if (WorldScores.BestPlayers[6] == "" && WorldScores.BestScores[6] == 0)
            {
                WorldScores.BestPlayers[6] = "Alx";
                WorldScores.BestScores[6] = 800000;
            }
            if (WorldScores.BestPlayers[7] == "" && WorldScores.BestScores[7] == 0)
            {
                WorldScores.BestPlayers[7] = "Nik";
                WorldScores.BestScores[7] = 550000;
            }
            if (WorldScores.BestPlayers[8] == "" && WorldScores.BestScores[8] == 0)
            {
                WorldScores.BestPlayers[8] = "Gil";
                WorldScores.BestScores[8] = 350000;
            }

        }

        public void PromptMe(Game game)
        {
            //set the supported languages
            EasyStorageSettings.SetSupportedLanguages(Language.French, Language.Spanish);
            //create the SharedSaveDevice and prompt the user to choose a device
            SharedSaveDevice device = new SharedSaveDevice();
            // Assigned at once so SaveDevice is non-null before any choice; the DeviceSelected
            // handler later stores the sender again.
            SaveDevice = device;

            //listen for the SaveDeviceEventResponse so that we can handle the case 
            //where the user cancels out or disconnects the storage device
            device.DeviceSelectorCanceled +=
                (s, e) => { e.Response = SaveDeviceEventResponse.Force; }; // if they cancel, force the selector to show again
            // A disconnected device also reopens the selector instead of continuing without
            // storage.
            device.DeviceDisconnected += (s, e) => e.Response = SaveDeviceEventResponse.Force;

            device.PromptForDevice();

            //wait until the user has chosen a device to retrieve the SaveDevice
            device.DeviceSelected += (s, e) => SaveDevice = (SaveDevice)s;

            // Registered as a game component so the game updates it along with the rest of its
            // loop.
            game.Components.Add(device);

            ChoiceMade = true;
        }

        /// <summary>
        /// Writes 98 lines: three settings, four GameManager options, stages 2 to 7, seven
        /// WorldCows flags, seven challenges, twenty achievements, eight best scores, eight best
        /// names and thirty-five keys. Booleans use their default text form, which bool.Parse reads
        /// back. When the device is not ready, nothing is written.
        /// </summary>
        public void SaveState(GameManager gameManager, GameState gameState)
        {
            try
            {
                if (SaveDevice.IsReady)
                {
                    SaveDevice.SaveAsync(containerName, fileName_options, stream =>
                    {
                        using (StreamWriter sw = new StreamWriter(stream))
                        {
                            sw.WriteLine(currentLanguage);
                            sw.WriteLine(frobnicate);
                            sw.WriteLine(elf);

                            sw.WriteLine(gameManager.DifficultyLevel);
                            sw.WriteLine(gameManager.EnableInterlace);
                            sw.WriteLine(gameManager.EnableMusic);
                            sw.WriteLine(gameManager.EnableFemaleVoice);

                            sw.WriteLine(StageIsUnlocked[2]);
                            sw.WriteLine(StageIsUnlocked[3]);
                            sw.WriteLine(StageIsUnlocked[4]);
                            sw.WriteLine(StageIsUnlocked[5]);
                            sw.WriteLine(StageIsUnlocked[6]);
                            sw.WriteLine(StageIsUnlocked[7]);

                            for (int i = 1; i < 8; i++)
                            {
                                sw.WriteLine(WorldCows[i]);
                            }
                            for (int i = 1; i < 8; i++)
                            {
                                sw.WriteLine(Challenges[i]);
                            }
                            for (int i = 1; i < 21; i++)
                            {
                                sw.WriteLine(Achievements[i]);
                            }
                            for (int i = 1; i < 9; i++)
                            {
                                sw.WriteLine(WorldScores.BestScores[i]);
                            }
                            for (int i = 1; i < 9; i++)
                            {
                                // Names are written as they are, one per line, and read back as
                                // whole lines.
                                sw.WriteLine(WorldScores.BestPlayers[i]);
                            }
                            for (int i = 1; i < 36; i++)
                            {
                                sw.WriteLine(WorldKey[i]);
                            }


                        }
                    });
                }
            }
            catch (Exception e)
            {
                // Any exception raised in the try block, including from a null SaveDevice, is
                // printed and swallowed so the game keeps running.
                Console.WriteLine("{0} Exception caught.", e);

            }
        }


        /// <summary>
        /// Runs only while LoadedOnce is false. A missing file leaves every default in place and
        /// keeps LoadedOnce false, so a later call checks again.
        /// </summary>
        public void LoadState(GameManager gameManager, GameState gameState, SoundManager soundManager)
        {

            if (!LoadedOnce)
            {
                try
                {
                    if (SaveDevice.FileExists(containerName, fileName_options))
                    {
                        SaveDevice.Load(containerName, fileName_options, stream =>
                        {
                            using (StreamReader sr = new StreamReader(stream))
                            {
                                // The order below must match SaveState exactly; on a shorter or
                                // reordered file a Parse call throws.
                                currentLanguage = int.Parse(sr.ReadLine());
                                frobnicate = bool.Parse(sr.ReadLine());
                                elf = int.Parse(sr.ReadLine());

                                gameManager.DifficultyLevel = int.Parse(sr.ReadLine());
                                gameManager.EnableInterlace = bool.Parse(sr.ReadLine());
                                gameManager.EnableMusic = bool.Parse(sr.ReadLine());

                                // The music flag is applied right away: full volume when on, zero
                                // when off.
                                if (gameManager.EnableMusic)
                                {
                                    soundManager.MusicVolume = soundManager.MaxVolume;
                                    soundManager.SetMediaVolume(soundManager.MaxVolume);
                                }
                                else
                                {
                                    soundManager.MusicVolume = 0.0f;
                                    soundManager.SetMediaVolume(0.0f);
                                }

                                gameManager.EnableFemaleVoice = bool.Parse(sr.ReadLine());

                                StageIsUnlocked[2] = bool.Parse(sr.ReadLine());
                                StageIsUnlocked[3] = bool.Parse(sr.ReadLine());
                                StageIsUnlocked[4] = bool.Parse(sr.ReadLine());
                                StageIsUnlocked[5] = bool.Parse(sr.ReadLine());
                                StageIsUnlocked[6] = bool.Parse(sr.ReadLine());
                                StageIsUnlocked[7] = bool.Parse(sr.ReadLine());

                                for (int i = 1; i < 8; i++)
                                {
                                    WorldCows[i] = bool.Parse(sr.ReadLine());
                                }
                                for (int i = 1; i < 8; i++)
                                {
                                    Challenges[i] = bool.Parse(sr.ReadLine());
                                }
                                for (int i = 1; i < 21; i++)
                                {
                                    Achievements[i] = bool.Parse(sr.ReadLine());
                                }
                                for (int i = 1; i < 9; i++)
                                {
                                    WorldScores.BestScores[i] = int.Parse(sr.ReadLine());
                                }
                                for (int i = 1; i < 9; i++)
                                {
                                    WorldScores.BestPlayers[i] = sr.ReadLine();
                                }
                                for (int i = 1; i < 36; i++)
                                {
                                    WorldKey[i] = bool.Parse(sr.ReadLine());
                                }
                                // Refills any best-score slot that was loaded with an empty name
                                // and a zero score.
                                Update();

                            }
                        });
                        // Reached only if Load returns without throwing; a failure partway leaves
                        // the fields read so far overwritten and LoadedOnce false.
                        LoadedOnce = true;
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("{0} Exception caught.", e);

                }
            }
        }
    }
}

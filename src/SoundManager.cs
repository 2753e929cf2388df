/*
 * Loads every game sound and music track once at construction and gives the rest of the game one
 * place to play them. Short effects go through PlaySound, where fifteen of them are gated by
 * IsPlaying flags that stay set until ResetAllBool clears them. Six looping effects are kept as
 * SoundEffectInstances so MusicUpdate can pause and resume them. MusicUpdate reads the game state
 * string on each call. It restarts the main theme when no track is selected, and pauses or resumes
 * the instances and MediaPlayer around the "Pause" state. BackgroundMusic is the shared marker of
 * the selected track: StopMusic nulls it and ReinitBackgroundMusic sets it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;

namespace Overdriven
{
    public class SoundManager
    {
        /// <summary>
        /// Null means no track is currently selected. MusicUpdate uses that to decide whether to
        /// start the main theme again.
        /// </summary>
        public Song BackgroundMusic;
        public Song Conviction;
        public Song GameOverDistortionSound;
        public Song ISeeTheLight;
        public Song MainTheme;
        public Song MainThemeEnd;
        public Song MainThemeLaunched;
        public Song MusicBosses;
        public Song MysteriousPlace;
        public Song Racing;
        public Song RocknRollDestruction;
        public Song StressZone;
        public Song TheHeroOfTheSituation;
        public Song TheSpaceStation;
        public SoundEffect BeamSound;
        public SoundEffect Beam2Sound;
        public SoundEffect Bizarre01Sound;
        public SoundEffect BossLazerSound;
        public SoundEffect CoilSound;
        public SoundEffect Coil2Sound;
        public SoundEffect EnemyLazerSound;
        public SoundEffect ExplosionSound;
        public SoundEffect ExplosionLittleSound;
        public SoundEffect ExplosionPlayerSound;
        public SoundEffect KeyLootSound;
        public SoundEffect LazerShootSound;
        public SoundEffect NoSound;
        public SoundEffect OnHitSound;
        public SoundEffect Overdriven2MaleSound;
        public SoundEffect OverkillEffectSound;
        public SoundEffect Selected02Sound;
        public SoundEffect Selector03reverseSound;
        public SoundEffect StageClearSound;
        public SoundEffect StormSound;
        public SoundEffect StoryMessageSound;
        public SoundEffect VacheMeuhSound;
        private SoundEffect AlarmSound;
        private SoundEffect BlackHoleSound;
        private SoundEffect BossExplosionSound;
        private SoundEffect ShipSound;
        private SoundEffect DroneSpatialSound;
        private SoundEffect ElectricWaveSound;
        /// <summary>
        /// These six instances are the only sounds that can be paused, resumed or stopped later.
        /// Each is a single instance, so playing it again restarts it rather than overlapping.
        /// </summary>
        public SoundEffectInstance Alarm;
        public SoundEffectInstance BlackHole;
        public SoundEffectInstance Ship;
        public SoundEffectInstance DroneSpatial;
        public SoundEffectInstance BossExplosion;
        public SoundEffectInstance ElectricWave;
        public Game game;
        /// <summary>
        /// MusicVolume is applied only when ReinitBackgroundMusic starts a track. SoundVolume is
        /// read at each play or resume call, so a change affects only sounds started afterwards.
        /// </summary>
        public float MusicVolume = 0.6f;
        public float SoundVolume = 0.8f;
        /// <summary>
        /// Each flag blocks its effect in PlaySound after the first play. Flags are not cleared
        /// when the sound ends, only by ResetAllBool.
        /// </summary>
        public bool CoilIsPlaying = false;
        public bool Coil2IsPlaying = false;
        public bool ExplosionLittleIsPlaying = false;
        public bool ExplosionIsPlaying = false;
        public bool OnHitIsPlaying = false;
        public bool NoIsPlaying = false;
        public bool Selected02IsPlaying = false;
        public bool Selector3IsPlaying = false;
        public bool KeyLootIsPlaying = false;
        public bool OverkillEffectIsPlaying = false;
        public bool ExplosionPlayerIsPlaying = false;
        public bool Beam2IsPlaying = false;
        public bool EnemyLazerIsPlaying = false;
        public bool BossLazerIsPlaying = false;
        public bool StormIsPlaying = false;
        public float MaxVolume = 0.6f;

        public SoundManager(Game game1, ContentManager SongContent)
		{
			game = game1;
			ContentManager Content = game.Content;
			// Sound effects come from the game's own ContentManager, while songs below come from
			// the SongContent manager passed in.
			AlarmSound = Content.Load<SoundEffect>("Sounds\\Alarm01");
			BeamSound = Content.Load<SoundEffect>("Sounds\\Beam");
			Beam2Sound = Content.Load<SoundEffect>("Sounds\\Beam2");
			Bizarre01Sound = Content.Load<SoundEffect>("Sounds\\Bizarre01");
			BlackHoleSound = Content.Load<SoundEffect>("Sounds\\BlackHole");
			BossExplosionSound = Content.Load<SoundEffect>("Sounds\\BossExplosion");
			BossLazerSound = Content.Load<SoundEffect>("Sounds\\BossLazer");
			CoilSound = Content.Load<SoundEffect>("Sounds\\Coil");
			Coil2Sound = Content.Load<SoundEffect>("Sounds\\Coil2");
			DroneSpatialSound = Content.Load<SoundEffect>("Sounds\\DroneSpatial");
			ElectricWaveSound = Content.Load<SoundEffect>("Sounds\\ElectricWave");
			EnemyLazerSound = Content.Load<SoundEffect>("Sounds\\EnemyLazerSound");
			ExplosionSound = Content.Load<SoundEffect>("Sounds\\Explosion");
			ExplosionLittleSound = Content.Load<SoundEffect>("Sounds\\ExplosionLittle");
			ExplosionPlayerSound = Content.Load<SoundEffect>("Sounds\\ExplosionPlayer");
			KeyLootSound = Content.Load<SoundEffect>("Sounds\\KeyLoot");
			LazerShootSound = Content.Load<SoundEffect>("Sounds\\LazerShoot");
			NoSound = Content.Load<SoundEffect>("Sounds\\No");
			OnHitSound = Content.Load<SoundEffect>("Sounds\\OnHit");
			Overdriven2MaleSound = Content.Load<SoundEffect>("Sounds\\Overdriven2Male");
			OverkillEffectSound = Content.Load<SoundEffect>("Sounds\\OverkillEffect");
			Selected02Sound = Content.Load<SoundEffect>("Sounds\\Selected02");
			Selector03reverseSound = Content.Load<SoundEffect>("Sounds\\Selector03reverse");
			ShipSound = Content.Load<SoundEffect>("Sounds\\Ship");
			StageClearSound = Content.Load<SoundEffect>("Sounds\\StageClear");
			StormSound = Content.Load<SoundEffect>("Sounds\\Storm");
			StoryMessageSound = Content.Load<SoundEffect>("Sounds\\StoryMessage");
			VacheMeuhSound = Content.Load<SoundEffect>("Sounds\\VacheMeuh");
			// Instances are created only from the private effects, so callers reach those sounds
			// through the public instances.
			Alarm = AlarmSound.CreateInstance();
			BlackHole = BlackHoleSound.CreateInstance();
			DroneSpatial = DroneSpatialSound.CreateInstance();
			Ship = ShipSound.CreateInstance();
			BossExplosion = BossExplosionSound.CreateInstance();
			ElectricWave = ElectricWaveSound.CreateInstance();
			Conviction = SongContent.Load<Song>("Musics\\Conviction");
			GameOverDistortionSound = SongContent.Load<Song>("Musics\\GameOverDistortionSound");
			MainTheme = SongContent.Load<Song>("Musics\\MainTheme");
			MainThemeEnd = SongContent.Load<Song>("Musics\\MainThemeEnd");
			MainThemeLaunched = SongContent.Load<Song>("Musics\\MainThemeLaunched");
			ISeeTheLight = SongContent.Load<Song>("Musics\\ISeeTheLight");
			MusicBosses = SongContent.Load<Song>("Musics\\MusicBosses");
			Racing = SongContent.Load<Song>("Musics\\Racing");
			StressZone = SongContent.Load<Song>("Musics\\StressZone");
			RocknRollDestruction = SongContent.Load<Song>("Musics\\RocknRollDestruction");
			TheHeroOfTheSituation = SongContent.Load<Song>("Musics\\TheHeroOfTheSituation");
			TheSpaceStation = SongContent.Load<Song>("Musics\\TheSpaceStation");
			MysteriousPlace = SongContent.Load<Song>("Musics\\MysteriousPlace");
		}

		public void playSoundEffectInstance(SoundEffectInstance SEI)
		{
			// Stopping first makes every call restart the instance from the beginning at the
			// current SoundVolume.
			SEI.Stop();
			SEI.Volume = SoundVolume;
			SEI.Play();
		}

		public void SetMediaVolume(float fVolume)
		{
			// This sets MediaPlayer directly without changing MusicVolume, so the next
			// ReinitBackgroundMusic restores MusicVolume.
			MediaPlayer.Volume = fVolume;
		}

		public void ResetAllBool()
		{
			// Clears all fifteen flags that PlaySound checks, so each gated effect can sound once
			// more.
			CoilIsPlaying = false;
			Coil2IsPlaying = false;
			ExplosionLittleIsPlaying = false;
			OnHitIsPlaying = false;
			NoIsPlaying = false;
			Selected02IsPlaying = false;
			Selector3IsPlaying = false;
			ExplosionIsPlaying = false;
			KeyLootIsPlaying = false;
			OverkillEffectIsPlaying = false;
			ExplosionPlayerIsPlaying = false;
			Beam2IsPlaying = false;
			EnemyLazerIsPlaying = false;
			BossLazerIsPlaying = false;
			StormIsPlaying = false;
		}

		public void PlaySound(SoundEffect soundEffect)
		{
			// Each gated effect plays at most once between ResetAllBool calls. For example, two
			// CoilSound requests in a row play once: the second matches no branch and reaches the
			// final test, which rejects it because it is a gated sound. Play arguments are volume,
			// zero pitch shift and centred pan.
			if (soundEffect == CoilSound && !CoilIsPlaying)
			{
				soundEffect.Play(SoundVolume, 0f, 0f);
				CoilIsPlaying = true;
				return;
			}
			if (soundEffect == Coil2Sound && !Coil2IsPlaying)
			{
				soundEffect.Play(SoundVolume, 0f, 0f);
				Coil2IsPlaying = true;
				return;
			}
			if (soundEffect == ExplosionLittleSound && !ExplosionLittleIsPlaying)
			{
				soundEffect.Play(SoundVolume, 0f, 0f);
				ExplosionLittleIsPlaying = true;
				return;
			}
			if (soundEffect == NoSound && !NoIsPlaying)
			{
				soundEffect.Play(SoundVolume, 0f, 0f);
				NoIsPlaying = true;
				return;
			}
			if (soundEffect == OnHitSound && !OnHitIsPlaying)
			{
				soundEffect.Play(SoundVolume, 0f, 0f);
				OnHitIsPlaying = true;
				return;
			}
			if (soundEffect == Selector03reverseSound && !Selector3IsPlaying)
			{
				soundEffect.Play(SoundVolume, 0f, 0f);
				Selector3IsPlaying = true;
				return;
			}
			if (soundEffect == Selected02Sound && !Selected02IsPlaying)
			{
				soundEffect.Play(SoundVolume, 0f, 0f);
				Selected02IsPlaying = true;
				return;
			}
			if (soundEffect == ExplosionSound && !ExplosionIsPlaying)
			{
				soundEffect.Play(SoundVolume, 0f, 0f);
				ExplosionIsPlaying = true;
				return;
			}
			if (soundEffect == KeyLootSound && !KeyLootIsPlaying)
			{
				soundEffect.Play(SoundVolume, 0f, 0f);
				KeyLootIsPlaying = true;
				return;
			}
			if (soundEffect == OverkillEffectSound && !OverkillEffectIsPlaying)
			{
				soundEffect.Play(SoundVolume, 0f, 0f);
				OverkillEffectIsPlaying = true;
				return;
			}
			if (soundEffect == ExplosionPlayerSound && !ExplosionPlayerIsPlaying)
			{
				soundEffect.Play(SoundVolume, 0f, 0f);
				ExplosionPlayerIsPlaying = true;
				return;
			}
			if (soundEffect == Beam2Sound && !Beam2IsPlaying)
			{
				soundEffect.Play(SoundVolume, 0f, 0f);
				Beam2IsPlaying = true;
				return;
			}
			if (soundEffect == EnemyLazerSound && !EnemyLazerIsPlaying)
			{
				soundEffect.Play(SoundVolume, 0f, 0f);
				EnemyLazerIsPlaying = true;
				return;
			}
			if (soundEffect == BossLazerSound && !BossLazerIsPlaying)
			{
				soundEffect.Play(SoundVolume, 0f, 0f);
				BossLazerIsPlaying = true;
				return;
			}
			if (soundEffect == StormSound && !StormIsPlaying)
			{
				soundEffect.Play(SoundVolume, 0f, 0f);
				StormIsPlaying = true;
				return;
			}

			// Effects outside the gated fifteen, such as LazerShootSound or BeamSound, always
			// play, and several copies may overlap.
			if (soundEffect != CoilSound && soundEffect != Coil2Sound && soundEffect != ExplosionLittleSound && soundEffect != NoSound && soundEffect != OnHitSound && soundEffect != Selector03reverseSound && soundEffect != Selected02Sound && soundEffect != ExplosionSound && soundEffect != KeyLootSound && soundEffect != OverkillEffectSound && soundEffect != ExplosionPlayerSound && soundEffect != Beam2Sound && soundEffect != EnemyLazerSound && soundEffect != BossLazerSound && soundEffect != StormSound)
			{
				soundEffect.Play(SoundVolume, 0f, 0f);
				return;
			}
		}

		public void MusicUpdate(GameState gameState, MenuManager menuManager, GameManager gameManager)
        {
            // Any state not in this list, for example "Main Menu", starts the main theme if no
            // track is selected. The listed states leave the music choice to other calls.
            if (gameState.State != "In Game Mode" && gameState.State != "Pause" && gameState.State != "Intro" && gameState.State != "Main Title" && gameState.State != "Game Over" && gameState.State != "Stage Clear" && gameState.State != "SoundTracks Menu" && gameState.State != "DemoVideo" && gameState.State != "End Game")
            {
                if (BackgroundMusic == null)
                {
                    ReinitBackgroundMusic("MainTheme", game);
                }
            }
            else if (gameState.State == "Main Menu" && BackgroundMusic == null)
            {
                ReinitBackgroundMusic("MainTheme", game);
            }
            // Calling StopMusic on every update keeps music silent on the title screen. The
            // BlackHole loop is started, or restarted from pause, at the current SoundVolume.
            if (gameState.State == "Main Title")
            {
                // StopMusic clears BackgroundMusic only when music was playing or paused.
                StopMusic();
                if (BlackHole.State == SoundState.Stopped || BlackHole.State == SoundState.Paused)
                {
                    BlackHole.Volume = SoundVolume;
                    BlackHole.Play();
                }
            }
            if (gameState.State == "In Game Mode")
            {
                // Volume is reapplied before each Resume, so a SoundVolume change made during
                // pause takes effect on return to play.
                if (Alarm.State == SoundState.Paused)
                {
                    Alarm.Volume = SoundVolume;
                    Alarm.Resume();
                }
                if (BlackHole.State == SoundState.Paused)
                {
                    BlackHole.Volume = SoundVolume;
                    BlackHole.Resume();
                }
                if (DroneSpatial.State == SoundState.Paused)
                {
                    DroneSpatial.Volume = SoundVolume;
                    DroneSpatial.Resume();
                }
                if (Ship.State == SoundState.Paused)
                {
                    Ship.Volume = SoundVolume;
                    Ship.Resume();
                }
                if (MediaPlayer.State == MediaState.Paused)
                {
                    MediaPlayer.Resume();
                }
                if (BossExplosion.State == SoundState.Paused)
                {
                    BossExplosion.Volume = SoundVolume;
                    BossExplosion.Resume();
                }
                // When EnemyTimer is exactly zero, the BlackHole and Ship loops are stopped.
                if (gameManager.EnemyTimer >= 0 && gameManager.EnemyTimer == 0)
                {
                    BlackHole.Stop();
                    Ship.Stop();
                    return;
                }
            }
            else if (gameState.State == "Pause")
            {
                // Only sounds that are actually playing are paused, so the "In Game Mode" branch
                // resumes just those on the way back.
                if (Alarm.State == SoundState.Playing)
                {
                    Alarm.Pause();
                }
                if (BlackHole.State == SoundState.Playing)
                {
                    BlackHole.Pause();
                }
                if (DroneSpatial.State == SoundState.Playing)
                {
                    DroneSpatial.Pause();
                }
                if (Ship.State == SoundState.Playing)
                {
                    Ship.Pause();
                }
                if (BossExplosion.State == SoundState.Playing)
                {
                    BossExplosion.Pause();
                }
                if (MediaPlayer.State == MediaState.Playing)
                {
                    MediaPlayer.Pause();
                }
            }
        }

        public void PlayIntroMapSounds()
        {
            // A stopped BlackHole starts with whatever volume it last had. Otherwise it is stopped
            // and restarted from the beginning at SoundVolume.
            if (BlackHole.State == SoundState.Stopped)
            {
                BlackHole.Play();
            }
            else
            {
                BlackHole.Stop();
                BlackHole.Volume = SoundVolume;
                BlackHole.Play();
            }
            if (Ship.State == SoundState.Stopped)
            {
                // When Ship is stopped, a separate fire-and-forget copy plays through ShipSound,
                // so the Ship instance itself stays stopped and cannot be paused by MusicUpdate.
                ShipSound.Play();
                return;
            }
			Ship.Stop();
			Ship.Volume = SoundVolume;
			Ship.Play();
        }

        /// <summary>
        /// BackgroundMusic is set to null when the player was Playing or Paused, so MusicUpdate
        /// can start the theme again afterwards.
        /// </summary>
        public void StopMusic()
        {
            if (MediaPlayer.State == MediaState.Playing || MediaPlayer.State == MediaState.Paused)
            {
                MediaPlayer.Stop();
                BackgroundMusic = null;
            }
        }

        public void ReinitBackgroundMusic(string str, Game game)
        {
            ContentManager Content = game.Content;
            // MediaPlayer is stopped only when a track is already selected, before switching.
            if (BackgroundMusic != null)
            {
                MediaPlayer.Stop();
            }
            // Names are matched exactly and case-sensitively. For example, "Racing" selects
            // Racing. A name that matches none leaves BackgroundMusic as it was, and that track is
            // started again.
            if (str == "Conviction")
            {
                BackgroundMusic = Conviction;
            }
            if (str == "GameOverDistortionSound")
            {
                BackgroundMusic = GameOverDistortionSound;
            }
            if (str == "ISeeTheLight")
            {
                BackgroundMusic = ISeeTheLight;
            }
            if (str == "MainTheme")
            {
                BackgroundMusic = MainTheme;
            }
            if (str == "MainThemeEnd")
            {
                BackgroundMusic = MainThemeEnd;
            }
            if (str == "MainThemeLaunched")
            {
                BackgroundMusic = MainThemeLaunched;
            }
            if (str == "MusicBosses")
            {
                BackgroundMusic = MusicBosses;
            }
            if (str == "MysteriousPlace")
            {
                BackgroundMusic = MysteriousPlace;
            }
            if (str == "Racing")
            {
                BackgroundMusic = Racing;
            }
            if (str == "RocknRollDestruction")
            {
                BackgroundMusic = RocknRollDestruction;
            }
            if (str == "StressZone")
            {
                BackgroundMusic = StressZone;
            }
            if (str == "TheHeroOfTheSituation")
            {
                BackgroundMusic = TheHeroOfTheSituation;
            }
            if (str == "TheSpaceStation")
            {
                BackgroundMusic = TheSpaceStation;
            }
            // Every selected track loops and starts at MusicVolume, overriding any SetMediaVolume
            // value.
            MediaPlayer.IsRepeating = true;
            MediaPlayer.Volume = MusicVolume;
            MediaPlayer.Play(BackgroundMusic);
        }

        public void StopMusicToGameOver(Game game)
        {
            // Switches to the looping game-over track rather than only stopping the music.
            ReinitBackgroundMusic("GameOverDistortionSound", game);
        }

        public void StopMusicToWinMusic(Game game)
        {
            // Switches to the looping MainThemeLaunched track through the same path as any other
            // selection.
            ReinitBackgroundMusic("MainThemeLaunched", game);
        }

    }
}

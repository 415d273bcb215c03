/*
 * Wraps sound effects and background music behind one static facade backed by a single
 * GameComponent instance. Initialization must run first to create that instance, then LoadSounds
 * fills the effect and song banks. SetVolume and GetStateSound use the banks without null checks,
 * and every volume setter calls SetVolume. Effect loudness is recomputed from the static levels,
 * the mute flag, video playback, the master volume and the user's settings whenever a sound starts
 * or a level changes. Song changes go through MusicManager, which fades levels out and in on timer
 * ticks and calls back here through SoundDownCompleted.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Managers;
using SpaceKitty.Screens;
using SpaceKitty.Screens.Popup;

namespace SpaceKitty.Engine.Audio
{
    class AudioManager : GameComponent
    {
        /// <summary>
        /// The levels are stored raw and only clamped to 0..1 where SetVolume and PlaySound apply
        /// them, so a stored value above 1 plays as 1.
        /// </summary>
        private static float _musicVolume = 0.3f;
        private static float _effectVolume = 1f;
        /// <summary>
        /// LoadSounds builds each asset path as this prefix, the mapped name and an extension, e.g.
        /// "Sounds/" + "Effects/3 - fire" + ".wav".
        /// </summary>
        private const string SoundLocation = "Sounds/";

        private static AudioManager _instance;
        /// <summary>
        /// Each key owns exactly one SoundEffectInstance, so a key plays at most one copy at a
        /// time. Numbered keys that share a file act as spare voices for PlaySound.
        /// </summary>
        private Dictionary<string, SoundEffectInstance> _soundBank;
        private Dictionary<string, string> _soundNames;

        private Dictionary<string, Song> _musicBank;
        private Dictionary<string, string> _musicNames;
        /// <summary>
        /// Set only by StartNewMusic; the Mute setter uses the stored name to restart the song
        /// after unmuting.
        /// </summary>
        private Song _musicSound;
        private bool _isCheckAllowUserMusic;
        private string _musicSoundName;

        public static AudioManager Instance
        {
            get
            {
                return _instance;
            }
        }
        
      
        private AudioManager( Game game) : base(game)
        {
            SoundEffect.MasterVolume = 0.8f;
        }

        /// <summary>
        /// Must run before LoadSounds and before any static member that reads Instance. A second
        /// call creates a fresh instance whose banks are empty until LoadSounds runs again.
        /// </summary>
        public static void Initialization(Game game)
        {
            
            _instance = new AudioManager(game);
            
            if(game !=null)
            {
                game.Components.Add(_instance);
            }
        }

        public Song MusicSound
        {
            get { return _musicSound; }
        }

        public string MusicSoundName
        {
            get { return _musicSoundName; }
        }

        public static float MasterVolume
        {
            get { return SoundEffect.MasterVolume; }
            set
            {
                // Negative input is stored as 0 and there is no upper bound here. The fades in
                // MusicManager rely on this when a subtraction overshoots zero.
                SoundEffect.MasterVolume = value >= 0 ? value : 0;
                SetVolume();
            }
        }

        public static float MusicVolume
        {
            get { return _musicVolume; }
            set
            {
                _musicVolume = value >= 0 ? value : 0;
                SetVolume();
            }
        }

        public static float EffectVolume
        {
            get { return _effectVolume; }
            set
            {
                _effectVolume = value >= 0 ? value : 0;
                SetVolume();
            }
        }

        private static bool _mute = false;
        public static bool Mute
        {
            get { return _mute; }
            set
            {
                _mute = value;
                VideoManager.Mute = _mute;
                // Muting stops music outright. Unmuting calls StartNewMusic with restart true, so
                // the remembered song replays from its start and a MusicManager fade-in begins
                // unless a paused level is under the pause screen.
                if (_mute)
                {
                    MediaPlayer.Stop();
                }
                else
                {
                    if (Instance != null && Instance.MusicSoundName != null)
                    {
                        StartNewMusic(Instance.MusicSoundName, true);
                    }
                }
                SetVolume();
            }
        }

        /// <summary>
        /// Set volume of songs and sound effects
        /// </summary>
        private static void SetVolume()
        {
            // Effect gain is the clamped effect level times 0 or 1 for mute, video playback and
            // the effect setting, times the master volume squared. For example, effect 1 with
            // master 0.8 and nothing muted gives 1 × 0.8 × 0.8 = 0.64.
            int muteMultiplier = _mute ? 0 : 1;
            muteMultiplier *= VideoManager.IsVideoPlaying ? 0 : 1;
            // Only instances that are not Stopped are updated here; stopped ones get their volume
            // when PlaySound starts them. This loop reads _instance._soundBank, so Initialization
            // and LoadSounds must have run before any volume setter is used.
            foreach (var sound in _instance._soundBank.Values)
            {
                if (sound.State != SoundState.Stopped)
                {
                    sound.Volume = MathHelper.Clamp(_effectVolume, 0f, 1f) * muteMultiplier * SoundEffect.MasterVolume * SoundEffect.MasterVolume * (SettingsManager.Instance.EffectOn ? 1 : 0);
                }
            }
            // Music uses the master volume once and ignores video playback: music 0.3 at master
            // 0.8 gives 0.24, or 0 when music is off in the settings.
            MediaPlayer.Volume = MathHelper.Clamp(_musicVolume, 0f, 1f) * SoundEffect.MasterVolume * (SettingsManager.Instance.MusicOn ? 1 : 0);
            MediaPlayer.IsMuted = _mute;
        }
        
        public static void LoadSounds()
        {
            // Keys are the names callers pass to PlaySound. Numbered keys such as Damage1 and
            // Damage2 map to the same file as their base key.
            _instance._soundNames = new Dictionary<string, string>
            {
                { "Moving", "Effects/1 - walk" },
                { "Damage", "Effects/5 - explosion"},
                { "Damage1", "Effects/5 - explosion"},
                { "Damage2", "Effects/5 - explosion"},
                { "DoorOpen", "Effects/9 - door_open" },
                { "Fire", "Effects/3 - fire"},
                { "ChangeGravity", "Effects/6 - bttn fire" },
                { "Click", "Effects/14 - click menu" },
                { "Collect", "Effects/2 - coin2" },
                { "Die", "Effects/11 - die" },
                { "Finish", "Effects/10 - exit"},
                { "BulletStop", "Effects/4 - block" },
                { "LastKey", "Effects/8 - key" },
                { "CollectKey", "Effects/8 - part key" },
                { "OnGround", "Effects/7 - fall" },
                {"ElectricBackground", "Effects/12 - crackling"},
                {"LightningStrike", "Effects/13 - damage"},
                { "LightningStrike1", "Effects/13 - damage"},
                { "LightningStrike2", "Effects/13 - damage"},
                {"LightningDeath", "Effects/15 - lightning death"},
                {"Moew", "Effects/16 - moew"},
                {"Win", "Effects/17 - win"},
                {"Achieve", "Effects/19 - achieve"},
                {"LampOn", "Effects/20 - lamp_on"},
                {"LampOff", "Effects/20 - lamp_off"},
                {"Lamp1", "Effects/21 - lamp1"},
                {"Lamp2", "Effects/21 - lamp2"},
                {"Lamp3", "Effects/21 - lamp3"},
                {"Complete", "Effects/22 - complete"},
                {"Melting", "Effects/23 - melting"},
                { "Melting1", "Effects/23 - melting"},
                { "Melting2", "Effects/23 - melting"},
                { "SupressedFire", "Effects/24 - supressed fire"},
                {"Scratch", "Effects/25 - scratch"},
                {"Portal", "Effects/26 - portal"},
                {"Yawn", "Effects/27 - yawn"},
                {"Crunch", "Effects/28 - crunch"},
                {"Snowball", "Effects/29 - showball"},
                { "Money", "Effects/30 - money"},
                { "Superskill", "Effects/31 - superskill"},
                { "SuperskillButton", "Effects/32 - superskill_button"},
                { "AlienDeath", "Effects/33 - alien_death"},
                { "AlienDeath1", "Effects/33 - alien_death"},
                { "AlienDeath2", "Effects/33 - alien_death"}
            };

            _instance._soundBank = new Dictionary<string, SoundEffectInstance>();
            foreach (var soundName in _instance._soundNames)
            {
                // Each key gets its own instance even when files repeat, so Damage, Damage1 and
                // Damage2 can sound at the same time.
                SoundEffect sound = _instance.Game.Content.Load<SoundEffect>(SoundLocation + soundName.Value + ".wav");
                _instance._soundBank.Add(soundName.Key, sound.CreateInstance());
            }

            _instance._musicNames = new Dictionary<string, string>
            {
                {"MainTheme", "MusicSong/Background"},
                {"MenuTheme", "MusicSong/MenuBackground"},
                          
            };

            _instance._musicBank = new Dictionary<string, Song>();
            foreach (var musicName in _instance._musicNames)
            {
                Song music = _instance.Game.Content.Load<Song>(SoundLocation + musicName.Value + ".mp3");
                _instance._musicBank.Add(musicName.Key, music);
            }
        }

        public static void PlaySound(string soundName)
        {
            if(Instance == null || Instance._soundBank == null || Mute)
            {
                return;
            }
            // The key must exist, and then soundName, soundName1 and soundName2 are tried in
            // order; the first one not Playing is started. For example, while Damage plays,
            // another call starts Damage1, and with all three playing the call is dropped.
            if (Instance._soundBank.ContainsKey(soundName))
            {
                for (int i = 0; i < 3; i++)
                {
                    var effectName = soundName;
                    if (i != 0) effectName += i;
                    if (Instance._soundBank.ContainsKey(effectName))
                        if (Instance._soundBank[effectName].State != SoundState.Playing)
                        {
                            // Volume is set just before Play with the same formula SetVolume uses,
                            // because SetVolume skips stopped instances.
                            Instance._soundBank[effectName].Volume = MathHelper.Clamp(AudioManager._effectVolume, 0f, 1f) * (AudioManager._mute ? 0 : 1) * (VideoManager.IsVideoPlaying ? 0 : 1) * SoundEffect.MasterVolume * SoundEffect.MasterVolume * (SettingsManager.Instance.EffectOn ? 1 : 0);
                            Instance._soundBank[effectName].Play();
                            return;
                        }
                }
            }
        }
        /// <summary>
        /// Unlike the overload above, this uses only the exact key with no spare voices and sets
        /// IsLooped, so a looped sound continues until StopSound or StopSounds.
        /// </summary>
        public static void PlaySound(string soundName, bool isLooped)
        {
            if (Instance == null || Instance._soundBank == null || Mute)
            {
                return;
            }
            if (Instance._soundBank.ContainsKey(soundName))
            {
                Instance._soundBank[soundName].IsLooped = isLooped;
                Instance._soundBank[soundName].Volume = MathHelper.Clamp(AudioManager._effectVolume, 0f, 1f) * (AudioManager._mute ? 0 : 1) * (VideoManager.IsVideoPlaying ? 0 : 1) * SoundEffect.MasterVolume * SoundEffect.MasterVolume * (SettingsManager.Instance.EffectOn ? 1 : 0);
                Instance._soundBank[soundName].Play();
            }
        }

        /// <summary>
        /// Unknown names report Stopped. There is no check for a missing instance or bank, so
        /// LoadSounds must have run.
        /// </summary>
        public static SoundState GetStateSound(string soundName)
        {
            if (!Instance._soundBank.ContainsKey(soundName))
            {
                return SoundState.Stopped;
            }
            return Instance._soundBank[soundName].State;
        }

        /// <summary>
        /// Stops the named instance, also while muted.
        /// </summary>
        public static void StopSound(string soundName)
        {
            if (Instance == null || Instance._soundBank == null)
            {
                return;
            }
            if (Instance._soundBank.ContainsKey(soundName))
            {
                Instance._soundBank[soundName].Stop();
            }
        }
        
        public static void StopSounds()
        {
            IEnumerable<SoundEffectInstance> enumerable = Instance._soundBank.Values.Where(sound => sound.State != SoundState.Stopped);
            foreach (SoundEffectInstance sound in enumerable)
            {
                sound.Stop();
            }
        }
        
        /// <summary>
        /// true pauses and false resumes every instance that is not Stopped; stopped instances are
        /// untouched either way.
        /// </summary>
        public static void PauseResumeSounds(bool pause)
        {
            IEnumerable<SoundEffectInstance> enumerable = Instance._soundBank.Values.Where(sound => sound.State != SoundState.Stopped);
            foreach (SoundEffectInstance sound in enumerable)
            {
                if (pause)
                {
                    sound.Pause();
                }
                else
                {
                    sound.Resume();
                }
            }
        }

        /// <summary>
        /// Switching to a different known song fades out the current one through MusicManager and
        /// starts the new one when SoundDownCompleted fires. Requesting the current song changes
        /// nothing, because StartNewMusic is called without restart.
        /// </summary>
        public static void PlayMusic(string musicSoundName)
        {
            if (Instance == null || Instance._musicBank == null)
            {
                return;
            }

            // stop currently active song
            if (Instance._musicSound != null && Instance._musicBank.ContainsKey(musicSoundName) && Instance._musicBank[musicSoundName] != Instance._musicSound)
            {
                // Do smooth stop only if music is On
                if (MusicVolume > 0)
                {
                    // Handlers run in subscription order, so this Stop runs before the
                    // StartNewMusic queued below. With the music level at 0 there is nothing to
                    // fade, so the song is stopped at once.
                    MusicManager.Instance.SoundDownCompleted += MediaPlayer.Stop;
                    MusicManager.Instance.TurnSoundOff();
                }
                else
                {
                    MediaPlayer.Stop();
                }
            }

            // 1. Play new music when volume decreass is complete
            if (MusicManager.Instance.IsSoundDownRunning)
            {
                // Any fade-out in progress, even one started elsewhere, defers the start.
                // OnSoundDownCompleted clears all handlers after invoking them, so this lambda
                // runs only once.
                MusicManager.Instance.SoundDownCompleted += () => StartNewMusic(musicSoundName, false);
            }
            // or 2. play new music immediatelly
            else
            {
                StartNewMusic(musicSoundName, false);
            }
        }

        /// <summary>
        /// Unknown or null names are ignored. Without restart, the current song is not replayed.
        /// </summary>
        public static void StartNewMusic(string musicSoundName, bool restart = false)
        {
            if (Instance == null || Instance._musicBank == null || musicSoundName == null)
            {
                return;
            }

            // start new song
            if(Instance._musicBank.ContainsKey(musicSoundName))
            {
                if (Instance._musicBank[musicSoundName] != Instance._musicSound || restart)
                {
                    Instance._musicSoundName = musicSoundName;
                    Instance._musicSound = Instance._musicBank[musicSoundName];
                    if(!MediaPlayer.IsRepeating)
                    {
                        MediaPlayer.IsRepeating = true;
                    }
                    // This sets only an initial player volume. When the music setting is on,
                    // TurnSoundOn below resets the music level to 0 through the setter and ramps
                    // it up.
                    MediaPlayer.Volume = _musicVolume * (_mute ? 0 : 1);
                    MediaPlayer.Play(Instance._musicSound);

                    // No fade-in starts while the pause screen is on top and the level is paused.
                    if (ScreenManager.ScreenManager.CurrentInstance.CurrentTopScreen is PauseScreen)
                    {
                        if (!LevelScreen.CurrentScreen.IsPause)
                        {
                            MusicManager.Instance.TurnSoundOn();
                        }
                    }
                    else
                    {
                        MusicManager.Instance.TurnSoundOn();
                    }
                }
            }
        }


        /// <summary>
        /// Stop playing current song
        /// </summary>
        public static void StopMusic() 
        {
            MediaPlayer.Stop();
        }

        /// <summary>
        /// Instances are disposed only on explicit disposal. Nulling the bank makes PlaySound and
        /// StopSound return early afterwards, and base.Dispose runs in finally even if an instance
        /// throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (!disposing)
                    return;
                if(_soundBank == null)
                {
                    return;
                }
                foreach (var kvp in _soundBank)
                {
                    kvp.Value.Dispose();
                }
                _soundBank.Clear();
                _soundBank = null;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        public static void HandleInput(InputState input)
        {
        }

    }
}

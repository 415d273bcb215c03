/*
 * Keeps the game's audio switches, language, completion flag and chapter-unlock flags in a private
 * Android shared-preferences file named "Settings", mirrored in static fields. A lazily built
 * singleton restores the audio switches once, and the public setters persist each change, raise
 * SoundChanged and forward mute state to MusicManager and AudioManager. SoundOn acts as a master
 * switch that pushes its value down to EffectOn and MusicOn. Clearing both of those pushes SoundOn
 * back to false. Each persisted write removes the key, puts the new value and commits through one
 * editor.
 */
using System;
using System.Globalization;
using Android.App;
using Android.Content;
using Android.Net;
using Android.Telephony;
using Java.Util;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Screens;

namespace SpaceKitty.Managers
{
    /// <summary>
    /// All settings live in static fields, so every instance shares them. The one instance comes
    /// from Instance, and only its constructor reads the stored audio switches.
    /// </summary>
    internal class SettingsManager
    {
        #region Const

        private const string LanguageSettingsKey = "CurrentLanguage";
        private const string VolumeSettingsKey = "Volume";
        private const string SoundSettingsKey = "SoundOn";
        private const string EffectSettingsKey = "EffectOn";
        private const string MusicSettingsKey = "MusicOn";
        private const string IsFirstStartKey = "FirstStartMark";
        private const string PushSettingsKey = "PushOn";
        private const string AutoLiveSignKey = "AutoLiveSign";
        private const string GameCompletedKey = "GameCompleted";

        #endregion

        #region Private data
        /// <summary>
        /// Static initializers run in textual order, so _settings must stay above _currentLanguage,
        /// whose GetCurrentLanguage call reads it.
        /// </summary>
        private static readonly ISharedPreferences _settings = Application.Context.GetSharedPreferences("Settings", FileCreationMode.Private);
        private static SettingsManager _instance;
        public static bool SyncAfterReset = true;
        private static string _currentLanguage = GetCurrentLanguage();
        private static float _volume = 1.0f;
        private static bool _soundOn = true;
        private static bool _effectOn = true;
        private static bool _musicOn = true;
        private static bool _pushOn = GetPushState();
        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// The effect, music and master sound switches are restored here, each only when its key
        /// exists; otherwise the in-memory default of true stands. The stored master can lag
        /// behind, since turning effects or music on brings it back in memory only.
        /// </summary>
        private SettingsManager()
        {
            if (_settings.Contains(EffectSettingsKey))
                SetEffectOnStart(_settings.GetBoolean(EffectSettingsKey, true));
            if (_settings.Contains(MusicSettingsKey))
                SetMusicOnStart(_settings.GetBoolean(MusicSettingsKey, true));
            if (_settings.Contains(SoundSettingsKey))
            {
                // The master switch is forced on while either channel is on: stored SoundOn false
                // with EffectOn true gives true.
                var soundOn = _settings.GetBoolean(SoundSettingsKey, true) || _effectOn || _musicOn;
                SetSoundOnStart(soundOn);
            }
        }
        #endregion

        public static SettingsManager Instance
        {
            // The constructor runs on the first access to Instance. No handler can be subscribed
            // to SoundChanged yet, so the Set...OnStart calls it makes raise no event.
            get { return _instance ?? (_instance = new SettingsManager()); }
        }

        #region Sound

        public event ChangedEventHandler SoundChanged;
        protected virtual void OnSoundChanged(EventArgs e)
        {
            if (SoundChanged != null)
                SoundChanged(this, e);
        }

        /// <summary>
        /// Unlike the public SoundOn setter, this writes nothing to preferences, raises no event
        /// and leaves EffectOn and MusicOn alone. It also copies the in-memory Volume into
        /// AudioManager.MasterVolume.
        /// </summary>
        private void SetSoundOnStart(bool soundOn)
        {
            if (_soundOn == soundOn) return;
            _soundOn = soundOn;
            if (!_soundOn)
            {
                MusicManager.Instance.Mute(false);
            }
            else
            {
                MusicManager.Instance.UnMute();
            }
            AudioManager.MasterVolume = Volume;
        }

        private void SetEffectOnStart(bool effectOn)
        {
            if (_effectOn == effectOn) return;
            _effectOn = effectOn;
            OnSoundChanged(EventArgs.Empty);
            if (!_effectOn)
                MusicManager.Instance.EffectMute();
            else
                MusicManager.Instance.EffectUnMute();
        }

        private void SetMusicOnStart(bool musicOn)
        {
            if (_musicOn == musicOn) return;
            _musicOn = musicOn;
            OnSoundChanged(EventArgs.Empty);
            if (!_musicOn)
                MusicManager.Instance.MusicMute();
            else
                MusicManager.Instance.MusicUnMute();
        }

        /// <summary>
        /// The getter is true only when all three switches are off. The setter goes through
        /// SoundOn, so it persists and cascades to both channels.
        /// </summary>
        public bool Mute
        {
            get { return !MusicOn && !EffectOn && !SoundOn; }
            set { SoundOn = !value; }
        }


        #endregion

        #region Language
        public static string CurrentLanguage
        {
            get { return _currentLanguage; }
            set
            {
                // An equal value returns before UpdateFontSuff. The value loaded at start never
                // passes through this setter, so the suffix changes only here or by a direct
                // UpdateFontSuff call.
                if (_currentLanguage == value) return;
                _currentLanguage = value;
                ISharedPreferencesEditor editor = _settings.Edit();
                editor.Remove(LanguageSettingsKey);
                editor.PutString(LanguageSettingsKey, _currentLanguage);
                editor.Commit();

                UpdateFontSuff();

            }
        }

        public static string GetCurrentLanguage()
        {
            // With no stored choice, the device culture's two-letter code is used, for example
            // "en".
            return _settings.Contains(LanguageSettingsKey) ?
            _settings.GetString(LanguageSettingsKey, CultureInfo.CurrentCulture.TwoLetterISOLanguageName) :
            CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
        }

        public static void UpdateFontSuff()
        {
            switch (CurrentLanguage)
            {
                case "zh":
                    SpaceKitty.FontSuff = ".zh";
                    break;
                case "ko":
                    SpaceKitty.FontSuff = ".ko";
                    break;
                // The device culture names Japanese "ja"; the language list names it "jp".
                case "ja":
                case "jp":
                    SpaceKitty.FontSuff = ".jp";
                    break;
                default:
                    SpaceKitty.FontSuff = "";
                    break;
            }
        }

        #endregion

        #region Volume

        /// <summary>
        /// Volume is held in memory only; no preference key is written for it.
        /// </summary>
        public float Volume
        {
            get
            {
                return _volume;
            }
            set
            {
                if (_volume == value) return;
                _volume = value;
            }
        }
        #endregion

        public bool SoundOn
        {
            get { return _soundOn; }
            set
            {
                // Setting false traces as follows. _soundOn becomes false and is stored.
                // EffectOn=false then sees MusicOn still true and resets _soundOn to true.
                // MusicOn=false finds both channels off and calls SoundOn=false again. That second
                // call stores false once more and ends with AudioManager muted.
                if (_soundOn == value) return;
                _soundOn = value;
                ISharedPreferencesEditor editor = _settings.Edit();
                editor.Remove(SoundSettingsKey);
                editor.PutBoolean(SoundSettingsKey, _soundOn);
                editor.Commit();
                OnSoundChanged(EventArgs.Empty);
                if (_soundOn)
                {
                    EffectOn = true;
                    MusicOn = true;
                }
                else
                {
                    EffectOn = false;
                    MusicOn = false;
                }
            }
        }

        public bool EffectOn
        {
            get { return _effectOn; }
            set
            {
                if (_effectOn == value) return;
                _effectOn = value;
                ISharedPreferencesEditor editor = _settings.Edit();
                editor.Remove(EffectSettingsKey);
                editor.PutBoolean(EffectSettingsKey, _effectOn);
                editor.Commit();
                OnSoundChanged(EventArgs.Empty);
                // When both channels end up off, the master switch is cleared through its setter
                // and saved. Otherwise only the _soundOn field is set to true: nothing is stored
                // and no extra event is raised. This setter never touches AudioManager.Mute.
                if (!_effectOn && !MusicOn)
                {
                    SoundOn = false;
                    MusicManager.Instance.EffectMute();
                }
                else
                {
                    _soundOn = true;
                    if (!_effectOn)
                        MusicManager.Instance.EffectMute();
                    else
                        MusicManager.Instance.EffectUnMute();
                }
            }
        }

        public bool MusicOn
        {
            get { return _musicOn; }
            set
            {
                if (_musicOn == value)
                    return;
                _musicOn = value;
                ISharedPreferencesEditor editor = _settings.Edit();
                editor.Remove(MusicSettingsKey);
                editor.PutBoolean(MusicSettingsKey, _musicOn);
                editor.Commit();
                OnSoundChanged(EventArgs.Empty);
                // Same cascade as EffectOn, but this one also drives AudioManager.Mute. Music is
                // not unmuted while LevelScreen.PauseClicked is set.
                if (!_musicOn && !EffectOn)
                {
                    SoundOn = false;
                    AudioManager.Mute = true ;
                    MusicManager.Instance.MusicMute();
                }
                else
                {
                    _soundOn = true;
                    AudioManager.Mute = false;
                    if(!_musicOn)
                        MusicManager.Instance.MusicMute();
                    else if (!LevelScreen.PauseClicked)
                        MusicManager.Instance.MusicUnMute();
                }
            }
        }

        #region Push

        public static bool IsFirstStart
        {
            get { return true; }
        }

        public static bool PushOn { get { return _pushOn; } 
            set { _pushOn = value;
            } 
        }

        public static bool GetPushState()
        {
            return true;
        }

        #endregion

        #region AutoLiveSign

        public bool AutoLiveSign
        {
            get
            {
                return false;

            }
            set
            {
            }
        }

        #endregion

        #region GameCompleted

        public static bool GameCompleted
        {
            // A missing key reads as false. The setter skips the write when the stored value
            // already matches.
            get { return _settings.Contains(GameCompletedKey) && _settings.GetBoolean(GameCompletedKey, false); }
            set
            {
                if (GameCompleted == value) return;
                ISharedPreferencesEditor editor = _settings.Edit();
                editor.Remove(GameCompletedKey);
                editor.PutBoolean(GameCompletedKey, value);
                editor.Commit();
            }
        }

        #endregion

        public bool ChapterFirstUnlock(int chapter)
        {
            if (chapter == 1)
                return false;
            // Flags are stored under the bare chapter number, such as "2". Chapter 1 always gives
            // false. Any other chapter gives true until false is stored: a fresh install returns
            // true for chapter 2, and after SetChapterFirstUnlock(2, false) it returns false.
            return !_settings.Contains(chapter.ToString()) || _settings.GetBoolean(chapter.ToString(), false);

        }
        public void SetChapterFirstUnlock(int chapter, bool value)
        {
            ISharedPreferencesEditor editor = _settings.Edit();
            editor.Remove(chapter.ToString());
            editor.PutBoolean(chapter.ToString(), value);
            editor.Commit();
        }

        public void ClearChapterFirstUnlock()
        {
            ISharedPreferencesEditor editor = _settings.Edit();
            // Only keys "1" to "3" are removed, after which ChapterFirstUnlock gives true again
            // for chapters 2 and 3.
            for (int i = 1; i < 4; ++i)
            {
                editor.Remove(i.ToString());
            }
            editor.Commit();
        }

        public void ResetProgress()
        {
            ClearChapterFirstUnlock();
            ProgressManager.Instance.ClearProgress();

            // A popup on top is exited first. CurrentTopScreen is then read again, so the second
            // ExitScreen targets whatever screen it reports at that point, before StartScreen is
            // added.
            if (ScreenManager.CurrentInstance.CurrentTopScreen.IsPopup)
                ScreenManager.CurrentInstance.CurrentTopScreen.ExitScreen();
            ScreenManager.CurrentInstance.CurrentTopScreen.ExitScreen();
            ScreenManager.CurrentInstance.AddScreen(new StartScreen());
        }

        public void DialogResetProgress()
        {
            AlertDialog.Builder dialog = new AlertDialog.Builder(Microsoft.Xna.Framework.Game.Activity);
            dialog.SetTitle(LocalizationManager.Instance["Warning"]);
            dialog.SetMessage(LocalizationManager.Instance["MessageResetProgress"]);
            dialog.SetNegativeButton(LocalizationManager.Instance["ButtonNo"], delegate { });
            // Only the positive button resets progress. The negative button and cancelling the
            // dialog close it with nothing changed.
            dialog.SetPositiveButton(LocalizationManager.Instance["ButtonYes"], delegate
            {
                ResetProgress();
            });

            dialog.SetCancelable(true);

            AlertDialog alert = dialog.Create();
            alert.Show();
        }



        public void SynchronizeProgress()
        {
        }
    }
}

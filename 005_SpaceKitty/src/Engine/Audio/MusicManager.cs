/*
 * Fades the levels held by AudioManager by registering named interval timers with Timer; each tick
 * changes AudioManager.MusicVolume and EffectVolume through their setters. The target levels are
 * read from AudioManager once, when the lazily created singleton is first accessed, and every
 * fade-in returns to them. Fade-in and fade-out cancel each other by timer name, as does each mute
 * and unmute pair. A finished fade-out raises SoundDownCompleted once and then drops its
 * subscribers. Progress happens only when Timer.Update advances the timers.
 */
using System;
using SpaceKitty.Engine.GameTimer;
using SpaceKitty.Managers;

namespace SpaceKitty.Engine.Audio
{
    class MusicManager
    {
        #region Field Region

        private const int StepDuration = 50;    // [ms] duration of one step
        private const int MuteStepDuration = 150;   // [ms] duration of mute step
        private const int Steps = 30;           // Overall timer duration = StepDuration * Steps
        private const int MuteSteps = 5;        // Overall mute steps
        private int _counter = 0;               // Current step
        private int _muteCounter = 0;           // current step in mute animation;

        /// <summary>
        /// Fixed when the singleton is created, so later changes to AudioManager's levels,
        /// including those made by fades, never move these targets.
        /// </summary>
        private readonly float _musicVolume = AudioManager.MusicVolume;
        private readonly float _effectVolume = AudioManager.EffectVolume;
        private float _deltaMusicVolume = 0.01f;
        private float _deltaMuteMusicVolume = 0.03f;
        private float _deltaEffectVolume = 0.01f;
        private float _deltaMuteEffectVolume = 0.03f;

        #endregion

        #region Property Region

        // code for Singleton pattern
        private static MusicManager _instance;

        private MusicManager()
        {
        }

        public static MusicManager Instance
        {
            get
            {
                return _instance ?? (_instance = new MusicManager());
            }

        }

        /// <summary>
        /// True from the start of TurnSoundOff until OnSoundDownCompleted. AudioManager.PlayMusic
        /// reads it to queue a new song instead of starting it.
        /// </summary>
        private volatile bool _isSoundDownRunning = false;
        public bool IsSoundDownRunning
        {
            get { return _isSoundDownRunning; }
            private set { _isSoundDownRunning = value; }
        }

        #endregion

        #region Common Region

        /// <summary>
        /// Does nothing when both music and effects are off in the settings; otherwise only the
        /// enabled channels are zeroed and ramped.
        /// </summary>
        public void TurnSoundOn()
        {
            if (!SettingsManager.Instance.EffectOn && !SettingsManager.Instance.MusicOn)
            {
                return;
            }

            // _counter starts at 1 and each 50 ms tick adds 1. The 30 ticks that bring it to 2..31
            // add a step, and the next one snaps to the target and removes the timer. With a music
            // target of 0.3 the step is 0.01.
            _counter = 1;
            _deltaMusicVolume = _musicVolume / Steps;
            _deltaEffectVolume = _effectVolume / Steps;

            if (SettingsManager.Instance.MusicOn) AudioManager.MusicVolume = 0;
            if (SettingsManager.Instance.EffectOn) AudioManager.EffectVolume = 0;
            // Cancelling a fade-out here neither raises SoundDownCompleted nor clears
            // IsSoundDownRunning.
            Timer.Instance.RemoveIntervalTimer("TurnSoundOff");

            // If a timer with this name already exists, AddIntervalTimer keeps the old callback.
            // That callback then restarts from 0, because _counter and the levels were reset
            // above.
            Timer.Instance.AddIntervalTimer("TurnSoundOn", new TimeSpan(0, 0, 0, 0, StepDuration), () =>
            {
                _counter++;
                if (_counter > Steps + 1)
                {
                    Timer.Instance.RemoveIntervalTimer("TurnSoundOn");
                    
                    if (SettingsManager.Instance.MusicOn)
                    {
                        AudioManager.MusicVolume = _musicVolume;
                    }
                    if (SettingsManager.Instance.EffectOn)
                    {
                        AudioManager.EffectVolume = _effectVolume;
                    }
                }
                else
                {
                    if (SettingsManager.Instance.MusicOn)
                    {
                        AudioManager.MusicVolume += _deltaMusicVolume;
                    }
                    if (SettingsManager.Instance.EffectOn)
                    {
                        AudioManager.EffectVolume += _deltaEffectVolume;
                    }
                }
            });
        }

        public void TurnSoundOff()
        {
            if (!SettingsManager.Instance.EffectOn && !SettingsManager.Instance.MusicOn)
            {
                return;
            }

            // Set before the timer is added so that PlayMusic, which checks right after this call,
            // queues its song.
            IsSoundDownRunning = true;
            _counter = 1;
            if (SettingsManager.Instance.MusicOn)
            {
                _deltaMusicVolume = _musicVolume / Steps;
            }
            if (SettingsManager.Instance.EffectOn)
            {
                _deltaEffectVolume = _effectVolume / Steps;
            }
            Timer.Instance.RemoveIntervalTimer("TurnSoundOn");

            Timer.Instance.AddIntervalTimer("TurnSoundOff", new TimeSpan(0, 0, 0, 0, StepDuration), () =>
            {
                _counter++;
                if (_counter > Steps + 1)
                {
                    Timer.Instance.RemoveIntervalTimer("TurnSoundOff");
                    if (SettingsManager.Instance.MusicOn)
                    {
                        AudioManager.MusicVolume = 0;
                    }
                    if (SettingsManager.Instance.EffectOn)
                    {
                        AudioManager.EffectVolume = 0;
                    }

                    // Raised only once both enabled levels are at 0, so handlers such as
                    // MediaPlayer.Stop act on silent playback.
                    OnSoundDownCompleted();
                }
                else
                {
                    if (SettingsManager.Instance.MusicOn)
                    {
                        AudioManager.MusicVolume -= _deltaMusicVolume;
                    }
                    if (SettingsManager.Instance.EffectOn)
                    {
                        AudioManager.EffectVolume -= _deltaEffectVolume;
                    }
                }
            });
        }

        /// <summary>
        /// Cancels both fades and sets the captured levels at once, regardless of settings, without
        /// touching IsSoundDownRunning.
        /// </summary>
        public void FastTurnSoundOn()
        {
            Timer.Instance.RemoveIntervalTimer("TurnSoundOn");
            Timer.Instance.RemoveIntervalTimer("TurnSoundOff");

            AudioManager.MusicVolume = _musicVolume;
            AudioManager.EffectVolume = _effectVolume;
        }

        /// <summary>
        /// This instant fade-out still raises SoundDownCompleted, so songs queued by PlayMusic
        /// start at once.
        /// </summary>
        public void FastTurnSoundOff()
        {
            Timer.Instance.RemoveIntervalTimer("TurnSoundOn");
            Timer.Instance.RemoveIntervalTimer("TurnSoundOff");

            AudioManager.MusicVolume = 0;
            AudioManager.EffectVolume = 0;
            OnSoundDownCompleted();
        }

        /// <summary>
        /// The non-smooth path sets AudioManager.Mute, which stops music immediately. The smooth
        /// path lowers both levels on 150 ms ticks and mutes only at the end. For example, targets
        /// 0.3 and 1 give steps 0.06 and 0.2.
        /// </summary>
        public void Mute(bool smooth = true)
        {
            if (!smooth)
            {
                AudioManager.Mute = true;
                return;
            }
            // _muteCounter is shared by Mute, UnMute, MusicMute and MusicUnMute, so starting one
            // resets the count of any other still running.
            _muteCounter = 1;
            _deltaMuteMusicVolume = _musicVolume / MuteSteps;
            _deltaMuteEffectVolume = _effectVolume / MuteSteps;

            Timer.Instance.RemoveIntervalTimer("UnMute");

            Timer.Instance.AddIntervalTimer("Mute", new TimeSpan(0, 0, 0, 0, MuteStepDuration), () =>
            {
                _muteCounter++;

                if (_muteCounter > MuteSteps + 1)
                {
                    Timer.Instance.RemoveIntervalTimer("Mute");
                    AudioManager.MusicVolume = 0;
                    AudioManager.EffectVolume = 0;
                    AudioManager.Mute = true;
                }
                else
                {
                    AudioManager.MusicVolume -= _deltaMuteMusicVolume;
                    AudioManager.EffectVolume -= _deltaMuteEffectVolume;

                    // When either channel reaches 0, the counter jumps to the last step and the
                    // following tick finalizes.
                    if (AudioManager.MusicVolume <= 0 || AudioManager.EffectVolume <= 0)
                    {
                        _muteCounter = MuteSteps + 1;
                    }
                }
            });
        }

        public void UnMute()
        {
            _muteCounter = 1;
            _deltaMuteMusicVolume = _musicVolume / MuteSteps;
            _deltaMuteEffectVolume = _effectVolume / MuteSteps;
            // Clearing the mute restarts the remembered song, which can start a TurnSoundOn fade
            // alongside this timer; both levels are then zeroed before ramping.
            AudioManager.Mute = false;
            AudioManager.MusicVolume = 0;
            AudioManager.EffectVolume = 0;

            Timer.Instance.RemoveIntervalTimer("Mute");
            Timer.Instance.AddIntervalTimer("UnMute", new TimeSpan(0, 0, 0, 0, MuteStepDuration), () =>
            {
                _muteCounter++;

                if (_muteCounter > MuteSteps + 1)
                {
                    Timer.Instance.RemoveIntervalTimer("UnMute");
                    AudioManager.MusicVolume = _musicVolume;
                    AudioManager.EffectVolume = _effectVolume;
                }
                else
                {
                    AudioManager.MusicVolume += _deltaMuteMusicVolume;
                    AudioManager.EffectVolume += _deltaMuteEffectVolume;

                    // Stops early once either level reaches its captured target, and the final
                    // tick then sets both levels exactly.
                    if (AudioManager.MusicVolume >= _musicVolume || AudioManager.EffectVolume >= _effectVolume)
                    {
                        _muteCounter = MuteSteps + 1;
                    }
                }
            });
        }
        #endregion

        #region Event Region

        public delegate void SoundDownHandler();
        public event SoundDownHandler SoundDownCompleted;
        /// <summary>
        /// Subscribers run once, because the event is cleared after invocation; each fade-out needs
        /// fresh subscriptions.
        /// </summary>
        protected virtual void OnSoundDownCompleted()
        {
            if (SoundDownCompleted != null)
            {
                SoundDownCompleted();
            }

            SoundDownCompleted = null;
            IsSoundDownRunning = false;
        }
        #endregion

        #region Music handling

        /// <summary>
        /// Music-only version of Mute. It never sets AudioManager.Mute, so the song keeps playing
        /// at level 0.
        /// </summary>
        public void MusicMute()
        {
            _muteCounter = 1;
            _deltaMuteMusicVolume = _musicVolume / MuteSteps;

            Timer.Instance.RemoveIntervalTimer("MusicUnMute");

            Timer.Instance.AddIntervalTimer("MusicMute", new TimeSpan(0, 0, 0, 0, MuteStepDuration), () =>
            {
                _muteCounter++;

                if (_muteCounter > MuteSteps + 1)
                {
                    Timer.Instance.RemoveIntervalTimer("MusicMute");
                    AudioManager.MusicVolume = 0;
                }
                else
                {
                    AudioManager.MusicVolume -= _deltaMuteMusicVolume;

                    if (AudioManager.MusicVolume <= 0)
                    {
                        _muteCounter = MuteSteps + 1;
                    }
                }
            });
        }

        public void MusicUnMute()
        {
            _muteCounter = 1;
            _deltaMuteMusicVolume = _musicVolume / MuteSteps;
            AudioManager.MusicVolume = 0;

            Timer.Instance.RemoveIntervalTimer("MusicMute");
            Timer.Instance.AddIntervalTimer("MusicUnMute", new TimeSpan(0, 0, 0, 0, MuteStepDuration), () =>
            {
                _muteCounter++;

                if (_muteCounter > MuteSteps + 1)
                {
                    Timer.Instance.RemoveIntervalTimer("MusicUnMute");
                    AudioManager.MusicVolume = _musicVolume;
                }
                else
                {
                    AudioManager.MusicVolume += _deltaMuteMusicVolume;

                    if (AudioManager.MusicVolume >= _musicVolume)
                    {
                        _muteCounter = MuteSteps + 1;
                    }
                }
            });
        }

        /// <summary>
        /// Sets the level immediately without removing any running fade timer.
        /// </summary>
        public void FastMusicMute()
        {
            AudioManager.MusicVolume = 0;
        }

        public void FastMusicUnMute()
        {
            AudioManager.MusicVolume = _musicVolume;
        }
        #endregion

        #region Sounds handling
        public void EffectMute()
        {
            AudioManager.EffectVolume = 0;
        }

        public void EffectUnMute()
        {
            AudioManager.EffectVolume = _effectVolume;
        }
        #endregion
    }
}

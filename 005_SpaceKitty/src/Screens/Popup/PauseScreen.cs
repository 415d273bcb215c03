/*
 * Shows a pop-up pause menu over the running level, built as a list of UI objects that is drawn
 * and given input in list order. LoadContent fills the list with a background, a title and
 * buttons, with each edge image placed just before its button so the button is drawn on top. Each
 * button callback closes this screen and tells LevelScreen.CurrentScreen how to go on: resume, go
 * to level selection after a short timer, restart, or resume and open the store. The sound toggle
 * only flips the setting and sets _changeVolume, which the resume and store paths pass to UnPause.
 * Enter, Space and the back button also resume the level; the back button's request waits in a
 * flag until the end of the next HandleInput.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.GameTimer;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Managers;
using SpaceKitty.Objects.UI;

namespace SpaceKitty.Screens.Popup
{
    class PauseScreen : GameScreen
    {
        /// <summary>
        /// Draw and input order both follow this list, so later entries are drawn over earlier
        /// ones.
        /// </summary>
        List<IUIObject> _uiObjects;

        /// <summary>
        /// Set by BackButton and consumed at the end of HandleInput, after the UI objects have had
        /// their input.
        /// </summary>
        private bool _needUnPause;
        /// <summary>
        /// Set once the sound toggle is pressed and never cleared in this class; resume and store
        /// pass it to UnPause, while restart, Enter/Space and back always pass false.
        /// </summary>
        private bool _changeVolume;

        public PauseScreen()
        {
            // Zero transition times make the menu appear and vanish at once.
            IsPopup = true;
            EnabledGestures = GestureType.Tap;
            TransitionOffTime = TimeSpan.Zero;
            TransitionOnTime = TimeSpan.Zero;
        }

        public override void LoadContent()
        {
            base.LoadContent();
            // Replaces the manager set up by base.LoadContent, so every texture and font below is
            // loaded through the preloaded level content.
            Content = PreloadContentManager.Instance.PreloadLevelContent();
            _uiObjects = new List<IUIObject>()
            {
                new UIImage(Content.Load<Texture2D>("Backgrounds/ScoreBoardBackground" + SpaceKitty.BackgroundResourceSuff))
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, 0, 0, 0),
                    Size = new Vector2(1366, 768)
                },
                new UIText(Content, "ScoreBoardFont" + SpaceKitty.FontSuff, LocalizationManager.Instance["Pause"])
                {
                    Align = Alignment.Center,
                    TextAlign = Alignment.Center,
                    Margin = new Offset(0, 0, 25, 187),
                    Foreground = new Color(63, 253, 255)
                },
                new SimpleButton(
                    Content.Load<Texture2D>("Sprites/Buttons/PopupButton/" + "Pause" + SpaceKitty.ResourceSuff),
                    new ButtonOnClickOrTap(() =>
                    {
                        // Sound effects are resumed, but music is restored only when the music
                        // setting is on, so a player with music off stays silent after resuming.
                        ExitScreen();
                        AudioManager.PauseResumeSounds(false);
                        if (SettingsManager.Instance.MusicOn)
                        {
                            MusicManager.Instance.FastMusicUnMute();
                        }
                        LevelScreen.CurrentScreen.UnPause(_changeVolume);
                    }))
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, 50, 25, 0),
                    Size = new Vector2(329.2f, 195),
                    ShortCut = Keys.Escape
                },
                
                new UIImage(Content.Load<Texture2D>("Sprites/Buttons/PopupButton/ButtonEdge" + SpaceKitty.ResourceSuff))
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, 235, 285, 0),
                    Size = new Vector2(138)
                },
                new SimpleButton(
                    Content.Load<Texture2D>("Sprites/Buttons/PopupButton/SelectLevel" + SpaceKitty.ResourceSuff),
                    new ButtonOnClickOrTap(() =>
                    {
                        // Leaving is delayed by 0.3 seconds and the menu stays open until then;
                        // this path uses MusicUnMute rather than the fast variant the resume paths
                        // use.
                        Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.3), () =>
                        {
                            ExitScreen();
                            LevelScreen.CurrentScreen.GoToSelectLevel();
                            if (SettingsManager.Instance.MusicOn)
                            {
                                MusicManager.Instance.MusicUnMute();
                            }
                        }, "");
                    }))
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, 236, 286, 0),
                    Size = new Vector2(138)
                },
                
                new UIImage(Content.Load<Texture2D>("Sprites/Buttons/PopupButton/ButtonEdge" + SpaceKitty.ResourceSuff))
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, 235, 125, 0),
                    Size = new Vector2(138)
                },
                new SimpleButton(
                    Content.Load<Texture2D>("Sprites/Buttons/PopupButton/" + "Restart" + SpaceKitty.ResourceSuff),
                    new ButtonOnClickOrTap(() =>
                    {
                        // The level is unpaused with false before RestartLevel is called, so a
                        // sound change made in this menu is not passed on here.
                        ExitScreen();
                        LevelScreen.CurrentScreen.UnPause(false);
                        LevelScreen.CurrentScreen.RestartLevel(true, true);
                    }))
                {
                    Align = Alignment.Center,
                    Margin = new Offset(0, 236, 126, 0),
                    Size = new Vector2(138),
                    ShortCut = Keys.R
                },
                
                new UIImage(Content.Load<Texture2D>("Sprites/Buttons/PopupButton/ButtonEdge" + SpaceKitty.ResourceSuff))
                {
                    Align = Alignment.Center,
                    Margin = new Offset(35, 235, 0, 0),
                    Size = new Vector2(138)
                },
                new PauseSoundButton(ScreenManager.Game.Content,
                new ButtonOnClickOrTap(()=>
                    {
                        // Only the setting changes here and the menu stays open; the fast music
                        // mute runs on every press, whichever way the setting is flipped.
                        SettingsManager.Instance.SoundOn = !SettingsManager.Instance.SoundOn;
                        MusicManager.Instance.FastMusicMute();
                        _changeVolume = true;
                    }))
                {
                    Align = Alignment.Center,
                    Margin = new Offset(35, 235, 0, 0),
                },

                new UIImage(Content.Load<Texture2D>("Sprites/Buttons/PopupButton/" + "PauseShopButtonEdge"))
                {
                    Align = Alignment.Center,
                    Margin = new Offset(225, 230, 0, 0),
                    Size = new Vector2(190, 190)
                },
                new SimpleButton(
                    Content.Load<Texture2D>("Sprites/Buttons/PopupButton/" + "PauseShopButton"),
                    new ButtonOnClickOrTap(() =>
                    {
                        // Same steps as the resume button, in the same order, followed by pushing
                        // the store screen onto the screen manager.
                        ExitScreen();
                        AudioManager.PauseResumeSounds(false);
                        if (SettingsManager.Instance.MusicOn)
                        {
                            MusicManager.Instance.FastMusicUnMute();
                        }
                        LevelScreen.CurrentScreen.UnPause(_changeVolume);
                        ScreenManager.CurrentInstance.AddScreen(new GeneralStoreScreen());
                    }))
                {
                    Align = Alignment.Center,
                    Margin = new Offset(221, 230, 0, 0),
                    Size = new Vector2(148, 148),
                    ShortCut = Keys.S
                },
                
            };
        }

        public override void UnloadContent()
        {
            base.UnloadContent();
        }

        public override void Draw(GameTime gameTime)
        {
            // Immediate sort mode draws each object as soon as it is submitted, so the list order
            // decides layering; every position goes through Camera.ScreenMatrix.
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Immediate, 
                SpaceKitty.BlendState, SpaceKitty.SamplerState, null, null, null,
                Camera.ScreenMatrix());

            foreach (var uiObject in _uiObjects)
            {
                uiObject.Draw(ScreenManager.SpriteBatch);
            }

            ScreenManager.SpriteBatch.End();
        }

        /// <summary>
        /// Only records the request; HandleInput does the unpausing.
        /// </summary>
        public override void BackButton()
        {
            _needUnPause = true;
        }

        public override void HandleInput(InputState input)
        {
            // A key counts on release: up in the current state and down in the last one, so
            // holding Enter or Space fires once. Only keyboard state index 0 is checked.
            if (
                    // keyboard
                    (input.CurrentKeyboardStates[0].IsKeyUp(Keys.Enter) && input.LastKeyboardStates[0].IsKeyDown(Keys.Enter))
                    ||
                    (input.CurrentKeyboardStates[0].IsKeyUp(Keys.Space) && input.LastKeyboardStates[0].IsKeyDown(Keys.Space))
                )
            {
                // The loop below still runs in this same call, so the buttons also get this
                // frame's input.
                ExitScreen();
                LevelScreen.CurrentScreen.UnPause(false);
            }

            foreach (var uiObject in _uiObjects)
            {
                uiObject.HandleInput(input);
            }

            if (_needUnPause)
            {
                // Cleared before acting so one back press unpauses only once.
                _needUnPause = false;
                // Unpauses before ExitScreen, the reverse of the order the Enter/Space branch
                // uses.
                LevelScreen.CurrentScreen.UnPause(false);
                ExitScreen();
            }
        }
    }
}

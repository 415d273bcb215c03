using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Graphics.CameraActions;
using SpaceKitty.Engine.Map;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.InputHelper;
using SpaceKitty.Managers;
using SpaceKitty.Screens;
using SpaceKitty.Screens.Popup;

namespace SpaceKitty.JobTests
{
    /// <summary>
    /// Plays levels the way a player does on the touch screen: from the level grid into a level, then
    /// taps on cells, the launch button and the super skill's portal dragged by the mouse, each handed to the
    /// level screen's HandleInput on the game's thread.
    /// </summary>
    internal static class LevelPlay
    {
        /// <summary>Leaves popups (with the back key) and levels until the start menu is on top.</summary>
        public static void BackToStart()
        {
            RunningGame.WaitUntil(() =>
            {
                var top = ScreenManager.CurrentInstance?.CurrentTopScreen;
                // The space background is on top only while the next screen waits for the last to go.
                if (top == null || top is SpaceBackgroundScreen || StartScreen.CurrentInstance == null || top.ScreenState != ScreenState.Active || top.IsExiting || Loading(top))
                    return false;
                if (top is StartScreen)
                    return true;
                if (top.IsPopup)
                    top.BackButton();
                else if (top is LevelScreen)
                    ((LevelScreen)top).GoToSelectLevel();
                else
                    ScreenManager.CurrentInstance.TryChangeTopScreen(StartScreen.CurrentInstance);
                return false;
            }, 60);
        }

        /// <summary>Opens the chapter's level grid and starts the level, as its level button does.</summary>
        public static void Start(int chapter, int number)
        {
            BackToStart();
            var level = RunningGame.OnGame(() => LevelManager.LevelStruct[chapter - 1].Levels[number - 1]);
            RunningGame.OnGame(() => ScreenManager.CurrentInstance.TryChangeTopScreen(new SelectLevelScreen(LevelManager.LevelStruct[chapter - 1])));
            RunningGame.WaitUntil(() => Top is SelectLevelScreen && Top.ScreenState == ScreenState.Active && !Loading(Top));
            RunningGame.OnGame(() => SelectLevelScreen.CurrentInstance.StartSelectLevel(level));
            RunningGame.WaitUntil(() => LevelScreen.CurrentLevel?.Player != null && (Ready() || Top is TutorialScreen));
        }

        private static GameScreen Top
        {
            get { return ScreenManager.CurrentInstance.CurrentTopScreen; }
        }

        /// <summary>True once the level has loaded and its camera follows the cat, when it takes the player's input.</summary>
        public static bool Ready()
        {
            return Top is LevelScreen && !Loading(Top) && CameraDirector.Instance.CurrentAction is FocusCameraOnPlayer;
        }

        /// <summary>The cat's cell; call it on the game's thread.</summary>
        public static Vector2 Cell()
        {
            return TileMap.GetCellByPixel(LevelScreen.CurrentLevel.Player.WorldCenter);
        }

        public static void WaitCell(int cellX, int cellY)
        {
            RunningGame.WaitUntil(() => Cell() == new Vector2(cellX, cellY));
        }

        /// <summary>Where the centre of a cell is on the screen, the camera's turn and zoom included.</summary>
        private static Vector2 OnScreen(int cellX, int cellY)
        {
            return Vector2.Transform(TileMap.GetCellCenter(cellX, cellY) - Camera.Position, Camera.TransformMatrix() * Matrix.Invert(Camera.ScreenMatrix()));
        }

        /// <summary>
        /// Hands the input to the level once it is ready and the cat stands still, ready to shoot, or
        /// the super skill is on.
        /// </summary>
        private static void Input(Action<InputState> set)
        {
            // A popup just closed, or a button just pressed, also keeps the level's touch controls
            // off for a moment.
            RunningGame.WaitUntil(() => Ready() && !LevelScreen.PauseClicked && (LevelScreen.CurrentLevel.Player.ReadyFire || SuperSkillManager.Instance.IsActive));
            Send(set);
        }

        private static void Send(Action<InputState> set)
        {
            RunningGame.OnGame(() => Handle(set));
        }

        private static void Handle(Action<InputState> set)
        {
            var input = new InputState();
            // The mouse rests in the middle of the screen, over no button.
            input.CurrentMouseState = input.LastMouseState = new MouseState(Camera.ViewPortWidth / 2, Camera.ViewPortHeight / 2, 0,
                ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released);
            set(input);
            LevelScreen.CurrentScreen.HandleInput(input);
        }

        public static void Tap(int cellX, int cellY)
        {
            Input(input => input.Gestures.Add(new GestureSample(GestureType.Tap, TimeSpan.Zero, OnScreen(cellX, cellY), Vector2.Zero, Vector2.Zero, Vector2.Zero)));
        }

        /// <summary>A finger on the launch button (the OK button while the super skill is on).</summary>
        public static void Launch()
        {
            Input(input =>
            {
                var button = TouchPlayerControl.LaunchButton.ScreenInputRectangle;
                input.TouchState = new TouchCollection(new[] { new TouchLocation(1, TouchLocationState.Pressed, new Vector2(button.Center.X, button.Center.Y)) });
            });
            Send(input => { });
        }

        /// <summary>
        /// The super skill's portal dragged to a cell: the mouse held down over the cell until the
        /// portal follows (it waits a moment after a touch), then let go, which drops it there.
        /// </summary>
        public static void Drag(int cellX, int cellY)
        {
            RunningGame.WaitUntil(() =>
            {
                Handle(input =>
                {
                    var position = OnScreen(cellX, cellY);
                    input.CurrentMouseState = new MouseState((int)position.X, (int)position.Y, 0,
                        ButtonState.Pressed, ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released);
                    input.CurrentMousePosition = position;
                });
                return !SuperSkillManager.Instance.FixPosition && TileMap.GetCellByPixel(SuperSkillManager.Instance.Portal.WorldCenter) == new Vector2(cellX, cellY);
            });
            RunningGame.WaitUntil(() => SuperSkillManager.Instance.FixPosition);
        }

        private static object Field(GameScreen screen, string name)
        {
            return screen.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(screen);
        }

        /// <summary>
        /// A screen that builds its controls on a worker thread takes no input until it is done (a
        /// level grid makes a level screen for its video level meanwhile).
        /// </summary>
        private static bool Loading(GameScreen screen)
        {
            return Field(screen, "_isLoading") as bool? == true;
        }

        /// <summary>The controls a screen keeps in its private list, in their order.</summary>
        public static T[] Controls<T>(GameScreen screen)
        {
            return ((IEnumerable)Field(screen, "_uiObjects")).OfType<T>().ToArray();
        }
    }
}

using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace SpaceKitty.Engine.ScreenManager
{
    /// <summary>
    /// Reads keyboard, mouse, touch and gestures once a frame and keeps the last frame's states,
    /// so a new press can be told from a held one.
    /// </summary>
    public class InputState
    {
        public const int MaxInputs = 4;

        /// <summary>
        /// One entry per player; the keyboard is read as player one's.
        /// </summary>
        public readonly KeyboardState[] CurrentKeyboardStates = new KeyboardState[MaxInputs];
        public readonly KeyboardState[] LastKeyboardStates = new KeyboardState[MaxInputs];

        public MouseState CurrentMouseState;
        public MouseState LastMouseState;
        /// <summary>
        /// In window pixels, like the touch and gesture positions.
        /// </summary>
        public Vector2 CurrentMousePosition;
        public Vector2 MouseDelta;

        public TouchCollection TouchState;
        /// <summary>
        /// This frame's gestures; a control removes the gesture it handles.
        /// </summary>
        public readonly List<GestureSample> Gestures = new List<GestureSample>();

        public static DisplayOrientation Orientation { get; set; }

        public void Update()
        {
            for (int i = 0; i < MaxInputs; i++)
            {
                LastKeyboardStates[i] = CurrentKeyboardStates[i];
            }
            CurrentKeyboardStates[0] = Keyboard.GetState();

            LastMouseState = CurrentMouseState;
            CurrentMouseState = Mouse.GetState();
            var lastMousePosition = CurrentMousePosition;
            CurrentMousePosition = new Vector2(CurrentMouseState.X, CurrentMouseState.Y);
            MouseDelta = CurrentMousePosition - lastMousePosition;

            TouchState = TouchPanel.GetState();
            Gestures.Clear();
            while (TouchPanel.IsGestureAvailable)
            {
                Gestures.Add(TouchPanel.ReadGesture());
            }
        }

        /// <summary>
        /// True when the key is down now and was up last frame. With no controlling player every
        /// player is checked, and playerIndex tells whose key it was.
        /// </summary>
        public bool IsNewKeyPress(Keys key, PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            if (controllingPlayer.HasValue)
            {
                playerIndex = controllingPlayer.Value;
                int i = (int)playerIndex;
                return CurrentKeyboardStates[i].IsKeyDown(key) && LastKeyboardStates[i].IsKeyUp(key);
            }

            for (playerIndex = PlayerIndex.One; playerIndex <= PlayerIndex.Four; playerIndex++)
            {
                PlayerIndex ignored;
                if (IsNewKeyPress(key, playerIndex, out ignored))
                {
                    return true;
                }
            }
            playerIndex = PlayerIndex.One;
            return false;
        }
    }
}

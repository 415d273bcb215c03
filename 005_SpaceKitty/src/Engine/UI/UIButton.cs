/*
 * Turns mouse, touch, gesture and keyboard state into hover-in, hover-out and click callbacks for
 * a sprite control, testing hits against ScreenInputRectangle. The constructor subscribes
 * ClickSound, so every OnClickOrTap plays a sound unless Mute is set. Tap and DragComplete
 * gestures that fire OnClickOrTap are removed from input.Gestures, so later controls reading that
 * list in the same frame don't act on them. The Clicked event is raised separately with the click
 * position.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Screens;

namespace SpaceKitty.Engine.UI
    {
    public abstract class UIButton : UISpriteControl
        {
        /// <summary>
        /// Last call's hover result and this call's; comparing them fires hover-in and hover-out
        /// only on transitions.
        /// </summary>
        protected bool LastIsOverMouseOrTapping;
        protected bool IsOverMouseOrTapping;
        public ButtonOnClickOrTap OnClickOrTap;
        public ButtonOnOverMouseOrTapping OnOverMouseOrTapping;
        public ButtonOnOutMouseOrTapping OnOutMouseOrTapping;
        public bool IsInvokeTapOnClick = false;
        public Keys ShortCut;
        public string ClickSoundName = "Click";
        public bool Mute = false;
        public bool EnableDragComplete = true;

        protected UIButton()
            {
            OnClickOrTap += ClickSound;
            }

        public override void HandleInput (InputState input)
            {
            base.HandleInput(input);
            // Children receive input first, even when this button is disabled.
            if(Enabled == false) { return; }
            LastIsOverMouseOrTapping = IsOverMouseOrTapping;
            // Reset each call; mouse or touch hits below set it again.
            IsOverMouseOrTapping = false;

            if (ScreenInputRectangle.Contains(input.CurrentMouseState.X, input.CurrentMouseState.Y))
                {
                LevelScreen.PauseClicked = true;
                IsOverMouseOrTapping = true;
                if (LastIsOverMouseOrTapping == false && OnOverMouseOrTapping != null) { OnOverMouseOrTapping(); }
                // A click is a left button released this frame after being pressed the previous
                // frame while over the button.
                if (input.CurrentMouseState.LeftButton == ButtonState.Released && input.LastMouseState.LeftButton == ButtonState.Pressed && OnClickOrTap != null)
                    {
                    OnClickOrTap();
                    }
                }
            if (input.CurrentMouseState.LeftButton == ButtonState.Released && input.LastMouseState.LeftButton == ButtonState.Pressed)
                {
                if (ScreenInputRectangle.Contains(input.CurrentMouseState.X, input.CurrentMouseState.Y))
                    {
                    var args = new PositionEventArgs { Position = new Vector2(input.CurrentMousePosition.X, input.CurrentMousePosition.Y) };
                    OnClicked(args);
                    }
                }

            // With no touches or gestures, LastOrDefault yields default values whose state is
            // Invalid and gesture type None, so the touch and gesture checks fail.
            TouchLocation tapPos = input.TouchState.LastOrDefault();
            GestureSample gesture = input.Gestures.LastOrDefault();
            if (tapPos.State == TouchLocationState.Moved || tapPos.State == TouchLocationState.Pressed)
                {
                if (ScreenInputRectangle.Contains((int)tapPos.Position.X, (int)tapPos.Position.Y))
                    {
                    IsOverMouseOrTapping = true;
                    if (LastIsOverMouseOrTapping == false && OnOverMouseOrTapping != null) 
                        { 
                        OnOverMouseOrTapping(); 
                        IsInvokeTapOnClick = true;
                        }
                    }
                }
            // DragComplete is hit-tested at the last touch position.
            if (EnableDragComplete && gesture.GestureType == GestureType.DragComplete && tapPos.State != TouchLocationState.Invalid)
                {
                if (ScreenInputRectangle.Contains((int)tapPos.Position.X, (int)tapPos.Position.Y) && OnClickOrTap != null)
                    {
                    input.Gestures.Remove(gesture);
                    OnClickOrTap();
                    }
                }
            // The Clicked event is hit-tested at the touch position, while OnClickOrTap below is
            // tested at the gesture position.
            if (gesture.GestureType == GestureType.Tap)
                {
                if (ScreenInputRectangle.Contains((int)tapPos.Position.X, (int)tapPos.Position.Y))
                    {
                    var args = new PositionEventArgs { Position = new Vector2(gesture.Position.X, gesture.Position.Y) };
                    OnClicked(args);
                    }
                }
            if (gesture.GestureType == GestureType.Tap)
                {
                if (ScreenInputRectangle.Contains((int)gesture.Position.X, (int)gesture.Position.Y) && OnClickOrTap != null)
                    {
                    input.Gestures.Remove(gesture);
                    OnClickOrTap();
                    LevelScreen.PauseClicked = true;
                    }
                }
            // Fires hover-out only when the pointer was over the button last call but is not now.
            if (LastIsOverMouseOrTapping == true && IsOverMouseOrTapping == false && OnOutMouseOrTapping != null) 
                { 
                OnOutMouseOrTapping();
                IsInvokeTapOnClick = false;
                }

            // Fires on the key-down edge of the first keyboard state.
            if (input.LastKeyboardStates[0].IsKeyUp(ShortCut) && input.CurrentKeyboardStates[0].IsKeyDown(ShortCut))
                {
                if (OnClickOrTap != null) { OnClickOrTap(); }
                }
            }

        protected void ClickSound () { if (Mute == false) { AudioManager.PlaySound(ClickSoundName); } }
        }
    }

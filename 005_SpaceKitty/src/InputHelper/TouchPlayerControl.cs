/*
 * Static touch control for the level screen: a launch button plus gesture handling that moves the
 * player, zooms the camera and makes the cat meow. Activating must run before the button exists;
 * Update, Draw and HandleInput all skip it while it is null. HandleInput routes gestures down one
 * of two paths. While the super skill is active, only pinch zoom is handled. Otherwise taps,
 * holds, double taps, drags and pinches drive the player and the camera. Zoom changes go through
 * _zoomDelta, which is applied and then decays every call, giving the zoom some inertia.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Graphics.CameraActions;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Managers;
using SpaceKitty.Objects;
using SpaceKitty.Screens;
using Timer = SpaceKitty.Engine.GameTimer.Timer;

namespace SpaceKitty.InputHelper
{
    internal class TouchPlayerControl
    {
        public static SimpleButton LaunchButton;

        public static void Activating(ContentManager content)
        {
            const bool IsModern = true;

            var path = LevelScreen.CurrentLevel.Path;

            if (IsModern)
            {                
                LaunchButton = new SimpleButton(content.Load<Texture2D>(@"Sprites\Buttons\Target"), () =>
                {
                    // The button's own callback only raises PauseClicked; HandleInput then skips
                    // gesture handling while that flag is set.
                    LevelScreen.PauseClicked = true;
                })
                {
                    Align = Alignment.Right | Alignment.Bottom,
                    Margin = new Offset(0, 0, 30, 30),
                    Size = new Vector2(203, 203),
                    Opacity = 0.7f,
                    Mute = true,
                    ScaleFactor = 0.9f
                };
            }
        }

        static float _prevDragDelta = 0;
        static float _zoomDelta = 0;
        static bool _isMoving = false;
        /// <summary>
        /// Until this moment, taps and drags are ignored; each pinch pushes it 0.5 s ahead, so
        /// lifting two fingers does not also move the player.
        /// </summary>
        public static DateTime OnlyPinchTime = DateTime.Now;

        private static void OnLaunch()
        {
            // Fires only when the player is ReadyFire and the camera is following the player. The
            // super skill is deactivated in either case.
            if (LevelScreen.CurrentLevel.Player.ReadyFire && (CameraDirector.Instance.CurrentAction is FocusCameraOnPlayer))
                LevelScreen.CurrentLevel.Player.Fire(new Vector2());


            SuperSkillManager.Instance.Deactive();
        }

        public static void Update(GameTime gameTime)
        {            
            if (LaunchButton != null)
                LaunchButton.Update(gameTime);
            
        }

        public static void Draw(SpriteBatch spriteBatch)
        {
            // Draws only while a LevelScreen is the top screen.
            if (LaunchButton == null || ScreenManager.CurrentInstance.CurrentTopScreen is LevelScreen == false)
                return;

            LaunchButton.Draw(spriteBatch);
        }

        public static void HandleInput(InputState input)
        {
            if (ScreenManager.CurrentInstance.CurrentTopScreen is LevelScreen == false)
                return;

            if (LaunchButton != null)
            {
                LaunchButton.HandleInput(input);
                if (LaunchButton.IsInvokeTapOnClick)
                    OnLaunch();
            }

            bool IsMoved = false;
            // While the flag is set, all gestures are skipped. A timer clears the flag 0.5 s
            // later, and each call that sees the flag adds another such timer.
            if (LevelScreen.PauseClicked)
            {
                Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.5), () =>
                {
                    LevelScreen.PauseClicked = false;
                });
                return;
            }

            // While the super skill is active, pinch zoom is the only gesture handled, and the
            // rest of the method is skipped.
            if (SuperSkillManager.Instance.IsActive)
            {
                foreach (var gesture in input.Gestures)
                {
                    if (gesture.GestureType == GestureType.Pinch)
                    {
                        var span = TimeSpan.FromSeconds(0.5);
                        OnlyPinchTime = DateTime.Now.Add(span);

                        var prevPos1_SKGmode = gesture.Position - gesture.Delta;
                        var prevPos2_SKGmode = gesture.Position2 - gesture.Delta2;

                        var curDist_SKGmode = Vector2.Distance(gesture.Position, gesture.Position2);
                        var prevDist_SKGmode = Vector2.Distance(prevPos1_SKGmode, prevPos2_SKGmode);

                        // Ratio of the current finger distance to the previous one. It is pulled
                        // 1% toward 1 and never pushed past it. For example, a spread from 100 to
                        // 110 px gives 1.1, then 1.089. The resulting _zoomDelta makes Zoom -=
                        // delta equal Zoom * 1.089, so spreading the fingers raises Zoom.
                        var ratio_SKGmode = curDist_SKGmode/prevDist_SKGmode;


                        if (ratio_SKGmode > 1)
                        {
                            ratio_SKGmode *= 0.99f;
                            if (ratio_SKGmode < 1)
                                ratio_SKGmode = 1;                            
                        }

                        if (ratio_SKGmode < 1)
                        {
                            ratio_SKGmode /= 0.99f;

                            if (ratio_SKGmode > 1)
                                ratio_SKGmode = 1;
                            
                        }

                        // A previous distance of 0 yields NaN or infinity; the method returns
                        // before that value reaches the camera.
                        if (float.IsNaN(ratio_SKGmode) || float.IsInfinity(ratio_SKGmode))
                            return;

                        _zoomDelta = Camera.Zoom - Camera.Zoom * ratio_SKGmode;
                    }
                }

                if (Math.Abs(_zoomDelta) > 0.001)
                {
                    Camera.Zoom -= _zoomDelta;
                }
                // Decays the pending change by 10% each call and stops applying it below 0.001, so
                // one pinch keeps easing the zoom over several frames.
                _zoomDelta *= 0.9f;

                return;
            }


            if (LevelScreen.CurrentLevel == null || LevelScreen.CurrentLevel.Player == null)
                return;

            foreach (var gesture in input.Gestures)
            {
                // A tap sends the player to the touched world point, unless a pinch happened
                // within the last 0.5 s.
                if (gesture.GestureType == GestureType.Tap && DateTime.Now > OnlyPinchTime)
                {
                    var worldPos = Camera.ScreenToWorld(gesture.Position);
                    LevelScreen.CurrentLevel.Player.GoTo(worldPos);
                }
                
                if (gesture.GestureType == GestureType.Hold)
                {
                    if (LaunchButton != null
                        && LaunchButton.ScreenInputRectangle.Contains((int)gesture.Position.X, (int)gesture.Position.Y))
                    {
                        // A hold on the launch button ends the method at once, skipping the
                        // remaining gestures and the zoom step for this call.
                        return;
                    }
                    else
                    {
                        // Aims at whichever zoom bound is farther away. If Zoom is nearer MaxZoom,
                        // a delta of 0.1 lowers it; otherwise -0.1 raises it. With the 0.9 decay,
                        // the changes add up to roughly 1.0 of zoom over the following frames.
                        if (Camera.Zoom - Camera.MinZoom > Camera.MaxZoom - Camera.Zoom)
                        {
                            _zoomDelta = 0.1f;
                        }
                        else
                        {
                            _zoomDelta = -0.1f;
                        }
                    }
                }

                if (gesture.GestureType == GestureType.DoubleTap)
                {
                    var worldHold = Camera.ScreenToWorld(gesture.Position);
                    // Meows only when the double tap lands inside the player's collision
                    // rectangle, and then stops all further handling.
                    if (LevelScreen.CurrentLevel.Player.CollisionRectangle.Contains((int)worldHold.X, (int)worldHold.Y))
                    {
                        LevelScreen.CurrentLevel.Player.TryMoew();
                        return;
                    }
                }

                // Drags of more than 10 px horizontally move the player 100 units in the drag's
                // direction. The sign is remembered for the follow-up step below.
                if (gesture.GestureType == GestureType.FreeDrag && Math.Abs(gesture.Delta.X) > 10 && DateTime.Now > OnlyPinchTime)
                {
                    LevelScreen.CurrentLevel.Player.Move(gesture.Delta.X < 0 ? new Vector2(-100, 0) : new Vector2(100, 0), MoveSender.Touch);
                    _prevDragDelta = gesture.Delta.X;
                    _isMoving = true;
                    IsMoved = true;
                }

                if (gesture.GestureType == GestureType.DragComplete)
                {
                    _isMoving = false;
                }

                if (gesture.GestureType == GestureType.Pinch)
                {
                    OnlyPinchTime = DateTime.Now.AddSeconds(0.5);

                    var prevPos1 = gesture.Position - gesture.Delta;
                    var prevPos2 = gesture.Position2 - gesture.Delta2;

                    var curDist = Vector2.Distance(gesture.Position, gesture.Position2);
                    var prevDist = Vector2.Distance(prevPos1, prevPos2);

                    var ratio = curDist / prevDist;

                    if (ratio > 1)
                    {
                        ratio *= 0.99f;
                        if (ratio < 1)
                            ratio = 1;
                    }

                    if (ratio < 1)
                    {
                        ratio /= 0.99f;

                        if (ratio > 1)
                            ratio = 1;
                    }

                    if (float.IsNaN(ratio) || float.IsInfinity(ratio))
                        return;

                    _zoomDelta = Camera.Zoom - Camera.Zoom * ratio;
                }
            }

            // If a drag was under way but no drag gesture came this call, the player gets one more
            // step in the last direction and the drag ends.
            if (_isMoving && !IsMoved)
            {
                LevelScreen.CurrentLevel.Player.Move(_prevDragDelta < 0 ? new Vector2(-100, 0) : new Vector2(100, 0), MoveSender.Touch);
                _isMoving = false;
            }

            if (Math.Abs(_zoomDelta) > 0.001)
            {
                Camera.Zoom -= _zoomDelta;
            }
            _zoomDelta *= 0.9f;
        }

        /// <summary>
        /// Only the drag state is cleared. Zoom inertia, OnlyPinchTime and the launch button are
        /// left as they are.
        /// </summary>
        public static void Reset()
        {
            _isMoving = false;
        }
    }
}

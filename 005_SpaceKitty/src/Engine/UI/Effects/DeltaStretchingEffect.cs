/*
 * Squash-and-stretch pulse for one UI control, driven by calling Update every frame. The effect
 * waits on a named Timer for Interval, then runs four phases that push the width and height scale
 * in opposite directions until a bound is about to be crossed. It then returns to scale 1 and
 * schedules the next wait. The computed size is written to the control each frame, and optional
 * margin corrections spread the growth around the control. StopAnimation restores the original
 * size and margin.
 */
using System;
using Microsoft.Xna.Framework;
using SpaceKitty.Engine.GameTimer;

namespace SpaceKitty.Engine.UI.Effects
{
    public class DeltaStretchingEffect
    {
        #region Feilds
        private UIControl _control;
        private Vector2 _originalSize;
        private int _currentStep;
        private int _effectIndex;
        /// <summary>
        /// Shared by all instances: each new effect takes the current count as its index, which
        /// gives its timer a distinct name.
        /// </summary>
        private static int _effectCount;
        private float _widthSpeed;
        private float _heightSpeed;
        private Vector2 _scale;
        private Vector2 _lastSize;
        private Vector2 _tiltScale;
        private int _stepCount = 4;
        private bool _leftAndTopPosition;
        private Offset _margin;
        private bool _rightAndTopPosition;
        public TimeSpan Interval = TimeSpan.FromSeconds(1);
        #endregion

        #region Public Functions

        /// <summary>
        /// originalSize is the base that every phase scales. The margin read here is the reference
        /// for later margin corrections and is restored by StopAnimation.
        /// </summary>
        public DeltaStretchingEffect(UIControl control, Vector2 originalSize, bool leftAndTopPosition = false, bool rightAndTopPosition = false)
        {
            _control = control;

            _margin = _control.Margin;

            _originalSize = originalSize;

            _scale = new Vector2(1, 1);
            _tiltScale = new Vector2(1, 1);
            _lastSize = control.Size;
            _effectIndex = _effectCount;
            _effectCount++;
            _leftAndTopPosition = leftAndTopPosition;
            _rightAndTopPosition = rightAndTopPosition;
        }


        public void Update(GameTime gameTime)
        {
            float deltaSeconds = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // A size different from the one written last frame means something else resized the
            // control. If either dimension shrank, the tilt factor resets to 1; otherwise it takes
            // on the growth ratio, e.g. 100 to 120 wide multiplies tilt X by 1.2, and that factor
            // stays applied on top of the animation.
            if (_control.Size != _lastSize)
            {
                if (_control.Size.X / _lastSize.X < 1 || _control.Size.Y / _lastSize.Y < 1)
                    _tiltScale = new Vector2(1, 1);
                else
                    _tiltScale *= _control.Size / _lastSize;
            }

            // The existence check keeps a single wait timer per effect instead of queuing a new
            // one every idle frame. When it fires after Interval (one second unless changed), the
            // phase becomes 1.
            if (_currentStep == 0 && !Timer.Instance.TimerExists("NextButton" + _effectIndex))
                Timer.Instance.AddTimer(Interval, () => _currentStep = 1, "NextButton" + _effectIndex);

            // Current step 1:
            if (_currentStep == 1)
            {
                _heightSpeed = 2;
                _widthSpeed = -2;

                // A phase ends when the next step would cross its bound. Phase 1 narrows and
                // heightens at 2 per second, so going from 1 to 0.7 takes about 0.15 s, roughly
                // nine frames at 60 fps.
                if (_scale.X + deltaSeconds * _widthSpeed < 0.7)
                    _currentStep = 2;

                if (_scale.Y + deltaSeconds * _heightSpeed > 1.3)
                    _currentStep = 2;
            }

            // Current step 2:
            if (_currentStep == 2)
            {
                // The phase blocks run in sequence, so a switch to 2 above takes effect in the
                // same frame and reverses direction before the crossing step is applied. At 5 per
                // second, 0.7 to 1.3 takes about 0.12 s.
                _heightSpeed = -5;
                _widthSpeed = 5;

                if (_scale.X + deltaSeconds * _widthSpeed > 1.3)
                    _currentStep = 3;

                if (_scale.Y + deltaSeconds * _heightSpeed < 0.7)
                    _currentStep = 3;
            }


            // Current step 3:
            if (_currentStep == 3)
            {
                // Phase 3 swings back at 4 per second toward 0.9 and 1.1, which takes about 0.1 s.
                _heightSpeed = 4;
                _widthSpeed = -4;

                if (_scale.X + deltaSeconds * _widthSpeed < 0.9)
                    _currentStep = 4;

                if (_scale.Y + deltaSeconds * _heightSpeed > 1.1)
                    _currentStep = 4;
            }


            // Current step 4:
            if (_currentStep == 4)
            {
                // Phase 4 settles toward 1 at 5 per second. On reaching it the phase drops to 0,
                // which resets the scale and lets a new timer be scheduled.
                _heightSpeed = -5;
                _widthSpeed = 5;

                if (_scale.X + deltaSeconds * _widthSpeed > 1)
                    _currentStep = 0;

                if (_scale.Y + deltaSeconds * _heightSpeed < 1)
                    _currentStep = 0;
            }



            // Coming back to the inintial state:
            if (_currentStep == 0)
            {
                _heightSpeed = 0;
                _widthSpeed = 0;
                // Forcing exactly 1 removes the drift the phases leave, and zero speeds keep the
                // lines below from changing it.
                _scale = new Vector2(1, 1);
            }

            // Apply deltas:
            _scale.X += deltaSeconds * _widthSpeed;
            _scale.Y += deltaSeconds * _heightSpeed;
            // Per axis, the final size is the base size times the animation scale times the tilt
            // scale.
            _control.Size = new Vector2(_originalSize.X * _scale.X * _tiltScale.X, _originalSize.Y * _scale.Y * _tiltScale.Y);

            if (_leftAndTopPosition)
            {
                // Half the growth over the base size is taken off the left and top margins. For
                // example, a width of 130 over a base of 100 moves the left margin 15 units so the
                // control widens equally on both sides.
                Vector2 size = _control.Size - _originalSize;

                _control.Margin = new Offset(_margin.Left - size.X / 2, _margin.Top - size.Y / 2, _margin.Right, _margin.Bottom);
            }

            if (_rightAndTopPosition)
            {
                Vector2 size = _control.Size - _originalSize;

                // Same correction, applied to the right margin instead of the left.
                _control.Margin = new Offset(_margin.Left, _margin.Top - size.Y / 2, _margin.Right - size.X / 2, _margin.Bottom);
            }

            // Prepares the last size
            _lastSize = _control.Size;
        }

        /// <summary>
        /// Stops the currently playing animation.
        /// </summary>
        public void StopAnimation()
        {
            // Resets the phase, size and margin, and zeroes both this effect's index and the
            // shared counter before removing the timer by name.
            _currentStep = 0;
            _control.Size = _originalSize;
            _effectIndex = 0;
            _effectCount = 0;
            _control.Margin = _margin;
            Timer.Instance.RemoveTimer("NextButton" + _effectIndex);
        }
        #endregion
    }
}

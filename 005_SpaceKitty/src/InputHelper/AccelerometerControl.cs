/*
 * Turns raw accelerometer readings into a smoothed screen offset of at most 40 px horizontally and
 * 20 px vertically. Update maps each reading to a target, then either snaps to it or eases toward
 * it. Reading Offset sets the flag that turns on easing, and it clears that flag when the display
 * orientation changes. The sign of X in the returned offset depends on the orientation.
 */
using System;
using Microsoft.Devices.Sensors;
using Microsoft.Xna.Framework;
using SpaceKitty.Engine.ScreenManager;

namespace SpaceKitty.InputHelper
{
    internal class AccelerometerControl
    {
        private Vector2 _accelerometerOffset;
        /// <summary>
        /// One accelerometer shared by all instances; the constructor starts it unless its State is
        /// already Ready.
        /// </summary>
        private static readonly Accelerometer _accelerometer = new Accelerometer();
        private readonly Vector2 _maxAccOffset;
        private bool _accelerometerUsed;
        private DisplayOrientation _currentOrientation;
        private readonly Vector2 _minAccStep = new Vector2(0.1f, 0.1f);

        public AccelerometerControl()
        {
            if(_accelerometer.State != SensorState.Ready)
                _accelerometer.Start();

            _accelerometerOffset = new Vector2(0);
            _accelerometerUsed = false;
            _currentOrientation = DisplayOrientation.LandscapeLeft;
            _maxAccOffset = new Vector2(40f, 20f);
        }

        public Vector2 Offset
        {
            get
            {
                // Has a side effect: the first read after an orientation change clears
                // _accelerometerUsed, and any other read sets it. Update never sets it, so easing
                // starts only once Offset has been read twice under the same orientation.
                if (InputState.Orientation != _currentOrientation)
                {
                    _currentOrientation = InputState.Orientation;
                    _accelerometerUsed = false;
                }
                else
                    _accelerometerUsed = true;
                if (InputState.Orientation == DisplayOrientation.LandscapeRight)
                {
                    return new Vector2(_accelerometerOffset.X, _accelerometerOffset.Y);
                }
                else
                {
                    // X is mirrored for every orientation except LandscapeRight.
                    return new Vector2(-_accelerometerOffset.X, _accelerometerOffset.Y);
                }
            }
        }

        public void Update()
        {
            if (_accelerometer == null)
                return;

            if (_accelerometer.State != SensorState.Ready)
                return;


            var degrees = _accelerometer.CurrentValue.Acceleration;

            var acclX = degrees.X;

            // Forces the X reading to be 0 or below, so tilting either way past level gives the
            // same value.
            if (acclX > 0)
                acclX *= -1;

            var workAcclX = MathHelper.Clamp(-_accelerometer.CurrentValue.Acceleration.Y * 1 * _maxAccOffset.X, -_maxAccOffset.X, _maxAccOffset.X);
            // Targets are scaled and clamped to the maximum offset. For example, Y = -0.5 gives a
            // target X of 20. An X reading of ±0.7 gives a target Y of 0, and an X reading of 0
            // gives 14.
            var workAcclY = MathHelper.Clamp((acclX + 0.7f) * _maxAccOffset.Y * 1, -_maxAccOffset.Y, _maxAccOffset.Y);

            // Snaps straight to the target on the first reading or after an orientation change.
            if (!_accelerometerUsed)
            {
                _accelerometerOffset = new Vector2(workAcclX, workAcclY);
            }
            else
            {
                var diffX = Math.Abs(workAcclX - _accelerometerOffset.X);
                var diffY = Math.Abs(workAcclY - _accelerometerOffset.Y);

                if (diffX > 0.01f)
                {
                    // Steps one twentieth of the gap, but never less than 0.1. For example, from 0
                    // toward 20 the step is 1, so the next value is 1.
                    var stepX = Math.Max(diffX / 20, _minAccStep.X);
                    _accelerometerOffset.X = StepToTargetMaxStep(_accelerometerOffset.X, workAcclX, stepX);
                }

                // Y moves only once its gap exceeds 3 px, which ignores small wobble.
                if (diffY > 3)
                {
                    var stepY = Math.Max(diffY / 20, _minAccStep.Y);
                    _accelerometerOffset.Y = StepToTargetMaxStep(_accelerometerOffset.Y, workAcclY, stepY);
                }
            }

        }

        public void Reset()
        {
            _accelerometerOffset = new Vector2(0);
            _accelerometerUsed = false;
            _currentOrientation = InputState.Orientation;
        }

        /// <summary>
        /// Moves value toward target by at most maxStep, returning target exactly once it is within
        /// reach.
        /// </summary>
        private static float StepToTargetMaxStep(float value, float target, float maxStep)
        {
            if (Math.Abs(target - value) <= maxStep)
                return target;
            return value + Math.Sign(target - value) * maxStep;
        }
    }
}

/*
 * Gives a linked GameObject a temporary red tint by lowering its blue and green channels to a
 * floor of 0.4 and then raising them back to 1 over a given span. Update must be called each frame
 * after StartRedness, and it does nothing before that.
 */
using System;
using SpaceKitty.Engine.Objects;

namespace SpaceKitty.Engine.Graphics.Effects
{
    public class RednessEffect
    {
        private readonly GameObject _linkObject;
        public DateTime StartTime;
        public DateTime HalfTime;
        public DateTime EndTime;
        private bool _started;

        public RednessEffect(GameObject linkObject)
        {
            _linkObject = linkObject;
        }

        public void StartRedness(TimeSpan rednessSpan)
        {
            StartTime = DateTime.Now;
            // The midpoint of the span, where the tint is strongest.
            HalfTime = DateTime.Now.Add(TimeSpan.FromSeconds(rednessSpan.TotalSeconds / 2));
            EndTime = DateTime.Now.Add(rednessSpan);
            _started = true;
        }

        public void Update()
        {
            if (!_started) return;

            // The call that passes EndTime still writes the channels once, with a ratio just above
            // 1.
            if (DateTime.Now > EndTime)
                _started = false;

            double opacity;
            if (DateTime.Now >= HalfTime)
            {
                var backDelta = DateTime.Now - HalfTime;
                // Rises from 0 at the midpoint back to 1 at the end: with a 2 s span, 0.5 s after
                // the midpoint gives 0.5/1 = 0.5.
                opacity = backDelta.TotalSeconds / (HalfTime - StartTime).TotalSeconds;
            }
            else
            {
                opacity = (HalfTime - DateTime.Now).TotalSeconds / (HalfTime - StartTime).TotalSeconds;
            }
            // Keeps the tint from going below 0.4, so a 2 s span stays at 0.4 from 0.6 s to 1.4 s.
            opacity = Math.Max(opacity, 0.4);
            _linkObject.BlueChannel = (float) opacity;
            _linkObject.GreenChannel = (float) opacity;
        }
    }
}

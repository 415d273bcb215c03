// Stand-in for Android.Views.Animations: an animation on the stand-in's views ends at once (see
// View.StartAnimation).
using System;

namespace Android.Views.Animations
{
    public abstract class Animation : Java.Lang.Object
    {
        public long Duration { get; set; }

        public bool FillEnabled { get; set; }

        public bool HasEnded { get; private set; }

        public event EventHandler<AnimationEndEventArgs> AnimationEnd;

        internal void End()
        {
            HasEnded = true;
            if (AnimationEnd != null)
                AnimationEnd(this, new AnimationEndEventArgs(this));
        }

        public class AnimationEndEventArgs : EventArgs
        {
            public AnimationEndEventArgs(Animation animation) { Animation = animation; }

            public Animation Animation { get; private set; }
        }
    }

    public class TranslateAnimation : Animation
    {
        /// <summary>
        /// The deltas are ignored, so nothing moves.
        /// </summary>
        public TranslateAnimation(float fromXDelta, float toXDelta, float fromYDelta, float toYDelta) { }
    }
}

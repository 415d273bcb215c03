/*
 * Placeholder achievement with fixed English text. Its unlock test always returns null, and its
 * Code is never set in this class.
 */
using System;
using SpaceKitty.Engine.Graphics;

namespace SpaceKitty.Entity.Progress.Achievements
{
    class TestAchievement : IAchievement
    {
        /// <summary>
        /// The setter is private and nothing in this class assigns it, so Code stays null.
        /// </summary>
        public string Code { get; private set; }

        public string Title
        {
            get{ return "Test Achievement"; }
        }

        public string Description
        {
            get{ return "Only for test version."; }
        }

        public FramePosition IconPosition
        {
            get{ return new FramePosition(0, 0); }
        }

        public string TestUnlock()
        {
            return null;
        }
    }
}

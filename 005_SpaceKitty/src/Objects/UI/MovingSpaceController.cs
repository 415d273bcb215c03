/*
 * Runs the decorative background traffic for the start screen: a slow satellite, plus a bad guy
 * and a rocket that cross the screen diagonally. Every spawn first checks that the start screen is
 * loading or on top, so the traffic stops once that screen is gone. GenerateTimers reschedules
 * itself every 6 seconds. Each round it clears the previous movers and moves to the next of four
 * corners, which StartPoint and EndPoint turn into opposite diagonal endpoints.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Screens;
using SpaceKitty.Engine;
using SpaceKitty.Engine.GameTimer;
using SpaceKitty.Engine.UI;
using Camera = SpaceKitty.Engine.Graphics.Camera;
using ScreenManager = SpaceKitty.Engine.ScreenManager;

namespace SpaceKitty.Objects.UI
{
    class MovingSpaceController : UIControl
    {
        private int _cornerIndex;
        private ContentManager _content;

        public MovingSpaceController(ContentManager content)
        {
            _content = content;
            // GenerateTimers runs before AddSatelite, so on the first round there is nothing to
            // clear, and the satellite added afterwards sits at index 0.
            GenerateTimers();
            Align = Alignment.Center;
            Size = new Vector2(2000, 1000);
            AddSatelite();
        }

        private void GenerateTimers()
        {
            if (!(ScreenManager.ScreenManager.CurrentInstance.LoadingScreen is StartScreen || ScreenManager.ScreenManager.CurrentInstance.CurrentTopScreen is StartScreen))
            {
                return;
            }
            // Keeps only the first child, the satellite added in the constructor, and removes the
            // movers from the previous round.
            while (Childrens.Count > 1)
            {
                Childrens.RemoveAt(1);
            }
            // Cycles 1, 2, 3, 4, 1. The first call moves the index from 0 to 1.
            _cornerIndex++;
            if (_cornerIndex>4)
            {
                _cornerIndex = 1;
            }
            // Bad guy at once, rocket 1.8 s later, next round after 6 s. Because the round
            // reschedules itself, these timers keep running until the screen check fails.
            Timer.Instance.AddTimer(TimeSpan.FromSeconds(0), AddBadGuy);
            Timer.Instance.AddTimer(TimeSpan.FromSeconds(1.8),AddRocket);
            Timer.Instance.AddTimer(TimeSpan.FromSeconds(6), GenerateTimers);
        }

        /// <summary>
        /// Each corner index maps to one viewport corner relative to the centre, and EndPoint gives
        /// the diagonally opposite corner. Index 0 yields zero, which only happens before the first
        /// round has started.
        /// </summary>
        private Vector2 StartPoint
        {
            get
            {
                if (_cornerIndex == 1)
                    return new Vector2(-Camera.ViewPortWidth / 2, Camera.ViewPortHeight / 2);
                if (_cornerIndex == 2)
                    return new Vector2(Camera.ViewPortWidth / 2, Camera.ViewPortHeight / 2);
                if (_cornerIndex == 3)
                    return new Vector2(Camera.ViewPortWidth / 2, -Camera.ViewPortHeight / 2);
                if (_cornerIndex == 4)
                    return new Vector2(-Camera.ViewPortWidth / 2, -Camera.ViewPortHeight / 2);
                return Vector2.Zero;
            }
        }
        private Vector2 EndPoint
        {
            get
            {
                if (_cornerIndex == 1)
                    return new Vector2(Camera.ViewPortWidth / 2, -Camera.ViewPortHeight / 2);
                if (_cornerIndex == 2)
                    return new Vector2(-Camera.ViewPortWidth / 2, -Camera.ViewPortHeight / 2);
                if (_cornerIndex == 3)
                    return new Vector2(-Camera.ViewPortWidth / 2, Camera.ViewPortHeight / 2);
                if (_cornerIndex == 4)
                    return new Vector2(Camera.ViewPortWidth / 2, Camera.ViewPortHeight / 2);
                return Vector2.Zero;
            }
        }

        private void AddRocket()
        {
            if (!(ScreenManager.ScreenManager.CurrentInstance.LoadingScreen is StartScreen || ScreenManager.ScreenManager.CurrentInstance.CurrentTopScreen is StartScreen))
            {
                return;
            }
            // Rocket speed is a third of the viewport width per second. On a 1280-wide viewport
            // that is about 427 units per second.
            Childrens.Add(new MovingImage(_content.Load<Texture2D>("Sprites/SpaceObjects/Rocket"), StartPoint, EndPoint, Camera.ViewPortWidth / 3f)
            {
                Size = new Vector2(153, 84)
            });
        }

        private void AddBadGuy()
        {
            if (!(ScreenManager.ScreenManager.CurrentInstance.LoadingScreen is StartScreen || ScreenManager.ScreenManager.CurrentInstance.CurrentTopScreen is StartScreen))
            {
                return;
            }
            Childrens.Add(new MovingImage(_content.Load<Texture2D>("Sprites/SpaceObjects/BadGuy"+ SpaceKitty.ResourceSuff), StartPoint, EndPoint, Camera.ViewPortWidth / 4f)
                    {
                        Size = new Vector2(248, 170)
                    });
        }

        private void AddSatelite()
        {
            if (!(ScreenManager.ScreenManager.CurrentInstance.LoadingScreen is StartScreen || ScreenManager.ScreenManager.CurrentInstance.CurrentTopScreen is StartScreen))
            {
                return;
            }
            // The satellite starts 100 units in from the left edge and crawls at a two-hundredth
            // of the viewport width per second, so it is still drifting long after the faster
            // movers are gone.
            Childrens.Add(new MovingImage(_content.Load<Texture2D>("Sprites/SpaceObjects/Satelite2"), new Vector2(-Camera.ViewPortWidth / 2+100, 100), new Vector2(Camera.ViewPortWidth / 2, -100), Camera.ViewPortWidth / 200f)
            {
                Size = new Vector2(128, 128)
            });
        }
    }
}

/*
 * Fills a level's background with randomly placed meteorites and satellites, then updates and
 * draws them as one group. A single shared instance holds the object list. Activating must run
 * before Update or Draw, because it creates that list. Which objects appear depends on the level's
 * chapter number, and low-memory devices get an empty list. All positions fall in a field three
 * times the level size plus 1000 units, drawn through the camera's space transform.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Managers;

namespace SpaceKitty.Objects.SpaceObject
{
    public class SpaceObjectController
    {
        /// <summary>
        /// The instance lives in a static readonly field of a nested class, so it is created by the
        /// runtime's type initialisation on first access.
        /// </summary>
        private sealed class SpaceObjectControllerCreator
        {
            public static SpaceObjectController Instance
            {
                get { return instance; }
            }

            static readonly SpaceObjectController instance = new SpaceObjectController();
        }

        public static SpaceObjectController Instance
        {
            get
            {
                return SpaceObjectControllerCreator.Instance;
            }

        }

        private ContentManager _content;
        private List<Particle> _objects;

        /// <summary>
        /// Each call discards the previous objects. Random.Next's upper bound is exclusive, so
        /// r.Next(3, 5) yields 3 or 4.
        /// </summary>
        public void Activating(ContentManager content, Level level)
        {
            _objects = new List<Particle>();
            // Returning after the list is created lets Update and Draw run over an empty list.
            if (SpaceKitty.IsLowMemoryDevice) return;
            Random r = new Random((int)DateTime.Now.Ticks);
            var count = r.Next(3, 5);
            var levelRect = level.LevelRectangle();
            for (int i = 0; i < count; i++)
            {
                GenerateSmallMeteoriteCluster(content, r, new Vector2(r.Next(0, levelRect.Width*3 + 1000), r.Next(0, levelRect.Height*3 + 1000)));
            }
            // Speed is 15·(1 − size). Size 0.8 gives 3, size 1.2 gives −3, so larger meteorites
            // drift left and smaller ones right.
            if (LevelManager.GetChapterNumber(level) > 0)
            {
                count = r.Next(3, 5);
                for (int i = 0; i < count; i++)
                {
                    float size = MathHelper.Clamp(0.8f+(float)r.NextDouble() * 0.4f, 0.8f, 1.2f);
                    _objects.Add(new Meteorite(content, r.Next(1,3), size, new Vector2(r.Next(0, levelRect.Width*3 + 1000), r.Next(0, levelRect.Height*3 + 1000)), 15*(1 - size), 0.01f, (float)r.NextDouble() * MathHelper.TwoPi));
                }

            }
            // Chapter 4 is excluded here and in the next block, and gets type-3 satellites
            // instead.
            if (LevelManager.GetChapterNumber(level) > 1 && LevelManager.GetChapterNumber(level) != 4)
            {
                count = r.Next(1, 2);
                for (int i = 0; i < count; i++)
                {
                    float size = MathHelper.Clamp(0.4f+(float)r.NextDouble() * 0.2f, 0.4f, 0.6f);
                    _objects.Add(new Satelite(content, 1, size, new Vector2(r.Next(0, levelRect.Width * 3 + 1000), r.Next(0, levelRect.Height * 3 + 1000)), 15, (float)r.NextDouble() * MathHelper.TwoPi));
                }

            }
            if (LevelManager.GetChapterNumber(level) > 2 && LevelManager.GetChapterNumber(level) != 4)
            {
                count = r.Next(1, 2);
                for (int i = 0; i < count; i++)
                {
                    float size = MathHelper.Clamp(0.4f + (float)r.NextDouble() * 0.2f, 0.4f, 0.6f);
                    _objects.Add(new Satelite(content, 2, size, new Vector2(r.Next(0, levelRect.Width*3 + 1000), r.Next(0, levelRect.Height*3 + 1000)), 15, (float)r.NextDouble() * MathHelper.TwoPi));
                }

            }
            // In this chapter, 2 or 3 satellites of type 3 are created.
            if (LevelManager.GetChapterNumber(level) == 4)
            {
                count = r.Next(2, 4);
                for (int i = 0; i < count; i++)
                {
                    float size = MathHelper.Clamp(0.4f + (float)r.NextDouble() * 0.2f, 0.4f, 0.6f);
                    _objects.Add(new Satelite(content, 3, size, new Vector2(r.Next(0, levelRect.Width * 3 + 1000), r.Next(0, levelRect.Height * 3 + 1000)), 15, (float)r.NextDouble() * MathHelper.TwoPi));
                }

            }
        }

        /// <summary>
        /// Adds 5 to 7 small meteorites of size 0.1 to 0.2, spread right of and below center. The
        /// spread grows with the count: with 6, offsets reach 300 in X and 600 in Y. Their speeds,
        /// 15·(1 − size), fall between 12 and 13.5.
        /// </summary>
        public void GenerateSmallMeteoriteCluster(ContentManager content, Random rand, Vector2 center)
        {
            int count = rand.Next(5, 8);

            for (int i = 0; i < count; i++)
            {
                float size = MathHelper.Clamp(0.1f + (float)rand.NextDouble() * 0.1f, 0.1f, 0.2f);
                _objects.Add(new Meteorite(content, rand.Next(1, 3), size, new Vector2(center.X + (float)rand.NextDouble() * 50 * count, center.Y + (float)rand.NextDouble() * 100 * count),15 * (1 - size), 0.01f, (float)rand.NextDouble()*MathHelper.TwoPi));
            }

            
        }

        public void Update(GameTime gameTime)
        {
            foreach (var spaceObject in _objects)
            {
                spaceObject.Update(gameTime);
            }
        }
        /// <summary>
        /// Opens its own batch with the camera's space transform, so the caller must not have a
        /// batch already begun. Immediate sort mode draws objects in list order at full alpha 255.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin(SpriteSortMode.Immediate, SpaceKitty.BlendState, SpaceKitty.SamplerState, null, null, null, Engine.Graphics.Camera.SpaceTransformMatrix());
            foreach (var spaceObject in _objects)
            {
                spaceObject.Draw(spriteBatch,255);
            }
            spriteBatch.End();
        }


        
    }
}

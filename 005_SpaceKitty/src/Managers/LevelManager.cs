/*
 * Loads the chapter/level index and individual level files from the Android asset store, then
 * answers navigation questions about where a level sits in that index. LoadLevelStruct
 * deserializes the index on a background task into LevelStruct and MaxAliens; the lookup methods
 * all find a level's chapter by comparing Path strings, so they depend on LevelStruct being filled
 * first. Level files are read on a background task and handed to Parse, which builds a Level by
 * dispatching each recognised XML element to a factory keyed by its tag. Results are delivered
 * through the completed callbacks rather than return values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Android.App;
using Android.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using SpaceKitty.Engine;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Objects;
using SpaceKitty.Objects.Tile;
using System.Threading.Tasks;
using SpaceKitty.Managers;
using System.Globalization;

namespace SpaceKitty.Managers
{
    public static class LevelManager
    {
        #region Props
        /// <summary>
        /// Null until the LoadLevelStruct task has run; the lookups below dereference it directly
        /// (only GetNextLevel and GetPreviousLevel check for null), so use them after the load
        /// callback fires.
        /// </summary>
        public static List<Chapter> LevelStruct { get; set; }
        /// <summary>
        /// Three per level in the index, e.g. 4 chapters of 10 levels give 120.
        /// </summary>
        public static int MaxAliens;
        #endregion

        public static void LoadLevelStruct(string path, LevelStructLoadCompleted completed)
        {
            Task.Factory.StartNew(() =>
            {
                // Asset paths are opened with forward slashes, so Windows-style separators are
                // converted.
                path = path.Replace(@"\", "/");
                ChapterList chapterList;
                using (var stream = Microsoft.Xna.Framework.Game.Activity.Assets.Open(path))
                {
                    var mySerializer = new XmlSerializer(typeof(ChapterList), new[] { typeof(ChapterList) });
                    chapterList = (ChapterList)mySerializer.Deserialize(stream);
                }

                // When there are more than five chapters, only the sixth one (index 5) is dropped;
                // any beyond it stay.
                if (chapterList.Chapters.Count > 5)
                {
                    chapterList.Chapters.RemoveAt(5);
                }

                LevelStruct = chapterList.Chapters;
                MaxAliens = chapterList.Chapters.Sum(ch => ch.Levels.Count) * 3;
                // Runs on the background task's thread, after both LevelStruct and MaxAliens are
                // set.
                completed();
            });
        }

        /// <summary>
        /// Just forwards to LoadLevel, which does the work on a background task.
        /// </summary>
        public static void LoadLevelAsync(ContentManager content, string levelPath, LevelLoadCompleted completed)
        {
            // for androi only async!!!
            LoadLevel(content, levelPath, completed);
        }
        public static void LoadLastLevelAsync(ContentManager content, string levelPath, LevelLoadCompleted completed)
        {
            // A saved level state stored under "last" takes priority over the asset file.
            var sharedPreferences = global::Android.App.Application.Context.GetSharedPreferences("Settings", FileCreationMode.Private);
            var prefString = sharedPreferences.GetString("last", string.Empty);
            if (string.IsNullOrEmpty(prefString))
            {
                // Nothing saved, so fall back to loading the asset at levelPath.
                LoadLevel(content, levelPath, completed);
                return;
            }

            // Parsed synchronously on the caller's thread, unlike the asset path; Path is set so
            // the navigation lookups still find the level.
            var level = Parse(content, prefString);
            level.Path = levelPath;

            completed.Invoke(level);
        }

        private static void LoadLevel(ContentManager content, string levelPath, LevelLoadCompleted completed)
        {
            // If reading or Parse throws, the task faults and completed is never invoked.
            Task.Factory.StartNew(() =>
            {
                var path = levelPath.Replace(@"\", "/");
                string textData;
                using (var stream = Microsoft.Xna.Framework.Game.Activity.Assets.Open(path))
                using (var reader = new StreamReader(stream))
                {
                    textData = reader.ReadToEnd();
                }

                var level = Parse(content, textData);
                level.Path = levelPath;

                completed.Invoke(level);
            });
        }

        public static Level Parse(ContentManager content, string xmlText)
        {
            try
            {
                // The raw XML is kept on the level alongside the parsed objects.
                var lev = new Level { XmlState = xmlText };
                var objectParses = GetObjectParses();
                using (var reader = XmlReader.Create(new StringReader(xmlText)))
                {
                    // ReadOuterXml already moves the reader past the element, so the next loop
                    // pass must skip Read() or the following node would be lost.
                    var advanced = false;
                    while (advanced || reader.Read())
                    {
                        advanced = false;
                        // Only element start tags are processed; end tags, text and the
                        // declaration are skipped.
                        if (!reader.IsStartElement() || reader.NodeType == XmlNodeType.XmlDeclaration) continue;
                        if (reader.Name == "level")
                        {
                            reader.MoveToAttribute("name");
                            lev.Name = reader.Value;

                            // Zoom is always parsed with '.' as the decimal separator, whatever
                            // the device culture.
                            var dotFormater = new NumberFormatInfo { NumberDecimalSeparator = "." };

                            if (reader.MoveToAttribute("zoom"))
                                lev.StartZoom = MathHelper.Clamp(float.Parse(reader.Value, dotFormater), 0f, 2f);

                            if (reader.MoveToAttribute("rotate"))
                                lev.CameraRotate = int.Parse(reader.Value);

                            continue;
                        }

                        // Elements whose tag has no factory are ignored, as is anything the
                        // factory returns null for.
                        if (objectParses.ContainsKey(reader.Name))
                        {
                            var factory = objectParses[reader.Name];
                            var xml = reader.ReadOuterXml();
                            advanced = true;

                            var go = factory.TryParse(content, xml);
                            if (go != null)
                            {
                                lev.Objects.Add(go);
                            }
                        }
                    }
                }

                //must be last on the level (for drawing)
                lev.Player = lev.Objects.OfType<Player>().FirstOrDefault();

                // Aliens are pulled out walking backwards and appended after everything else, so
                // they end up at the end in reverse document order: A, B, C in the file become C,
                // B, A.
                var list = new List<GameObject>();
                for (var i = lev.Objects.Count - 1; i >= 0; i--)
                {
                    if (lev.Objects[i] is Alien)
                    {
                        list.Add(lev.Objects[i]);
                        lev.Objects.RemoveAt(i);
                    }
                }

                foreach (var gameObject in list)
                {
                    lev.Objects.Add(gameObject);
                }


                // The player, if any, is moved to the very end, after the aliens.
                if (lev.Player != null)
                {
                    lev.Objects.Remove(lev.Player);
                    lev.Objects.Add(lev.Player);
                }

                return lev;
            }
            catch (Exception)
            {
                // Exceptions are rethrown unchanged to the caller.
                throw;
            }
        }

        private static Dictionary<string, IGameObjectFactory> GetObjectParses()
        {
            var objectParses = GameObjectFactories.GetList();

            // Keys are factory tags; two factories with the same Tag make ToDictionary throw.
            return objectParses.ToDictionary(factory => factory.Tag);
        }

        public static bool IsLastLevelInChapter(Level currentLevel)
        {
            // A level is identified only by its Path string, not by object identity.
            var chapter = LevelStruct.FirstOrDefault(
                ch => ch.Levels.FirstOrDefault(lvl => lvl.Path == currentLevel.Path) != null);

            if (chapter == null) return false;

            var index = chapter.Levels.IndexOf(chapter.Levels.First(lvl => lvl.Path == currentLevel.Path));

            // True for the final level of its own chapter; a level not found in any chapter gives
            // false.
            if (index == chapter.Levels.Count - 1)
                return true;

            var number = GetChapterNumber(currentLevel);

            return false;
        }

        public static bool IsLastLevelInGame(Level currentLevel)
        {
            var chapter = LevelStruct.FirstOrDefault(
                ch => ch.Levels.FirstOrDefault(lvl => lvl.Path == currentLevel.Path) != null);

            if (chapter == null) return false;

            // Only the last chapter in LevelStruct can hold the game's last level.
            if (LevelStruct.Count - 1 == LevelStruct.IndexOf(chapter))
            {
                var index = chapter.Levels.IndexOf(chapter.Levels.First(lvl => lvl.Path == currentLevel.Path));

                if (index == chapter.Levels.Count - 1)
                    return true;
            }
            return false;
        }

        public static int GetChapterNumber(Level currentLevel)
        {
            var chapter = LevelStruct.FirstOrDefault(
                ch => ch.Levels.FirstOrDefault(lvl => lvl.Path == currentLevel.Path) != null);

            // Zero-based; -1 when no chapter contains the path.
            return LevelStruct.IndexOf(chapter);
        }

        public static int GetLevelNumber(Level currentLevel)
        {
            var chapter = LevelStruct.FirstOrDefault(
                            ch => ch.Levels.FirstOrDefault(lvl => lvl.Path == currentLevel.Path) != null);

            if (chapter == null) return 0;

            // Zero-based index within its chapter; an unknown path also yields 0,
            // indistinguishable from the first level.
            return chapter.Levels.IndexOf(chapter.Levels.FirstOrDefault(lvl => lvl.Path == currentLevel.Path));
        }

        public static Level GetNextLevel(Level currentLevel)
        {
            if (LevelStruct == null || currentLevel == null) return null;
            var chapter = LevelStruct.FirstOrDefault(
                ch => ch.Levels.FirstOrDefault(lvl => lvl.Path == currentLevel.Path) != null);

            // An unknown path restarts at the first level of the first chapter.
            if (chapter == null && LevelStruct.Count > 0 && LevelStruct[0].Levels.Count > 0)
                return LevelStruct.FirstOrDefault().Levels.FirstOrDefault();

            if (chapter == null) return null;

            var index = chapter.Levels.IndexOf(chapter.Levels.First(lvl => lvl.Path == currentLevel.Path));

            if (index < chapter.Levels.Count - 1)
                return chapter.Levels[index + 1];

            // The last level of a chapter continues with the first level of the next chapter.
            if (index == chapter.Levels.Count - 1 && LevelStruct.IndexOf(chapter) < LevelStruct.Count - 1)
                return LevelStruct[LevelStruct.IndexOf(chapter) + 1].Levels[0];

            // On the last level of the last chapter the same level is returned, so "next" never
            // runs past the end.
            return currentLevel;
        }

        public static Level GetPreviousLevel(Level currentLevel)
        {
            if (LevelStruct == null) return null;

            var chapter = LevelStruct.FirstOrDefault(
                ch => ch.Levels.FirstOrDefault(lvl => lvl.Path == currentLevel.Path) != null);

            // An unknown path maps to the first level of the first chapter, as in GetNextLevel.
            if (chapter == null && LevelStruct.Count > 0 && LevelStruct[0].Levels.Count > 0)
                return LevelStruct.FirstOrDefault().Levels.FirstOrDefault();

            if (chapter == null) return null;

            var index = chapter.Levels.IndexOf(chapter.Levels.First(lvl => lvl.Path == currentLevel.Path));

            if (index > 0)
                return chapter.Levels[index - 1];
            // The first level of a chapter steps back to the last level of the previous chapter.
            if (index == 0 && LevelStruct.IndexOf(chapter) > 0)
            {
                var previousChapter = LevelStruct[LevelStruct.IndexOf(chapter) - 1];
                return previousChapter.Levels[previousChapter.Levels.Count - 1];
            }

            // The very first level of the game returns itself.
            return currentLevel;
        }
    }
}

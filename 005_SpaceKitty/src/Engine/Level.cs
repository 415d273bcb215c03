/*
 * Holds one loaded level: its objects, player, start zoom and camera rotation, plus a file path
 * from which a level number and chapter name are derived. UpdateXmlState turns the current name,
 * zoom, rotation and each object's serialized state into a `<level>` XML string kept in XmlState.
 * SaveLastStateAsync then stores that string in Android shared preferences, so UpdateXmlState (or
 * SavePickAsync, which calls it) must run first for the saved text to be current. LevelRectangle
 * computes the bounding box of every object's collision rectangle.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;

using SpaceKitty.Engine.Objects;
using SpaceKitty.Managers;
using SpaceKitty.Objects;
using System.Globalization;

namespace SpaceKitty.Engine
{
    public class Level
    {
        /// <summary>
        /// Defaults apply when a level is built without these values: an empty object list, the
        /// name "not set" and a start zoom of 1.2.
        /// </summary>
        public Level()
        {
            Objects = new List<GameObject>();
            Name = "not set";
            StartZoom = 1.2f;
        }

        /// <summary>
        /// Path is the only member XmlSerializer reads or writes; every other property is marked
        /// XmlIgnore.
        /// </summary>
        [XmlAttribute("path")]
        public string Path { get; set; }

        [XmlIgnore]
        public string Number
        {
            // Takes the last backslash-separated segment and strips ".xml", so a path like
            // `Levels\3\7.xml` gives "7".
            get
            {
                string path = Path.Split('\\').Last();
                return path.Replace(".xml", string.Empty);
            }
        }

        [XmlIgnore]
        public string Chapter
        {
            // Returns the second-to-last backslash-separated segment, e.g. "3" for
            // `Levels\3\7.xml`, so Path needs at least one backslash.
            get
            {
                string[] pathParts = Path.Split('\\');
                return pathParts[pathParts.Count() - 2];
            }
        }

        [XmlIgnore] 
        public List<GameObject> Objects { get; set; }

        [XmlIgnore] 
        public string Name { get; set; }

        [XmlIgnore]
        public Player Player { get; set; }

        [XmlIgnore]
        public string XmlState { get; set; }

        [XmlIgnore]
        public float StartZoom { get; set; }

        [XmlIgnore]
        public int CameraRotate { get; set; }

        public void SavePickAsync(string levelPath)
        {
            UpdateXmlState();
        }

        public void UpdateXmlState()
        {
            // A fixed "." decimal separator keeps the zoom written as "1.2" whatever the device
            // culture, so the XML reads back the same everywhere.
            NumberFormatInfo format = new NumberFormatInfo(){ NumberDecimalSeparator = "." };

            XmlState = string.Format("<level name=\"{0}\" zoom=\"{1}\" rotate=\"{2}\">", Name, StartZoom.ToString(format), CameraRotate);
            
            foreach (var gameObject in Objects)
            {
                // Each object contributes its own serialized fragment on a new line inside the
                // level element.
                XmlState += Environment.NewLine + gameObject.SerializeState();
            }

            XmlState += Environment.NewLine + "</level>";
        }

        public void SaveLastStateAsync()
        {
            // Uses the private "Settings" shared-preferences file; the previous "last" entry is
            // removed before the new one is written, and Commit writes the change synchronously.
            var prefs = global::Android.App.Application.Context.GetSharedPreferences("Settings", global::Android.Content.FileCreationMode.Private);
            var prefEditor = prefs.Edit();
            prefEditor.Remove("last");
            prefEditor.PutString("last", XmlState);
            prefEditor.Commit();
        }

        public Microsoft.Xna.Framework.Rectangle LevelRectangle()
        {
            // Left and top start at float.MaxValue and right and bottom at float.MinValue, so the
            // first object sets all four edges.
            float maxLeft = float.MaxValue, maxRight = float.MinValue, maxTop = float.MaxValue, maxBottom = float.MinValue;
            foreach (var levelObject in Objects)
            {
                if (levelObject.CollisionRectangle.Left < maxLeft)
                {
                    maxLeft = levelObject.CollisionRectangle.Left;
                }
                if (levelObject.CollisionRectangle.Right > maxRight)
                {
                    maxRight = levelObject.CollisionRectangle.Right;
                }
                if (levelObject.CollisionRectangle.Top < maxTop)
                {
                    maxTop = levelObject.CollisionRectangle.Top;
                }
                if (levelObject.CollisionRectangle.Bottom > maxBottom)
                {
                    maxBottom = levelObject.CollisionRectangle.Bottom;
                }
            }
            // Width and height are the spans between the extremes, truncated to int; e.g. objects
            // at (0,0,10,10) and (20,5,10,10) give (0,0,30,15).
            return new Microsoft.Xna.Framework.Rectangle((int)maxLeft, (int)maxTop, (int)(maxRight - maxLeft), (int)(maxBottom - maxTop));
        }
    }
}

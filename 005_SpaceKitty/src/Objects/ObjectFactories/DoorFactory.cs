/*
 * Creates Door objects from a "door" XML element's integer cellX, cellY and rotate attributes, or
 * for the editor on key D8 with rotation 0; other input returns null.
 */
using System.IO;
using System.Xml;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Objects.Tile;

namespace SpaceKitty.Objects.ObjectFactories
{
	class DoorFactory : IGameObjectFactory
	{
		public string Tag
		{
			get { return "door"; }
		}

		public GameObject TryParse(ContentManager content, string text)
		{
			using (var reader = XmlReader.Create(new StringReader(text)))
			{
				if (reader.ReadToFollowing("door"))
				{
					reader.MoveToAttribute("cellX");
					var cellX = int.Parse(reader.Value);
					reader.MoveToAttribute("cellY");
					var cellY = int.Parse(reader.Value);

					reader.MoveToAttribute("rotate");
					// rotate is read as whole degrees and converted, so "270" becomes about 4.7124
					// radians.
					var rotation = MathHelper.ToRadians(int.Parse(reader.Value));

					return new Door(content, cellX, cellY, rotation);
				}
				return null;
			}
		}

		public GameObject EditorObject(ContentManager content, Keys key)
		{
			if (key == Keys.D8)
			{
				return new Door(content, -1, -1, 0);
			}
			return null;
		}
	}
}

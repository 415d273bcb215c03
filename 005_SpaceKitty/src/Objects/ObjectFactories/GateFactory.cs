/*
 * Creates Gate objects from a "gate" XML element with integer cellX, cellY and rotate, or for the
 * editor on key D with rotation 0; other input gives null.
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
	class GateFactory : IGameObjectFactory
	{
		public string Tag
		{
			get { return "gate"; }
		}

		public GameObject TryParse(ContentManager content, string text)
		{
			using (var reader = XmlReader.Create(new StringReader(text)))
			{
				if (reader.ReadToFollowing("gate"))
				{
					reader.MoveToAttribute("cellX");
					var cellX = int.Parse(reader.Value);
					reader.MoveToAttribute("cellY");
					var cellY = int.Parse(reader.Value);

					reader.MoveToAttribute("rotate");
					// Whole degrees become radians, so "180" gives about 3.1416; a non-integer
					// value makes int.Parse throw.
					var rotation = MathHelper.ToRadians(int.Parse(reader.Value));

					return new Gate(content, cellX, cellY, rotation);
				}
				return null;
			}
		}

		public GameObject EditorObject(ContentManager content, Keys key)
		{
			if (key == Keys.D)
			{
				return new Gate(content, -1, -1, 0);
			}
			return null;
		}
	}
}

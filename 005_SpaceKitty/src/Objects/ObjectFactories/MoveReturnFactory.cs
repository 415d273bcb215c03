/*
 * Creates MoveReturn objects from a "move_return" XML element with integer cellX, cellY and
 * rotate, or for the editor on key J with rotation 0; other input gives null.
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
	class MoveReturnFactory : IGameObjectFactory
	{
		public string Tag
		{
			get { return "move_return"; }
		}

		public GameObject TryParse(ContentManager content, string text)
		{
			using (var reader = XmlReader.Create(new StringReader(text)))
			{
				if (reader.ReadToFollowing("move_return"))
				{
					reader.MoveToAttribute("cellX");
					var cellX = int.Parse(reader.Value);
					reader.MoveToAttribute("cellY");
					var cellY = int.Parse(reader.Value);

					reader.MoveToAttribute("rotate");
					// Whole degrees become radians, so "180" gives about 3.1416; a non-integer
					// value makes int.Parse throw.
					var rotation = MathHelper.ToRadians(int.Parse(reader.Value));

					return new MoveReturn(content, cellX, cellY, rotation);
				}
				return null;
			}
		}

		public GameObject EditorObject(ContentManager content, Keys key)
		{
			if (key == Keys.J)
			{
				return new MoveReturn(content, -1, -1, 0);
			}
			return null;
		}
	}
}

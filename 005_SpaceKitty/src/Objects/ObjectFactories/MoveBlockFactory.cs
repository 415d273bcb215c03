/*
 * Creates MoveBlock objects from a "move_block" XML element's integer cell and angle attributes,
 * or for the editor on key H with angle 0; other input gives null.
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
	class MoveBlockFactory : IGameObjectFactory
	{
		public string Tag
		{
			get { return "move_block"; }
		}

		public GameObject TryParse(ContentManager content, string text)
		{
			using (var reader = XmlReader.Create(new StringReader(text)))
			{
				if (reader.ReadToFollowing("move_block"))
				{
					reader.MoveToAttribute("cellX");
					var cellX = int.Parse(reader.Value);
					reader.MoveToAttribute("cellY");
					var cellY = int.Parse(reader.Value);

					reader.MoveToAttribute("move_angle");
					// The angle comes from move_angle rather than rotate, in whole degrees
					// converted to radians, e.g. 90 to about 1.5708.
					var rotation = MathHelper.ToRadians(int.Parse(reader.Value));

					return new MoveBlock(content, cellX, cellY, rotation);
				}
				return null;
			}
		}

		public GameObject EditorObject(ContentManager content, Keys key)
		{
			if (key == Keys.H)
			{
				return new MoveBlock(content, -1, -1, 0);
			}
			return null;
		}
	}
}

/*
 * Creates Block objects from a "block" XML element's cell position and optional type, or for the
 * editor on key D1; any other input yields null.
 */
using System.IO;
using System.Xml;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Objects.Tile;

namespace SpaceKitty.Objects.ObjectFactories
{
	class BlockFactory : IGameObjectFactory
	{
		public string Tag
		{
			get { return "block"; }
		}

		public GameObject TryParse(ContentManager content, string text)
		{
			using (var reader = XmlReader.Create(new StringReader(text)))
			{
				if (reader.ReadToFollowing("block"))
				{
					// cellX and cellY must hold integers, or int.Parse throws out of TryParse.
					reader.MoveToAttribute("cellX");
					var cellX = int.Parse(reader.Value);
					reader.MoveToAttribute("cellY");
					var cellY = int.Parse(reader.Value);


					var item = new Block(content, cellX, cellY);

					// The type changes only when the attribute is present.
					if (reader.MoveToAttribute("type"))
						item.ChangeType(int.Parse(reader.Value));

					return item;
				}
				return null;
			}
		}

		public GameObject EditorObject(ContentManager content, Keys key)
		{
			if (key == Keys.D1)
			{
				return new Block(content, -1, -1);
			}
			return null;
		}
	}
}

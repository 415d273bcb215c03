/*
 * Creates BreakableBlock objects from the first "breakable" XML element's integer cellX and cellY,
 * or for the editor on key D2 at cell (-1, -1); otherwise returns null.
 */
using System.IO;
using System.Xml;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Objects.Tile;

namespace SpaceKitty.Objects.ObjectFactories
{
	class BreakableBlockFactory : IGameObjectFactory
	{
		public string Tag
		{
			get { return "breakable"; }
		}

		public GameObject TryParse(ContentManager content, string text)
		{
			using (var reader = XmlReader.Create(new StringReader(text)))
			{
				if (reader.ReadToFollowing("breakable"))
				{
					// A cell value that is not an integer makes int.Parse throw, so TryParse fails
					// instead of returning null.
					reader.MoveToAttribute("cellX");
					var cellX = int.Parse(reader.Value);
					reader.MoveToAttribute("cellY");
					var cellY = int.Parse(reader.Value);

					return new BreakableBlock(content, cellX, cellY);
				}
				return null;
			}
		}

		public GameObject EditorObject(ContentManager content, Keys key)
		{
			if (key == Keys.D2)
			{
				return new BreakableBlock(content, -1, -1);
			}
			return null;
		}
	}
}

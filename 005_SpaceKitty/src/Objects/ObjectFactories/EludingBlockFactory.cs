/*
 * Creates EludingBlock objects from an "eluding_block" XML element's integer cell attributes, or
 * for the editor on key K; otherwise returns null.
 */
using System.IO;
using System.Xml;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Objects.Tile;

namespace SpaceKitty.Objects.ObjectFactories
{
	class EludingBlockFactory : IGameObjectFactory
	{
		public GameObject TryParse(ContentManager content, string text)
		{
			using (var reader = XmlReader.Create(new StringReader(text)))
			{
				// Searching by Tag keeps the element name read here the same as the one the
				// factory reports.
				if (reader.ReadToFollowing(Tag))
				{
					reader.MoveToAttribute("cellX");
					var cellX = int.Parse(reader.Value);
					reader.MoveToAttribute("cellY");
					var cellY = int.Parse(reader.Value);

					return new EludingBlock(content, cellX, cellY);
				}
				return null;
			}
		}
		public GameObject EditorObject(ContentManager content, Keys key)
		{
			if (key == Keys.K)
			{
				return new EludingBlock(content, -1, -1);
			}
			return null;
		}

		public string Tag
		{
			get { return "eluding_block"; }
		}
	}
}

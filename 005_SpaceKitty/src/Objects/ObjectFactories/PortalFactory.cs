/*
 * Creates Portal objects from a "portal" XML element's integer cell and named type, or for the
 * editor on key OemMinus as a Blue portal; other input gives null.
 */
using System;
using System.IO;
using System.Xml;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Objects.Tile;

namespace SpaceKitty.Objects.ObjectFactories
{
	public class PortalFactory : IGameObjectFactory
	{
		public string Tag 
		{
            get { return "portal"; }
		}

		public GameObject TryParse(ContentManager content, string text)
		{
			using (var reader = XmlReader.Create(new StringReader(text)))
			{
				if (reader.ReadToFollowing("portal"))
				{
					reader.MoveToAttribute("cellX");
					var cellX = int.Parse(reader.Value);
					reader.MoveToAttribute("cellY");
					var cellY = int.Parse(reader.Value);
					reader.MoveToAttribute("type");
					Portal.PortalType type;
                    // When the text matches no PortalType name (the match is case-sensitive),
                    // TryParse returns false, type keeps the enum's default value, and the portal
                    // is still built with it.
                    Enum.TryParse(reader.Value, out type);

					return new Portal(content, cellX, cellY, type);
				}
				return null;
			}
		}

		public GameObject EditorObject(ContentManager content, Keys key)
		{
			if (key == Keys.OemMinus)
			{
				return new Portal(content, -1, -1, Portal.PortalType.Blue);
			}
			return null;
		}
	}
}

/*
 * Creates BreakableSwitch objects from a "breakable_switch" XML element, or for the editor on key
 * D4 with rotation 0; any other input gives null.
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
	class BreakbleSwitchFactory : IGameObjectFactory
	{
		public string Tag
		{
			get { return "breakable_switch"; }
		}

		public GameObject TryParse(ContentManager content, string text)
		{
			using (var reader = XmlReader.Create(new StringReader(text)))
			{
				// ReadToFollowing searches forward for the first element with this name and skips
				// anything before it.
				if (reader.ReadToFollowing("breakable_switch"))
				{
					reader.MoveToAttribute("cellX");
					var cellX = int.Parse(reader.Value);
					reader.MoveToAttribute("cellY");
					var cellY = int.Parse(reader.Value);

					reader.MoveToAttribute("rotate");
					// rotate is given in whole degrees and stored in radians, so "90" becomes
					// about 1.5708.
					var rotation = MathHelper.ToRadians(int.Parse(reader.Value));

					return new BreakableSwitch(content, cellX, cellY, rotation);
				}
				return null;
			}
		}

		public GameObject EditorObject(ContentManager content, Keys key)
		{
			if (key == Keys.D4)
			{
				return new BreakableSwitch(content, -1, -1, 0);
			}
			return null;
		}
	}
}

/*
 * Creates Switch objects from a "switch" XML element with integer cellX, cellY and rotate, or for
 * the editor on key D3 with rotation 0; other input gives null.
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
	public class SwitchFactory : IGameObjectFactory
	{
        public string Tag
        {
            get { return "switch"; }
        }

        public GameObject TryParse(ContentManager content, string text)
		{
			using (var reader = XmlReader.Create(new StringReader(text)))
			{
				if (reader.ReadToFollowing("switch"))
				{
					reader.MoveToAttribute("cellX");
					var cellX = int.Parse(reader.Value);
					reader.MoveToAttribute("cellY");
					var cellY = int.Parse(reader.Value);

					reader.MoveToAttribute("rotate");
					// Whole degrees become radians, so "90" gives about 1.5708; a non-integer
					// value makes int.Parse throw.
					var rotation = MathHelper.ToRadians(int.Parse(reader.Value));

					return new Switch(content, cellX, cellY, rotation);
				}
				return null;
			}
		}

		public GameObject EditorObject(ContentManager content, Keys key)
		{
			if (key == Keys.D3)
			{
				return new Switch(content, -1, -1, 0);
			}
			return null;
		}
	}
}

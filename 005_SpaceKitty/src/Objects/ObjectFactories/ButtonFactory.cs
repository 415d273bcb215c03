/*
 * Creates Button objects from a "button" XML element that carries a cell, a rotation and a spring
 * flag, or for the editor on key F as a non-spring button with no rotation.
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
	class ButtonFactory : IGameObjectFactory
	{
		public string Tag
		{
			get { return "button"; }
		}

		public GameObject TryParse(ContentManager content, string text)
		{
			using (var reader = XmlReader.Create(new StringReader(text)))
			{
				if (reader.ReadToFollowing("button"))
				{
					reader.MoveToAttribute("cellX");
					var cellX = int.Parse(reader.Value);
					reader.MoveToAttribute("cellY");
					var cellY = int.Parse(reader.Value);

					reader.MoveToAttribute("rotate");
					// Degrees become radians, e.g. 180 gives about 3.1416.
					var rotation = MathHelper.ToRadians(int.Parse(reader.Value));

					reader.MoveToAttribute("spring");
					// bool.Parse accepts "true" or "false" in any letter case and throws on any
					// other text.
					var isSpring = bool.Parse(reader.Value);

					return new Button(content, cellX, cellY, rotation, isSpring);
				}
				return null;
			}
		}

		public GameObject EditorObject(ContentManager content, Keys key)
		{
			if (key == Keys.F)
			{
				return new Button(content, -1, -1, 0, false);
			}
			return null;
		}
	}
}

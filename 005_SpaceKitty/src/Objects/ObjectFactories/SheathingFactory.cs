/*
 * Creates Sheathing objects from a "sheathing" XML element, which gives position as x and y rather
 * than as a cell, plus rotation, scale and type. The editor gets one on key B at (0, 0) with type
 * 1.
 */
using System.Globalization;
using System.IO;
using System.Xml;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Objects.Tile;

namespace SpaceKitty.Objects.ObjectFactories
{
	class SheathingFactory : IGameObjectFactory
	{
		public string Tag
		{
			get { return "sheathing"; }
		}

		public GameObject TryParse(ContentManager content, string text)
		{
			using (var reader = XmlReader.Create(new StringReader(text)))
			{
				if (reader.ReadToFollowing("sheathing"))
				{
					reader.MoveToAttribute("x");
					var x = int.Parse(reader.Value); 
					reader.MoveToAttribute("y");
					var y = int.Parse(reader.Value); 
					reader.MoveToAttribute("rotate");
					var rotation = MathHelper.ToRadians(int.Parse(reader.Value));
					reader.MoveToAttribute("scale");
					// Fixing "." as the decimal separator lets "1.5" parse as 1.5, whatever
					// separator the current culture uses.
					var format = new NumberFormatInfo { NumberDecimalSeparator = "." };
					var scale = float.Parse(reader.Value, format);
					reader.MoveToAttribute("type");
					var type = int.Parse(reader.Value);

					// Scale is set through the object initializer after the constructor runs.
					return new Sheathing(content, x, y, rotation, type) {Scale = scale};
				}
				return null;
			}
		}

		public GameObject EditorObject(ContentManager content, Keys key)
		{
			if (key == Keys.B)
			{
				return new Sheathing(content, 0, 0, 0, 1);
			}
			return null;
		}
	}
}

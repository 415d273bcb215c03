/*
 * Creates Jet objects from a "jet" XML element with integer cellX, cellY and rotate, or for the
 * editor on key D0 with rotation 0; other input gives null.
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
	class JetFactory : IGameObjectFactory
	{
		public string Tag 
		{ 
			get { return "jet"; }
		}

		public GameObject TryParse(ContentManager content, string text)
		{
			using (var reader = XmlReader.Create(new StringReader(text)))
			{
				if (reader.ReadToFollowing("jet"))
				{
					reader.MoveToAttribute("cellX");
					var cellX = int.Parse(reader.Value); 
					reader.MoveToAttribute("cellY");
					var cellY = int.Parse(reader.Value);
					reader.MoveToAttribute("rotate");
					// Whole degrees become radians, so "90" gives about 1.5708; a non-integer
					// value makes int.Parse throw.
					var rotation = MathHelper.ToRadians(int.Parse(reader.Value));

					return new Jet(content, cellX, cellY, rotation);
				}
				return null;
			}
		}

		public GameObject EditorObject(ContentManager content, Keys key)
		{
			if (key == Keys.D0)
			{
				return new Jet(content, -1, -1, 0);
			}
			return null;
		}
	}
}

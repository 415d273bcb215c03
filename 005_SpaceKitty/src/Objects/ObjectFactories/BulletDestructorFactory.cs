/*
 * Creates BulletDestructor objects from a "bullet_destructor" XML element's integer cellX and
 * cellY, or for the editor when OemTilde is pressed; otherwise returns null.
 */
using System.IO;
using System.Xml;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Objects.Tile;

namespace SpaceKitty.Objects.ObjectFactories
{
	class BulletDestructorFactory : IGameObjectFactory
	{
		public string Tag
		{
			get { return "bullet_destructor"; }
		}

		public GameObject TryParse(ContentManager content, string text)
		{
			using (var reader = XmlReader.Create(new StringReader(text)))
			{
				if (reader.ReadToFollowing("bullet_destructor"))
				{
					reader.MoveToAttribute("cellX");
					var cellX = int.Parse(reader.Value);
					reader.MoveToAttribute("cellY");
					var cellY = int.Parse(reader.Value);

					return new BulletDestructor(content, cellX, cellY);
				}
				// Null means the text holds no bullet_destructor element.
				return null;
			}
		}

		public GameObject EditorObject(ContentManager content, Keys key)
		{
			if (key == Keys.OemTilde)
			{
				return new BulletDestructor(content, -1, -1);
			}
			return null;
		}
	}
}

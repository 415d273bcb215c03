/*
 * Creates the Player from a "player" XML element's cell position and facing direction, or for the
 * editor on key D7 at cell (-1, -1); other input gives null.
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
	class PlayerFactory : IGameObjectFactory
	{
		public string Tag
		{
			get
			{
				return "player";
			}
		}

		public GameObject TryParse(ContentManager content, string text)
		{
			using (var reader = XmlReader.Create(new StringReader(text)))
			{
				if (reader.ReadToFollowing("player"))
				{
					reader.MoveToAttribute("cellX");
					var cellX = int.Parse(reader.Value);
					reader.MoveToAttribute("cellY");
					var cellY = int.Parse(reader.Value);

					reader.MoveToAttribute("direction");
					var direction = reader.Value;

					var player = new Player(content, cellX, cellY);
					// Only the exact, case-sensitive value "left" flips the player; any other
					// direction keeps the facing the constructor gives.
					if (direction == "left")
						player.Flip();

					return player;
				}
				return null;
			}
		}

		public GameObject EditorObject(ContentManager content, Keys key)
		{
			if (key == Keys.D7)
			{
				return new Player(content, -1, -1);
			}
			return null;
		}
	}
}

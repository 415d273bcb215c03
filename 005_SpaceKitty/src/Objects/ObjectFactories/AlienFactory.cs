/*
 * Builds Alien objects from an "alien" XML element with required cellX and cellY and an optional
 * hide time, or for the editor on key D5, giving each alien a cycling id.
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
	class AlienFactory : IGameObjectFactory
	{

		/// <summary>
		/// Id for the next alien; TryParse cycles it 1, 2, 3, 0, 1 and so on.
		/// </summary>
		private int _alienId = 1;

		public string Tag
		{
			get { return "alien"; }
		}

		public GameObject TryParse(ContentManager content, string text)
		{
		   using (var reader = XmlReader.Create(new StringReader(text)))
		   {
			   if (reader.ReadToFollowing("alien"))
			   {
				   reader.MoveToAttribute("cellX"); 
				   var cellX = int.Parse(reader.Value);
				   reader.MoveToAttribute("cellY"); 
				   var cellY = int.Parse(reader.Value);

				   var alien = new Alien(content, cellX, cellY, _alienId);

				   if (_alienId < 3)
					   _alienId++;
				   else
					   _alienId = 0;

				   if (reader.MoveToAttribute("hide"))
					   alien.SetHideTime(int.Parse(reader.Value));

				   return alien;
			   }
			   return null;
		   }
		}

		public GameObject EditorObject(ContentManager content, Keys key)
		{
			if (key == Keys.D5)
			{
				return new Alien(content, -1, -1, _alienId);
			}
			// Any key other than D5 advances the id by one, without the wrap TryParse applies.
			_alienId++;
			return null;
		}
	}
}

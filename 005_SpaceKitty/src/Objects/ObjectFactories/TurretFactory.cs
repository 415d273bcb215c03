/*
 * Builds Turret game objects from a turret XML element or from an editor key press. TryParse reads
 * the first turret element's cell coordinates, its rotation and an optional active flag.
 * EditorObject gives a turret at cell -1,-1 for the U key. Both return null when they do not
 * apply.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using SpaceKitty.Engine;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Objects.Tile;
using System.IO;
using System.Xml;

namespace SpaceKitty.Objects.ObjectFactories
{
    class TurretFactory : IGameObjectFactory
    {
        public string Tag
        {
            get { return "turret"; }
        }


        public GameObject TryParse(ContentManager content, string text)
        {
            using (var xmlReader = XmlReader.Create(new StringReader(text)))
            {
                if (xmlReader.ReadToFollowing("turret"))
                {
                    // The MoveToAttribute results are not checked here, so cellX, cellY and rotate
                    // must be present and hold integers.
                    xmlReader.MoveToAttribute("cellX");
                    var x = int.Parse(xmlReader.Value);

                    xmlReader.MoveToAttribute("cellY");
                    var y = int.Parse(xmlReader.Value);

                    xmlReader.MoveToAttribute("rotate");
                    // The rotate value is in degrees, so 90 becomes about 1.5708 radians.
                    float rotate = MathHelper.ToRadians(int.Parse(xmlReader.Value));

                    var turret =  new Turret(content, x, y, rotate);
                    // The active attribute is optional; without it the turret keeps the state its
                    // constructor gave it.
                    if (xmlReader.MoveToAttribute("active")) 
                    {
                        turret.ChangeState(bool.Parse(xmlReader.Value));
                    }
                    return turret;
                }
                return null;

            }
        }


        public GameObject EditorObject(ContentManager content, Keys key)
        {
            if (key == Keys.U)
                return new Turret(content, -1, -1, 0);
            return null;
        }
    }
}

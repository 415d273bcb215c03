/*
 * Builds game objects either by parsing a line of text or from an editor key press, loading assets
 * through a ContentManager; each factory exposes a string tag.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace SpaceKitty.Engine.Objects
{
    public interface IGameObjectFactory
    {
        GameObject TryParse(ContentManager content, string text);
        GameObject EditorObject(ContentManager content, Keys key);
        string Tag { get; }
    }
}

/*
 * Common per-frame contract for UI elements: each takes input from an InputState, updates with the
 * GameTime and draws through a SpriteBatch.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.ScreenManager;

namespace SpaceKitty.Engine.UI
{
    public interface IUIObject
    {
        void Draw(SpriteBatch spriteBatch);
        void HandleInput(InputState input);
        void Update(GameTime gameTime);
    }
}

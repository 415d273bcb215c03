using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using SpaceKitty.Engine.ScreenManager;
using Xunit;

namespace SpaceKitty.Tests
{
    public class InputStateTests
    {
        [Fact]
        public void AKeyPressIsNewOnlyOnTheFrameItGoesDown()
        {
            var input = new InputState();
            PlayerIndex player;
            input.CurrentKeyboardStates[0] = new KeyboardState(Keys.Down);
            // A null player checks every player and returns the one that pressed; slot 0 is
            // PlayerIndex.One.
            Assert.True(input.IsNewKeyPress(Keys.Down, null, out player));
            Assert.Equal(PlayerIndex.One, player);
            Assert.False(input.IsNewKeyPress(Keys.Up, null, out player));
            // Asked only for player Two, the press in slot 0 is not seen.
            Assert.False(input.IsNewKeyPress(Keys.Down, PlayerIndex.Two, out player));

            input.LastKeyboardStates[0] = input.CurrentKeyboardStates[0];
            // Down in both frames: held, not new.
            Assert.False(input.IsNewKeyPress(Keys.Down, null, out player));
            input.CurrentKeyboardStates[0] = new KeyboardState();
            // Up in the current frame: no press.
            Assert.False(input.IsNewKeyPress(Keys.Down, PlayerIndex.One, out player));
        }
    }
}

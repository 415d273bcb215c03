/*
 * A plain UIButton with no added behaviour that enables itself when built.
 */
using SpaceKitty.Engine.UI;

namespace SpaceKitty.Objects.UI
{
    internal class AboutFakeButton : UIButton
    {
        public AboutFakeButton()
        {
            Enabled = true;
        }
    }
}

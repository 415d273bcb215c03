/*
 * Handler signature with a sender and EventArgs, in the standard .NET event shape, for change
 * notifications.
 */
using System;

namespace SpaceKitty.Managers
{
    public delegate void ChangedEventHandler(Object sender, EventArgs e);
}

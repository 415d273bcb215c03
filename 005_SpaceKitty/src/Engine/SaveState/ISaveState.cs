/*
 * Contract for objects that can save their state asynchronously, returning an awaitable Task.
 */
using System.Threading.Tasks;

namespace SpaceKitty.Engine.SaveState
{
    public interface ISaveState
    {
        Task SaveState();
    }
}

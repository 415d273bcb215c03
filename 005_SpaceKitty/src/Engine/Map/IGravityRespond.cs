/*
 * Declares one callback through which an implementer receives a new float angle.
 */
namespace SpaceKitty.Engine.Map
{
    interface IGravityRespond
    {
        void GravityRespond(float newAngel);
    }
}

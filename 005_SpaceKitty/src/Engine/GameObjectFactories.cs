/*
 * Builds the full set of object factories the engine works with, as one list of 21 new factory
 * instances behind the shared IGameObjectFactory interface.
 */
using System.Collections.Generic;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Objects.ObjectFactories;

namespace SpaceKitty.Engine 
{
    public static class GameObjectFactories
    {

        #region Static Methods

        /// <summary>
        /// Returns a List of all IGameObjectFactories
        /// </summary>
        /// <returns>An inited List of all IGameObjectFactories</returns>
        public static List<IGameObjectFactory> GetList()
        {
            // Each call allocates fresh factory objects, so callers never share instances; the
            // order here is the order in which they appear in the returned list.
            return new List<IGameObjectFactory>
            {
                new AlienFactory(),
                new BlockFactory(),
                new BreakableBlockFactory(),
                new BreakbleSwitchFactory(),
                new BulletDestructorFactory(),
                new BulletSkipFactory(),
                new DoorFactory(),
                new GBlockFactory(),
                new JetFactory(),
                new KeyFactory(),
                new MoveBlockFactory(),
                new MoveReturnFactory(),
                new PlayerFactory(),
                new PortalFactory(),
                new SheathingFactory(),
                new SpikeFactory(),
                new SwitchFactory(),
                new EludingBlockFactory(),
                new TurretFactory(),
                new ButtonFactory(),
                new GateFactory()
            };
        }

        #endregion
    }
}

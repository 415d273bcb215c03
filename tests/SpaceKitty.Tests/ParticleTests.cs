using System;
using Microsoft.Xna.Framework;
using SpaceKitty.Objects.Weapon;
using Xunit;

namespace SpaceKitty.Tests
{
    public class ParticleTests
    {
        [Fact]
        public void ABulletMovesByItsVelocityOnlyWhileEnabled()
        {
            var bullet = new Bullet { Velocity = new Vector2(600, 0), SystemVelocity = new Vector2(0, 40), WorldLocation = new Vector2(10, 10) };
            var halfSecond = new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(0.5));
            bullet.Update(halfSecond);
            Assert.Equal(new Vector2(10, 10), bullet.WorldLocation);

            bullet.Enabled = true;
            bullet.Update(halfSecond);
            Assert.Equal(new Vector2(310, 30), bullet.WorldLocation);
        }
    }
}

/*
 * Projectile particle that flies straight at a fixed speed along its angle and keeps a reference
 * to the object that fired it. Velocity is the vector (Speed, 0) rotated by the angle.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Engine.Graphics;

namespace SpaceKitty.Objects.Weapon
{
	public class Bullet : Particle
	{
		public Vector2 SavedVelocity;
		public bool SkipDraw;
		public float CollisionDistance;
		public bool IsOut;
		public bool IsAlreadyStoped;
		public GameObject Owner;
		public DateTime ShotTime = DateTime.Now;

		protected float Speed = 600;
		/// <summary>
		/// Leaves every field to the caller, as Laser's constructor does.
		/// </summary>
		public Bullet()
		{

		}

		public Bullet(Texture2D bulletTexture, Vector2 orign, float angel, GameObject owner)
		{
			LayerIndex = 2;
			Owner = owner;
			Angle = angel;
			Velocity = Vector2.Transform(new Vector2(Speed, 0), Matrix.CreateRotationZ(Angle));
			WorldLocation = orign;

			FrameWidth = 16;
			FrameHeight = 2;

			// A single idle strip covering the whole texture.
			Animations.Add("idle", new AnimationStrip(bulletTexture, bulletTexture.Width, bulletTexture.Height, "idle"));
			PlayAnimation("idle");

			CollisionRectangle = new Rectangle(0, 0, FrameWidth, FrameHeight);
			Enabled = true;
		}

		public void ChangeMoveAngel(float angel)
		{
			// Adds a quarter turn, so an input of 0 gives a Velocity of (0, 600), and wraps Angle
			// to the range minus pi to pi. SavedVelocity gets the same vector.
			Angle = MathHelper.WrapAngle(angel + MathHelper.PiOver2);
			Velocity = Vector2.Transform(new Vector2(Speed, 0), Matrix.CreateRotationZ(angel + MathHelper.PiOver2));
			SavedVelocity = Vector2.Transform(new Vector2(Speed, 0), Matrix.CreateRotationZ(angel + MathHelper.PiOver2));
		}
		public override string SerializeState()
		{
			// Returning null means bullets add nothing to serialized state.
			return null;
		}
	}
}

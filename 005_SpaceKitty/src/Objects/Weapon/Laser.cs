/*
 * Laser shot that first plays a stationary firing animation while its collision reach grows, then
 * flies at SavedVelocity once the Fly animation starts, and disables itself when Collide finishes.
 * Turret owners use a 256-pixel sheet with one frame each for firing and flying; others use a
 * 128-pixel sheet with four frames each. In OnlyDraw mode updates freeze, and each draw consumes
 * forty CurrentShowRectangles entries and trims CurrentPartRectangle until fewer than forty
 * remain.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Objects.Tile;

namespace SpaceKitty.Objects.Weapon
{
	public class Laser : Bullet
	{
		public bool OnlyDraw;
		public bool Collided;
		private float _startCollisionRange;
		public Vector2 StartPosition;
		public DateTime WarpOutTime = DateTime.Now;
		private Texture2D _shot;
		public Laser(Vector2 orign, float angel, GameObject owner, Texture2D shot = null)
		{
			_shot = shot;
			StartPosition = orign;
			LayerIndex = 2;
			Owner = owner;
			Angle = angel;
			// Faster than a plain bullet. Velocity stays zero until Fly begins, and SavedVelocity
			// holds the flight vector until then.
			Speed = 960;
			SavedVelocity = Vector2.Transform(new Vector2(Speed, 0), Matrix.CreateRotationZ(Angle));
			Velocity = Vector2.Zero;
			WorldLocation = orign;


			if (owner is Turret)
			{
				Animations.Add("Fire", new AnimationStrip(_shot, 256, 256, "Fire"));
				Animations["Fire"].FrameLength = 0.05f;
				Animations["Fire"].LoopAnimation = false;
				// Fire plays once and hands over to Fly; at 0.05 seconds per frame, the four-frame
				// version lasts 0.2 seconds.
				Animations["Fire"].NextAnimation = "Fly";
				Animations["Fire"].FramePositions = new List<FramePosition>
				{
					new FramePosition(0, 0)
				};

				Animations.Add("Fly", new AnimationStrip(_shot, 256, 256, "Fly"));
				Animations["Fly"].FrameLength = 0.05f;
				Animations["Fly"].LoopAnimation = true;
				Animations["Fly"].FramePositions = new List<FramePosition>
				{
					new FramePosition(0, 1)
				};

				Animations.Add("Collide", new AnimationStrip(_shot, 256, 256, "Collide"));
				Animations["Collide"].FrameLength = 0.05f;
				Animations["Collide"].LoopAnimation = false;
				Animations["Collide"].FramePositions = new List<FramePosition>
				{
					new FramePosition(0, 2),
					new FramePosition(0, 3),
					new FramePosition(1, 0),
					new FramePosition(1, 2),
					new FramePosition(1, 3),
				};
			}
			else
			{
				Animations.Add("Fire", new AnimationStrip(_shot, 128, 128, "Fire"));
				Animations["Fire"].FrameLength = 0.05f;
				Animations["Fire"].LoopAnimation = false;
				Animations["Fire"].NextAnimation = "Fly";
				Animations["Fire"].FramePositions = new List<FramePosition>
				{
					new FramePosition(0, 0),
					new FramePosition(0, 1),
					new FramePosition(0, 2),
					new FramePosition(0, 3),
				};

				Animations.Add("Fly", new AnimationStrip(_shot, 128, 128, "Fly"));
				Animations["Fly"].FrameLength = 0.05f;
				Animations["Fly"].LoopAnimation = true;
				Animations["Fly"].FramePositions = new List<FramePosition>
				{
					new FramePosition(1, 0),
					new FramePosition(1, 1),
					new FramePosition(1, 2),
					new FramePosition(1, 3),
				};

				Animations.Add("Collide", new AnimationStrip(_shot, 128, 128, "Collide"));
				Animations["Collide"].FrameLength = 0.05f;
				Animations["Collide"].LoopAnimation = false;
				Animations["Collide"].FramePositions = new List<FramePosition>
				{
					new FramePosition(2, 0),
					new FramePosition(2, 1),
					new FramePosition(2, 2),
					new FramePosition(2, 3),
				};
			}
			PlayAnimation("Fire");
			CollisionRectangle = new Rectangle(0, 0, FrameWidth, FrameHeight);
			// The frame size is set to 64 by 64 after the animations are added, and the collision
			// rectangle is rebuilt from it.
			FrameWidth = 64;
			FrameHeight = 64;

			CollisionRectangle = new Rectangle(0, 0, FrameWidth, FrameHeight);
			// The starting part is the whole shot, and the same rectangle is the only entry in the
			// show list.
			CurrentPartRectangle = WorldRectangle;
			CurrentShowRectangles = new List<Rectangle>()
				{
					WorldRectangle
				};
			Opacity = 1;
			Enabled = true;
		}

		public Rectangle CurrentPartRectangle
		{
			get;
			set;
		}

		public List<Rectangle> CurrentShowRectangles
		{
			get;
			set;
		}

		public override void Update(GameTime gameTime)
		{
			// In OnlyDraw mode, movement, collision reach and animation stay frozen.
			if (OnlyDraw) return;
			float elapsedTime = (float)gameTime.ElapsedGameTime.TotalMilliseconds;

			if (CurrentAnimation == "Fly")
			{
				Velocity = SavedVelocity;
				CollisionDistance = WorldRectangle.Width;
			}
			else
			{
				Velocity = Vector2.Zero;
				// Reach grows by the full width every 200 ms outside Fly: a 64-wide shot gains
				// 5.12 per 16 ms frame, capped at the width. The total carries over from Fire into
				// Collide.
				_startCollisionRange += WorldRectangle.Width * elapsedTime / 200;
				CollisionDistance = MathHelper.Clamp(_startCollisionRange, 0, WorldRectangle.Width);
			}

			// Only the end of the Collide animation disables the shot.
			if (CurrentAnimation == "Collide" && Animations[CurrentAnimation].FinishedPlaying)
			{
				Enabled = false;
			}

			base.Update(gameTime);
		}

		public override void Draw(SpriteBatch spriteBatch, float alpha = 255)
		{
			if (SkipDraw) return;
			if (OnlyDraw)
			{
				// Each draw call consumes 40 entries; with fewer than 40 left, the shot disables
				// itself and draws nothing.
				if (CurrentShowRectangles.Count < 40)
				{
					OnlyDraw = false;
					Enabled = false;
					return;
				}
				// The 20th entry of each batch is the one cut away from the current part.
				CurrentPartRectangle = Substruct(CurrentPartRectangle, CurrentShowRectangles[19], WorldRectangle);
				CurrentShowRectangles.RemoveRange(0, 40);
			}
			var screenRectangle = Camera.WorldToScreen(WorldRectangle);
			// The shot is drawn rotated about the left edge at mid height, so it pivots on its
			// start point. Colour channels and opacity in the 0 to 1 range are scaled to 255.
			spriteBatch.Draw(Animations[CurrentAnimation].Texture, screenRectangle,
				new Rectangle?(Animations[CurrentAnimation].FrameRectangle),
				Color.FromNonPremultiplied((int)(255f * RedChannel), (int)(255f * GreenChannel), (int)(255f * BlueChannel), (int)(255f * Opacity)),
				Angle, new Vector2(0f, (float)(Animations[CurrentAnimation].FrameHeight / 2)), SpriteEffects.None, 1f);
		}

		/// <summary>
		/// Trims a to the part on end's side of b. If b shares end's Y, it keeps the part right of
		/// b when b lies left of end, otherwise the part left of b. Otherwise it keeps the part
		/// below b when b is above end, else the part above it. Example: a (0,0,100,10) and b
		/// (20,0,10,10) on end's row, left of end, give (30,0,70,10).
		/// </summary>
		private Rectangle Substruct(Rectangle a, Rectangle b, Rectangle end)
		{
			if (b.Y == end.Y)
			{
				if (b.X < end.X)
				{
					return new Rectangle(b.Right, a.Y, a.Right - b.Right, a.Height);
				}
				return new Rectangle(a.X, a.Y, b.Left - a.Left, a.Height);
			}
			if (b.Y < end.Y)
			{
				return new Rectangle(a.X, b.Bottom, a.Width, a.Bottom - b.Bottom);
			}
			return new Rectangle(a.X, a.Y, a.Width, b.Top - a.Top);
		}

	}
}

/*
 * Electric spike tiles that kill the player on contact and stop bullets with a lightning flash.
 * Each Spike owns a SpikeFlash and updates and draws it. When a bullet hits, ShotInPixel places
 * the flash at the hit point and shows it. The flash hides itself when its one-shot animation
 * ends. The idle flicker speed comes from the cell coordinates, so nearby spikes flicker out of
 * step, yet each spike flickers the same way on every load.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Graphics.Effects;
using SpaceKitty.Engine.Map;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Managers;
using SpaceKitty.Objects.Weapon;
using SpaceKitty.Screens;

namespace SpaceKitty.Objects.Tile
{
	class Spike : GameObject, ITile, IPlayerRespond, IShotRespond, INeedBackgroundSound
	{
		private readonly Random _rand;
		private readonly FadingEffect _fadingEffect;
		private readonly SpikeFlash _flash;

		public Spike(ContentManager content, int cellX, int cellY)
		{
			WorldLocation = TileMap.GetCellPosition(cellX, cellY);
			FrameWidth = 64;
			FrameHeight = 64;
			TileMap.SetTileAtCell(cellX, cellY, this);

			Animations.Add("Idle", new AnimationStrip(content.Load<Texture2D>(@"Sprites\LevelObjects\Spike"), 
				                  256, 256, "Idle"));
			// Seeded by cell: cell (3, 2) gives seed 23, so the same cell always gets the same
			// speed.
			_rand = new Random(cellX+ cellY * 10);
			// NextDouble()/2 lies in [0, 0.5). After clamping, the frame length ranges from 0.1 s
			// up to just under 0.5 s, so the 0.9 limit is never reached.
			Animations["Idle"].FrameLength = MathHelper.Clamp((float) _rand.NextDouble() / 2, 0.1f, 0.9f);
			Animations["Idle"].LoopAnimation = true;
			Animations["Idle"].FramePositions = new List<FramePosition>{
				new FramePosition(0, 0),
				new FramePosition(0, 1),
				new FramePosition(0, 2),
				new FramePosition(0, 3)};
			PlayAnimation("Idle");

			CollisionRectangle = new Rectangle(0, 0, FrameWidth, FrameHeight);
			Enabled = true;

			_flash = new SpikeFlash(content, cellX, cellY);

			_fadingEffect = new FadingEffect(this){StartOpacity = 1};
		}

		public override void Update(GameTime gameTime)
		{
			if (!Enabled) return;
			base.Update(gameTime);
			
			// Keeps the fade the same length as one animation frame; a frame length of 0.25 s
			// gives 250 ms.
			_fadingEffect.FadingTime = new TimeSpan(0, 0, 0, 0, (int)(Animations[CurrentAnimation].FrameLength*1000));
			_fadingEffect.Update();
			_flash.Update(gameTime);
		}

		public override void Draw(SpriteBatch spriteBatch, float alpha = 255)
		{
			if (!Enabled) return;
			// The fade and the flash are drawn before the spike sprite, so they appear under it.
			_fadingEffect.Draw(spriteBatch);
			_flash.Draw(spriteBatch);
			base.Draw(spriteBatch, alpha);
		}

		public TileParameters GetParameters()
		{
			return new TileParameters{
				PlayerPassable = true, 
				BulletPassable = true,
				Cell = TileMap.GetCellByPixel(WorldLocation)
			};
		}

		#region IPlayerRespond (Смерть о шипы)
		public void PlayerActive()
		{
			// A disabled spike does not kill.
			if (!Enabled) return;
			ProgressManager.Instance.Summary.CountDeathOnSpike += 1;
			ProgressManager.Instance.TestAchievements();
			LevelScreen.CurrentLevel.Player.Death(false, false, false);
		}

		public bool NeedStopPlayer
		{
			get { return true; }
		}

		#endregion

		public override string SerializeState()
		{
			return String.Format(@"<spike cellX=""{0}"" cellY=""{1}"" />",
                GetCellInMap().X, GetCellInMap().Y);
		}

		public bool ShotInPixel(Bullet bullet, Vector2 collision)
		{
			// A moving bullet counts only when it is within a fifth of the frame (12.8 pixels) of
			// the center along its main axis of travel. Bullets at speed 1 or below always hit.
			if (bullet.Velocity.Length() > 1)
			{
				if (Math.Abs(bullet.Velocity.X) > Math.Abs(bullet.Velocity.Y))
				{
					if (Math.Abs(collision.X - WorldCenter.X) > FrameWidth / 5f) return false;
				}
				else
				{
					if (Math.Abs(collision.Y - WorldCenter.Y) > FrameHeight / 5f) return false;
				}
			}
			else 
			{
				// For a bullet at speed 1 or below, the flash snaps to one of nine points. On each
				// axis it goes 21 pixels from the center (64/3 in integer math), or stays on the
				// center where the offset is zero. A hit below and to the right of center goes to
				// center + (21, 21).
				int xSign = Math.Sign(collision.X - WorldCenter.X);
				int ySign = Math.Sign(collision.Y - WorldCenter.Y);
				collision = WorldCenter + new Vector2(xSign*FrameWidth/3, ySign*FrameHeight/3);
			}
			// The bullet is disabled here and the method returns true.
			bullet.Enabled = false;
			_flash.Show(collision);
            AudioManager.PlaySound("LightningStrike");
			return true;
		}

        public string SoundTag
        {
            get { return "ElectricBackground"; }
        }
	}

	/// <summary>
	/// A single flash that plays once and then disables itself. It starts disabled, and Spike shows
	/// it through Show.
	/// </summary>
	class SpikeFlash : GameObject, ITile
	{
		private readonly FadingEffect _fadingEffect;

		private const float AnimationSpeed = 0.05f;

		public SpikeFlash(ContentManager content, int cellX, int cellY)
		{
			WorldLocation = TileMap.GetCellPosition(cellX, cellY);
			FrameWidth = 64;
			FrameHeight = 64;
			TileMap.SetTileAtCell(cellX, cellY, this);

			Animations.Add("idle", new AnimationStrip(content.Load<Texture2D>(@"Sprites\Weapon\Flash"),
									256, 256, "idle"));
			// Six frames of 0.05 s each, so the flash lasts about 0.3 s before FinishedAction
			// turns it off.
			Animations["idle"].FrameLength = AnimationSpeed;
			Animations["idle"].LoopAnimation = false;
			Animations["idle"].FinishedAction = () => { Enabled = false; };
			Animations["idle"].FramePositions = new List<FramePosition>{
				new FramePosition(0, 0),
				new FramePosition(0, 1),
				new FramePosition(0, 2),
				new FramePosition(0, 3),
				new FramePosition(0, 4),
				new FramePosition(0, 5)};

			PlayAnimation("idle");

			CollisionRectangle = new Rectangle(0, 0, FrameWidth, FrameHeight);
			Enabled = false;
			_fadingEffect = new FadingEffect(this)
			{
				FadingTime = new TimeSpan(0, 0, 0, 0, 50)
			};
		}

		public override void Update(GameTime gameTime)
		{
			if (!Enabled) return;
			base.Update(gameTime);
			_fadingEffect.Update();
		}

		public override void Draw(SpriteBatch spriteBatch, float alpha = 255)
		{
			if (!Enabled) return;
			base.Draw(spriteBatch, alpha);
			_fadingEffect.Draw(spriteBatch);
		}

		public void Show(Vector2 collision)
		{
			// Centers the 64x64 frame on the hit point.
			WorldLocation = collision - new Vector2(FrameWidth / 2f, FrameHeight / 2f);
			PlayAnimation("idle");
			Enabled = true;
		}

		public override string SerializeState()
		{
			return null;
		}

		public TileParameters GetParameters()
		{
			return new TileParameters
			{
				PlayerPassable = true,
				BulletPassable = false,
				Cell = TileMap.GetCellByPixel(WorldLocation)
			};
		}
	}
}

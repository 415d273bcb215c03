/*
 * A one-way portal that brings the player to its own position. TryTransfer plays the exit
 * animation and turns off the super skill effect. After 0.33 s, Transfer moves the player here,
 * refocuses the camera on the player and hides the portal half a second later. It uses the same
 * IsOut flag as Portal, cleared each Update and carried over in _prevIsOut. IsValid sets its tint,
 * and FocusCenter gives the camera a point between the portal and the level center that depends on
 * zoom.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.GameTimer;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Graphics.CameraActions;
using SpaceKitty.Engine.Graphics.Effects;
using SpaceKitty.Engine.Map;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Managers;
using SpaceKitty.Objects.Effects;
using SpaceKitty.Objects.Weapon;
using SpaceKitty.Screens;
using SpaceKitty.WP8.Engine.Graphics.CameraActions;

namespace SpaceKitty.Objects.Tile
{
	public class SkillPortal : GameObject, ITile, ICameraCenter
	{
		public bool IsOut { get; set; }

		private bool _prevIsOut;
		/// <summary>
		/// Read by Update to choose the tint.
		/// </summary>
		public bool IsValid;

		private readonly SuctionEffect _suctionEffect;
		public RednessEffect RednessEffect;


		public SkillPortal(ContentManager content, int cellX, int cellY)
		{
			// Unlike Portal, it is not registered in the tile map.
			WorldLocation = TileMap.GetCellPosition(cellX, cellY);
			FrameWidth = 64;
			FrameHeight = 64;

			Animations.Add("Red", new AnimationStrip(
				content.Load<Texture2D>(@"Sprites\LevelObjects\Portal\PortalBlue"), 256, 256, "Red"));

			PlayAnimation("Red");

			CollisionRectangle = new Rectangle(16, 16, 32, 32);
			_suctionEffect = new SuctionEffect(content.Load<Texture2D>(@"Sprites\LevelObjects\Portal\PortalParticle"), this, 32, 20);
			RednessEffect = new RednessEffect(this);
			Enabled = true;
		}


		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);

			_prevIsOut = IsOut;
			IsOut = false;
			Angle += MathHelper.Pi / 4 * (float)gameTime.ElapsedGameTime.TotalSeconds;

			RednessEffect.Update();
			_suctionEffect.Update(gameTime);
			// Full green and blue keep the texture's colors. Halving both leaves the portal dimmer
			// and reddish.
			if (IsValid)
			{
				GreenChannel = BlueChannel = 1f;
			}
			else
			{
				GreenChannel = BlueChannel = 0.5f;
			}
		}

		public override void Draw(SpriteBatch spriteBatch, float alpha = 255)
		{
			if (!Enabled) return;
			base.Draw(spriteBatch, alpha);
			_suctionEffect.Draw(spriteBatch);
		}

		public TileParameters GetParameters()
		{
			return new TileParameters
			{
				PlayerPassable = true,
				BulletPassable = true,
				Cell = TileMap.GetCellByPixel(WorldLocation)
			};
		}

		public override string SerializeState()
		{
			return "";
		}

		#region IPlayerRespond (Для телепортации игрока)
		public void PlayerActive()
		{
			// The same guard as in Portal.PlayerActive: no transfer if the portal was marked out
			// last frame or the super skill is active.
			if (_prevIsOut || SuperSkillManager.Instance.IsActive)
			{
				IsOut = true;
				return;
			}

			if (TryTransfer(LevelScreen.CurrentLevel.Player))
			{
				LevelScreen.CurrentLevel.Player.Stop();
				ProgressManager.Instance.Summary.CountUsedPortal += 1;
				ProgressManager.Instance.TestAchievements();
			}
		}

		public bool NeedStopPlayer
		{
			get { return false; }
		}
		#endregion

		public bool TryTransfer(GameObject gameObject)
		{
			// Only the player is handled. Any other object is left alone, but the method still
			// returns true.
			if (gameObject is Player)
			{
				IsOut = true;
				Engine.Audio.AudioManager.PlaySound("Portal");
				LevelScreen.CurrentLevel.Player.Out(true);
				Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.33),
					() =>
					{
						LevelScreen.CurrentLevel.Player.Opacity = 0;
						LevelScreen.CurrentLevel.Player.Out(false);
						LevelScreen.CurrentLevel.Player.SuperSkillEffect.IsEnabled = false;
						Transfer(gameObject);
					}, "SkillPortalTransfer");
			}
			return true;
		}

		public void Transfer(GameObject gameObject)
		{
				// Moves the object onto this portal itself, not to another one. Tiles go by their
				// top-left location, other objects by the center.
				gameObject.WorldLocation = gameObject is ITile ? WorldLocation : WorldCenter;
				// Drops queued camera actions so the focus on the player runs next.
				CameraDirector.Instance.Clear();
				CameraDirector.Instance.AddActionInEnd(new FocusCameraOnPlayer(LevelScreen.CurrentLevel.Player));

				// Once Enabled is false, Draw also stops drawing the portal.
				Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.5), () => { Enabled = false; }, "HideSkillPortal");

				IsOut = true;
		}

		public Vector2 FocusCenter()
		{
			Vector2 center = WorldCenter;
			// Equals 1 at minimum zoom and 0 at maximum. For example, MinZoom 0.5, MaxZoom 1.5 and
			// Zoom 1.0 give 0.5, so the point returned lies halfway between the portal center and
			// the level center.
			float zoomDegree = 1 - (Camera.Zoom - Camera.MinZoom) / (Camera.MaxZoom - Camera.MinZoom);
			center += (LevelScreen.CurrentScreen.LevelCenter - center) * zoomDegree;
			return center;
		}
	}
}

/*
 * Teleports the player and bullets between portals of the same color on a level. When the player
 * steps in, PlayerActive waits for a short exit animation and then moves the player to another
 * portal of that type. When a bullet crosses the portal's center line, ShotInPixel moves it at
 * once. The IsOut flag is cleared at the start of every Update and copied into _prevIsOut first.
 * It marks a portal that has just sent or received something, so an object that arrives is not
 * sent straight back. In the editor, Tab cycles the portal's color.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.GameTimer;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Graphics.Effects;
using SpaceKitty.Engine.Map;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Managers;
using SpaceKitty.Objects.Effects;
using SpaceKitty.Objects.Weapon;
using SpaceKitty.Screens;
using SpaceKitty.WP8.Engine.Graphics.CameraActions;

namespace SpaceKitty.Objects.Tile
{
	class Portal : GameObject, ITile, IPlayerRespond, IShotRespond
	{
		public enum PortalType{Blue,Green,Red}

		public PortalType Type { get; set; }
		/// <summary>
		/// Set when this portal sends or receives an object. It lasts only until the next Update,
		/// unless PlayerActive sets it again.
		/// </summary>
		public bool IsOut { get; set; }

		private const float AnimationSpeed = 1.5f;
		private bool _prevIsOut;
		private readonly SuctionEffect _suctionEffect;
		public RednessEffect RednessEffect;

		/// <summary>
		/// Bullets that ShotInPixel must ignore. Transfer adds a laser to this list on the
		/// destination portal so the laser is not sent a second time.
		/// </summary>
		public List<Bullet> BulletNotResponseList;
		public List<Bullet> BulletPortaledList;

		public Portal(ContentManager content, int cellX, int cellY, PortalType type)
		{
			Type = type;
			WorldLocation = TileMap.GetCellPosition(cellX, cellY);
			FrameWidth = 64;
			FrameHeight = 64;
			// Registers the portal in the tile map at its cell.
			TileMap.SetTileAtCell(cellX, cellY, this);

			// Each animation key matches a PortalType name, so PlayAnimation can pick the strip
			// with Type.ToString("g").
			Animations.Add("Blue", new AnimationStrip(content.Load<Texture2D>(@"Sprites\LevelObjects\Portal\PortalGreen"), 
				                  256, 256, "Blue")
			{
			});
			Animations.Add("Green", new AnimationStrip(content.Load<Texture2D>(@"Sprites\LevelObjects\Portal\PortalDarkRed"), 
				                  256, 256, "Green")
			{
			});
			Animations.Add("Red", new AnimationStrip(content.Load<Texture2D>(@"Sprites\LevelObjects\Portal\PortalRed"), 
				                  256, 256, "Red")
			{
			});
			PlayAnimation(Type.ToString("g"));

			// The central 32x32 square of the 64x64 frame.
			CollisionRectangle = new Rectangle(16, 16, 32, 32);
			_suctionEffect = new SuctionEffect(content.Load<Texture2D>(@"Sprites\LevelObjects\Portal\PortalParticle"), this, 32, 20);
			RednessEffect = new RednessEffect(this);

			BulletNotResponseList = new List<Bullet>();
			BulletPortaledList = new List<Bullet>();
			Enabled = true;
		}

		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);

			// Saves last frame's flag before clearing it. PlayerActive reads _prevIsOut, so this
			// step has to run before it in each frame.
			_prevIsOut = IsOut;
			IsOut = false;
			// Spins a quarter of pi radians per second, which is one full turn every 8 seconds.
			Angle += MathHelper.Pi / 4 * (float)gameTime.ElapsedGameTime.TotalSeconds;

			RednessEffect.Update();
			_suctionEffect.Update(gameTime);
		}

		public override void Draw(SpriteBatch spriteBatch, float alpha = 255)
		{
			if (!Enabled) return;
			base.Draw(spriteBatch, alpha);
			_suctionEffect.Draw(spriteBatch);
		}

		public TileParameters GetParameters()
		{
			return new TileParameters{
				PlayerPassable = true, 
				BulletPassable = true,
				Cell = TileMap.GetCellByPixel(WorldLocation)
			};
		}

		public override string SerializeState()
		{
			return String.Format(@"<portal cellX=""{0}"" cellY=""{1}"" type=""{2}""/>", 
                GetCellInMap().X, GetCellInMap().Y, 
				Type.ToString("g"));
		}

		#region IPlayerRespond (Для телепортации игрока)
		public void PlayerActive()
		{
		    // If the portal was marked out last frame, for example because the player just arrived
		    // here, it stays blocked and marks itself again for as long as the player keeps
		    // standing on it. No teleport is allowed while the super skill is active.
		    if (_prevIsOut || SuperSkillManager.Instance.IsActive)
		    {
		        IsOut = true;
                return;
		    }

		    // The use is counted as soon as the delayed transfer is scheduled, not when it
		    // completes.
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

		#region IShotRespond (Для телепортации выстрелов)
		public bool ShotInPixel(Bullet bullet, Vector2 collision)
		{
			// Only the axis of the bullet's larger saved velocity is checked. A bullet moving
			// mostly sideways is taken only within 2 pixels of the center horizontally, so a hit
			// at collision.X = center.X + 3 is ignored.
			if (Math.Abs(bullet.SavedVelocity.X) > Math.Abs(bullet.SavedVelocity.Y))
			{
				if (Math.Abs(collision.X - WorldCenter.X) > 2) 
					return false;
			}
			else
			{
				if (Math.Abs(collision.Y - WorldCenter.Y) > 2) 
					return false;
			}
			if (BulletNotResponseList.Contains(bullet)) 
				return false;

			TryTransfer(bullet);
			// Returns false on every path, whether or not a transfer happened.
			return false; 
		}
		#endregion

		
		private bool TryTransfer(GameObject gameObject)
		{
			// Refuses when this portal has already sent or received something this frame.
			if (IsOut) return false;

			if (gameObject is Player)
			{
				IsOut = true;
			    AudioManager.PlaySound("Portal");
				LevelScreen.CurrentLevel.Player.Out(true);
				// The player plays the exit animation for 0.33 s, is hidden, and only then moved.
				// TryTransfer returns true before the move happens.
				Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.33), () =>
				{
					LevelScreen.CurrentLevel.Player.Opacity = 0;
					LevelScreen.CurrentLevel.Player.Out(false);
					Transfer(gameObject);
				}, "PortalTransfer");
			}
			else Transfer(gameObject);
			return true;
		}


		public void Transfer(GameObject gameObject)
		{
			IEnumerable<Portal> portals = LevelScreen.CurrentLevel.Objects.OfType<Portal>();
			// Only the first other portal of the same type is used, because of the break. If there
			// is none, the object stays where it is.
			foreach (Portal portal in portals.Where(portal => portal != this && portal.Type == Type))
			{
				// Tiles are placed by their top-left location; other objects are placed on the
				// destination's center.
				gameObject.WorldLocation = gameObject is ITile ? portal.WorldLocation : portal.WorldCenter;
				// Stops the destination from sending the object straight back.
				portal.IsOut = true;

				//Для лазера дополнительные дейстыие, для того чтобы отрисовывалась красная вспышка и не было второй портации
					if (gameObject is Laser)
					{

						(gameObject as Laser).SkipDraw = true;
						// The laser is hidden at once and flashes red on this portal. The
						// destination flashes after 0.2 s, and the laser reappears at the
						// destination center after 0.5 s.
						portal.BulletNotResponseList.Add(gameObject as Bullet);
						RednessEffect.StartRedness(TimeSpan.FromSeconds(0.5));

						Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.2), () =>
						{
							portal.RednessEffect.StartRedness(TimeSpan.FromSeconds(0.5));
						});

						Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.5), () =>
						{
							gameObject.WorldLocation = portal.WorldCenter;
							(gameObject as Laser).SkipDraw = false;
						});
					}
					break;
			}
		}
		
		public override void EditorHandleInput(InputState input)
		{
			if (input.CurrentKeyboardStates[0].IsKeyUp(Keys.Tab) &&
			    input.LastKeyboardStates[0].IsKeyDown(Keys.Tab))
			{
				// When Tab is released, the color steps Blue, Green, Red, and the value 3 wraps
				// back to Blue.
				Type = (PortalType)((int)Type + 1);
				if ((int)Type > 2) Type = PortalType.Blue;
				PlayAnimation(Type.ToString("g"));
			}
		}
	}
}

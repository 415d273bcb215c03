/*
 * A wall switch that turns gravity for the whole level when shot. ShotInPixel sends the new angle
 * to every IGravityRespond object in the level, this switch included. It stops the bullet once,
 * then locks the player's actions and rotates the camera after 0.4 s. GravityRespond sets which
 * sprite each switch shows: "On" for the switch that lines up with the current gravity.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.GameTimer;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Map;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Objects.Weapon;
using SpaceKitty.Screens;

namespace SpaceKitty.Objects.Tile
{
	class Switch : GameObject, ITile, IShotRespond, IGravityRespond
	{
		public Switch(ContentManager content, int cellX, int cellY, float angel)
		{
			Angle = angel;
			WorldLocation = TileMap.GetCellPosition(cellX, cellY);
			FrameWidth = 64;
			FrameHeight = 64;
			TileMap.SetTileAtCell(cellX, cellY, this);

			Animations.Add("idle", new AnimationStrip(content.Load<Texture2D>(@"Sprites\LevelObjects\Switch\SwitchOff"), 
				                  256, 256, "idle"));
			Animations.Add("On", new AnimationStrip(content.Load<Texture2D>(@"Sprites\LevelObjects\Switch\SwitchOn"),
								  256, 256, "On"));
			// A switch at angle zero starts "On"; any other angle starts "idle".
			PlayAnimation(Math.Abs(Angle) > float.Epsilon ? "idle" : "On");

			CollisionRectangle = new Rectangle(0, 0, FrameWidth, FrameHeight);
			Enabled = true;
		}

		public TileParameters GetParameters()
		{
			return new TileParameters{
				PlayerPassable = false,
				BulletPassable = false,
				Cell = TileMap.GetCellByPixel(WorldLocation)
			};
		}

		#region IShotRespond (Активация)
		public bool ShotInPixel(Bullet bullet, Vector2 collision)
		{
			// If the camera needs no rotation for this angle, the shot is absorbed and gravity
			// does not change.
			if (!Camera.NeedSmoothRotate(-Angle)) return true;

			// Изменение гравитации всех умеющих это делать объектов
			foreach (IGravityRespond gravityRespond in LevelScreen.CurrentLevel.Objects.OfType<IGravityRespond>())
				gravityRespond.GravityRespond(-Angle);

			// Реакция пули на попадание
			if (bullet.IsAlreadyStoped) return true;
			// With this flag set, later hits by the same bullet skip the sound and the timer
			// below.
			bullet.IsAlreadyStoped = true;
			if (bullet.Owner is Turret) Engine.Audio.AudioManager.PlaySound("Crunch");
			else Engine.Audio.AudioManager.PlaySound("BulletStop");

			//Вращение игрока
			if (!Timer.Instance.TimerExists("ChangeGravity"))
			{
				// The player's actions stay locked until the delayed rotation runs. The named
				// timer stops a second shot from scheduling another rotation while one is pending.
				LevelScreen.CurrentLevel.Player.AvaibleAction = AvaibleAction.None;
				Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.4), 
					() =>
					{
						Camera.SmoothRotate(-Angle);
						LevelScreen.CurrentLevel.Player.AvaibleAction = AvaibleAction.StepLeft | AvaibleAction.StepRight |
							                                            AvaibleAction.Fire | AvaibleAction.FlipLeft |
							                                            AvaibleAction.FlipRight;
					},
					"ChangeGravity");
			}
			return true;
		}
		#endregion

		public override string SerializeState()
		{
			return String.Format(@"<switch cellX=""{0}"" cellY=""{1}"" rotate=""{2}"" />",
                                 GetCellInMap().X, GetCellInMap().Y, AngleInDegrees(Angle));
		}

		public void GravityRespond(float newAngel)
		{
		    // Shows "On" when this switch's angle plus the new gravity angle wraps to within pi/4
		    // of zero. For example, hitting a switch at pi/2 sends -pi/2, so its sum is 0 and it
		    // shows "On". A switch at pi gets pi/2 and shows "idle".
		    PlayAnimation(Math.Abs(MathHelper.WrapAngle(Angle + newAngel)) < MathHelper.Pi / 4 ? "On" : "idle");
		}
	}
}

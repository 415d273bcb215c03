/*
 * Runs the super-skill mode, in which the player places a portal and then jumps through it. Active
 * spawns a SkillPortal near the player and points the camera at it. It also records the use with
 * ProgressManager and swaps the touch launch button for an OK button that sets
 * LevelScreen.PauseClicked. While the mode is active, InputHandler runs each frame: it drags the
 * portal with the mouse or the last touch, marks it invalid over blocked tiles and snaps it to the
 * cell grid on release. Deactive moves the player through the portal and restores the saved launch
 * button. The single shared instance comes from the nested creator class.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Map;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.GameTimer;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.InputHelper;
using SpaceKitty.Objects.Tile;
using SpaceKitty.Screens;
using SpaceKitty.Objects.Effects;

namespace SpaceKitty.Managers
{
	public class SuperSkillManager
	{
		/// <summary>
		/// True while the looping "Superskill" sound is playing, so the sound is started once when
		/// a drag begins and stopped once when it ends, not every frame.
		/// </summary>
		private bool _isPlayEffect;
		public bool IsActive {
			get;
			set;
		}
		public SkillPortal Portal;
		/// <summary>
		/// False while the portal follows the pointer, true once it has snapped to a cell.
		/// </summary>
		public bool FixPosition;
		/// <summary>
		/// InputHandler ignores dragging until this time, which is set to 0.1 s after each new
		/// touch press.
		/// </summary>
		private DateTime _startTrackMoveTime = DateTime.Now;
		public static SuperSkillManager Instance
		{
			get
			{
				return SuperSkillManagerCreator.Instance;
			}
		}

		public void Active(ContentManager content)
		{
			// Does nothing if the mode is already on or if any enabled SkillPortal is already in
			// the level.
			if (IsActive || LevelScreen.CurrentLevel.Objects.Any(ob => ob is SkillPortal && ob.Enabled))
				return;
			IsActive = true;
			LevelScreen.CurrentLevel.Player.SuperSkillEffect.IsEnabled = true;
			LevelScreen.CurrentLevel.Player.SuperSkillEffect.CreateRandomParticles();
			// The (0,-64) offset is rotated by the negative of Camera.EndRotation, in degrees; at
			// rotation 0 the portal's cell is the one 64 pixels above the player's center.
			var pos = TileMap.GetCellByPixel(LevelScreen.CurrentLevel.Player.WorldCenter+Vector2.Transform(new Vector2(0,-64), Matrix.CreateRotationZ(-MathHelper.ToRadians(Camera.EndRotation))));
			Portal = new SkillPortal(content,(int)pos.X,(int)pos.Y);
			LevelScreen.CurrentLevel.Objects.Add(Portal);
			CameraDirector.Instance.Clear();
			CameraDirector.Instance.AddActionInEnd(new Engine.Graphics.CameraActions.FocusCameraOnPlayer(Portal));
			ProgressManager.Instance.UseSuperSkill();
			var okSuperDrive = new SimpleButton(
				content.Load<Texture2D>("Sprites/Buttons/TutorialOkButton"),
				() => {
					LevelScreen.PauseClicked = true;
				}
			) {
				Align = Alignment.Right | Alignment.Bottom,
				Margin = new Offset(0,0,29,28),
				Size = new Vector2(268,242),
				ScaleFactor = 1.2f
			};
			// Keeps the original launch button so Deactive can put it back, which means Active has
			// to run before Deactive.
			_fireButton = TouchPlayerControl.LaunchButton;
			TouchPlayerControl.LaunchButton = okSuperDrive;
		}


		private SimpleButton _fireButton;

		public void Deactive(bool force = false)
		{
			if (!IsActive)
				return;
			// Finishes only if the last InputHandler pass left the portal valid, unless forced;
			// otherwise IsActive stays true and dragging goes on.
			if (Portal.IsValid || force) {
				// With no current level there is no transfer and no button restore, but IsActive
				// is still cleared.
				if (LevelScreen.CurrentLevel != null) {
					Portal.TryTransfer(LevelScreen.CurrentLevel.Player);
					AudioManager.StopSound("Superskill");
					Timer.Instance.AddTimer(TimeSpan.FromSeconds(1),() => {
						TouchPlayerControl.LaunchButton = _fireButton;
					},"ChangeFireButton");
				}
				IsActive = false;
			}
		}
		public void InputHandler(InputState input)
		{
			// With no touches this is a default TouchLocation, which is neither Pressed nor Moved,
			// so it takes the release branch below.
			var lastTouch = input.TouchState.LastOrDefault();
			if (lastTouch.State == Microsoft.Xna.Framework.Input.Touch.TouchLocationState.Pressed) {
				_startTrackMoveTime = DateTime.Now.AddSeconds(0.1);
			}
			// Skips all checks and dragging during a pinch window, during the first 0.1 s after a
			// press, and while the OK step of the tutorial is running.
			if (!IsActive || TouchPlayerControl.OnlyPinchTime>DateTime.Now || _startTrackMoveTime>DateTime.Now || TutorialManager.Instance.CurrentScenario is Entity.TutorialScenario.OkSuperSkillTutorial)
				return;

			var position = TileMap.GetCellByPixel(Portal.WorldCenter);
			// The cell counts as blocked only if it has a layer-0 tile that is not
			// player-passable; empty cells are valid.
			if (TileMap.GetTileAtCell((int)position.X, (int)position.Y, 0) != null && !TileMap.GetTileAtCell((int)position.X, (int)position.Y, 0).GetParameters().PlayerPassable) {
				Portal.IsValid = false;

			} else {
				Portal.IsValid = true;
			}

			if (TutorialManager.Instance.CurrentScenario is Entity.TutorialScenario.MoveSuperSkillTutorial && Portal.IsValid) {
				// In the move tutorial the portal must also lie in cells x 3..5 and y 3..4, so for
				// example cell (4,5) is rejected.
				if (position.X < 3 || position.X > 5 || position.Y < 3 || position.Y > 4)
					Portal.IsValid = false;
			}
			// Once OK has been pressed, validity is still updated but the portal no longer moves.
			if (LevelScreen.PauseClicked)
				return;
			LevelScreen.CurrentLevel.Player.SuperSkillEffect.IsEnabled = true;
			if (LevelScreen.CurrentLevel.Player.IsStoped)
				return;

			// Mouse dragging is skipped when the launch button has IsInvokeTapOnClick set.
			if (input.CurrentMouseState.LeftButton == Microsoft.Xna.Framework.Input.ButtonState.Pressed && !TouchPlayerControl.LaunchButton.IsInvokeTapOnClick)
			{
				var pos = Camera.ScreenToWorld(input.CurrentMousePosition); 
				Portal.WorldLocation = pos - new Vector2(32, 32);
				FixPosition = false;
			}
			if (lastTouch.State == Microsoft.Xna.Framework.Input.Touch.TouchLocationState.Pressed || lastTouch.State == Microsoft.Xna.Framework.Input.Touch.TouchLocationState.Moved) {

				var pos = Camera.ScreenToWorld(lastTouch.Position); 
				Portal.WorldLocation = pos - new Vector2(32, 32);
				FixPosition = false;
			}
			if (lastTouch.State == Microsoft.Xna.Framework.Input.Touch.TouchLocationState.Moved || lastTouch.State == Microsoft.Xna.Framework.Input.Touch.TouchLocationState.Pressed || input.CurrentMouseState.LeftButton == Microsoft.Xna.Framework.Input.ButtonState.Pressed) {
				SuperSkillParticle.Speed = 3f;
				if (!_isPlayEffect) {
					_isPlayEffect = true;
					AudioManager.PlaySound("Superskill",true);
				}
			} else {
				if (_isPlayEffect) {
					_isPlayEffect = false;
					AudioManager.StopSound("Superskill");
				}
				// On release the particles slow back to speed 1, and the portal snaps to the cell
				// that holds its center.
				SuperSkillParticle.Speed = 1f;
				var pos = TileMap.GetCellByPixel(Portal.WorldCenter);
				Portal.WorldLocation = TileMap.GetCellPosition((int)pos.X, (int)pos.Y);
				FixPosition = true;
			}
		}

		/// <summary>
		/// Holds the single instance, which its static initializer builds.
		/// </summary>
		sealed class SuperSkillManagerCreator
		{
			private static readonly SuperSkillManager instance = new SuperSkillManager ();

			public static SuperSkillManager Instance
			{
				get
				{
					return instance;
				}
			}
		}
	}
}

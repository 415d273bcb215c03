/*
 * An in-game level editor held in static state: switching IsActive on restarts the level and
 * widens the camera zoom range, and switching it off writes the level's XML state and restarts
 * again. Each frame HandleInput picks one object to act on, then applies keyboard and mouse edits
 * to the current level's object list. The object being created wins over the one being moved, and
 * failing both it takes the last-listed object under the mouse on the active layer. Initialize
 * must run first, since it sets Screen, the factory list and DebugText.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SpaceKitty.Engine;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Map;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Engine.UI;
using SpaceKitty.Objects;
using SpaceKitty.Screens;

namespace SpaceKitty.Managers
{
	public static class EditorManager
	{
		public static bool IsActive
		{
			get { return _isActive; }
			set
			{
				_isActive = value;
				// Set on both paths, whether the editor is entered or left.
				RepeatLevel = true;
				if (value)
				{
					Screen.RestartLevel(true, false);
					Camera.StopFlotingEffect();
					Camera.MaxZoom = 5f;
					Camera.MinZoom = 0.1f;
				}
				else
				{
					// A pending object not yet added to the level is dropped when leaving.
					CreatedObject = null;
					LevelScreen.CurrentLevel.UpdateXmlState();
					Screen.RestartLevel(true, false);
				}
			}
		}

		public static bool RepeatLevel { get; set; }

		public static void Initialize(LevelScreen screen)
		{
			Screen = screen;
			_gameObjectFactories = GameObjectFactories.GetList();
			ShortcutTexture = screen.Content.Load<Texture2D>("Sprites/EditorShortcuts");
			DebugText = new UIText(screen.Content, "FpsFont", "");
		}

		public static void Draw(SpriteBatch spriteBatch)
		{
			if (!IsActive)
				return;
			// The grid starts at world (1000,1000) with 64-pixel spacing; for MapWidth 10, i runs
			// 1000 to 1704, giving 12 vertical lines around 11 columns.
			for (int i = 1000; i <= 1000 + (TileMap.MapWidth + 1) * 64; i += 64)
				LineBatch.DrawLine(spriteBatch, Color.Gray, new Vector2(i, 1000), new Vector2(i, 1000 + (TileMap.MapHeight + 1) * 64), 1f);
			for (int i = 1000; i <= 1000 + (TileMap.MapHeight + 1) * 64; i += 64)
				LineBatch.DrawLine(spriteBatch, Color.Gray, new Vector2(1000, i), new Vector2(1000 + (TileMap.MapWidth + 1) * 64, i), 1f);

		}

		public static void DrawUI(SpriteBatch spriteBatch)
		{
			if (!IsActive)
				return;
			DebugText.Draw(spriteBatch);
		}

		public static GameObject MovingObject = null;
		public static GameObject CreatedObject = null;
		public static Vector2? OldCell = null;
		public static LevelScreen Screen = null;
		private const int MaxLayer = 3;
		private static bool _isActive;
		public static Texture2D ShortcutTexture;
		private static List<IGameObjectFactory> _gameObjectFactories;

		public static void HandleInput(ContentManager content, Engine.ScreenManager.InputState input)
		{
			var mouseInLevel = Camera.ScreenToWorld(input.CurrentMousePosition);
			var mouseInCell = TileMap.GetCellByPixel(mouseInLevel);
			// The object the rest of this method acts on, chosen in priority order.
			GameObject consider = null;
			if (CreatedObject != null)
				consider = CreatedObject;
			if (MovingObject != null)
				consider = MovingObject;
			if (consider == null)
				consider = LevelScreen.CurrentLevel.Objects.LastOrDefault(obj => obj.EditorLayerIndex == _activeLayer && obj.WorldRectangle.Contains((int)mouseInLevel.X, (int)mouseInLevel.Y));

			// Key shortcuts fire on release (up now, down last frame), so one press acts once
			// however long it is held.
			if (input.CurrentKeyboardStates[0].IsKeyUp(Keys.F2) &&
			input.LastKeyboardStates[0].IsKeyDown(Keys.F2))
			{
				LevelScreen.CurrentLevel.SavePickAsync("newLevel.xml");
			}

			if (input.CurrentKeyboardStates[0].IsKeyUp(Keys.C) &&
			input.LastKeyboardStates[0].IsKeyDown(Keys.C))
			{
				LevelScreen.CurrentLevel.StartZoom = Camera.Zoom;
			}
			if (input.CurrentKeyboardStates[0].IsKeyUp(Keys.L) &&
			input.LastKeyboardStates[0].IsKeyDown(Keys.L))
			{
				// Cycles the layer 0, 1, 2, 0.
				_activeLayer++;
				_activeLayer %= MaxLayer;
			}
			if (input.CurrentKeyboardStates[0].IsKeyUp(Keys.N) &&
			input.LastKeyboardStates[0].IsKeyDown(Keys.N))
			{
				// Starts a blank 100 by 100 map with no objects.
				TileMap.Initialize(100, 100);
				LevelScreen.CurrentLevel.Objects.Clear();
			}
			// Deletes while the right button is held, and clears both pending states so nothing
			// refers to the removed object.
			if (input.CurrentMouseState.RightButton == ButtonState.Pressed && consider != null)
			{
				LevelScreen.CurrentLevel.Objects.Remove(consider);
				CreatedObject = null;
				MovingObject = null;
				consider = null;
			}
			// Grabs the chosen object; for tiles the starting cell is kept for the drop check.
			if (input.LastMouseState.LeftButton == ButtonState.Pressed && MovingObject == null)
			{
				if (consider != null)
				{
					MovingObject = consider;
					if (MovingObject is ITile)
						OldCell = mouseInCell;
				}
			}
			// On drop, any other object at the same location on the active layer is removed, so
			// the moved object replaces it.
			if (input.LastMouseState.LeftButton == ButtonState.Released && MovingObject != null)
			{
				// A tile is set to its cell position only when dropped back on its starting cell
				// or with a negative cell coordinate; otherwise the position from the last drag
				// step stays.
				if (MovingObject is ITile)
					if (mouseInCell == OldCell || mouseInCell.X < 0 || mouseInCell.Y < 0)
						MovingObject.WorldLocation = TileMap.GetCellPosition((int)mouseInCell.X, (int)mouseInCell.Y);
				var removing = LevelScreen.CurrentLevel.Objects.FirstOrDefault(obj => obj.WorldLocation == MovingObject.WorldLocation && obj != MovingObject && obj.EditorLayerIndex == _activeLayer);
				if (removing != null)
					LevelScreen.CurrentLevel.Objects.Remove(removing);
				MovingObject = null;
			}

			if (consider != null)
				consider.EditorHandleInput(input);

			// Places the pending object on a click release, but only inside the grid (non-negative
			// cell).
			if (input.LastMouseState.LeftButton == ButtonState.Pressed &&
				input.CurrentMouseState.LeftButton == ButtonState.Released && CreatedObject != null && mouseInCell.X >= 0 && mouseInCell.Y >= 0)
			{
				LevelScreen.CurrentLevel.Objects.Add(CreatedObject);
				var removing = LevelScreen.CurrentLevel.Objects.FirstOrDefault(obj => obj.WorldLocation == CreatedObject.WorldLocation && obj != CreatedObject && obj.EditorLayerIndex == _activeLayer);

				if (removing != null)
					LevelScreen.CurrentLevel.Objects.Remove(removing);
				// Only one player is kept: the old one is removed and the new one becomes the
				// level's Player.
				if (CreatedObject is Player)
				{
					LevelScreen.CurrentLevel.Objects.Remove(LevelScreen.CurrentLevel.Player);
					LevelScreen.CurrentLevel.Player = CreatedObject as Player;
				}
				CreatedObject = null;
				// Makes a fresh object from the same key, so repeated clicks stamp copies.
				TestCreateBlock(content, _lastCreateKey);
			}

			// Tiles snap to the cell under the mouse; other objects are centred on the cursor,
			// e.g. a 64 by 64 object with the mouse at (500,300) goes to (468,268).
			if (MovingObject != null || CreatedObject != null)
				if (consider is ITile && mouseInCell.X >= 0 && mouseInCell.Y >= 0)
				{
					consider.WorldLocation = TileMap.GetCellPosition((int)mouseInCell.X, (int)mouseInCell.Y);
				}
				else
				{
					consider.WorldLocation = mouseInLevel - new Vector2(consider.WorldRectangle.Width / 2f, consider.WorldRectangle.Height / 2f);
				}

			// Control with an arrow release shifts every object by one 64-pixel cell, then the map
			// is re-bound to the level.
			if (input.CurrentKeyboardStates[0].IsKeyUp(Keys.Right) &&
				input.LastKeyboardStates[0].IsKeyDown(Keys.Right) && input.CurrentKeyboardStates[0].IsKeyDown(Keys.LeftControl))
			{
				ShiftAllObjects(new Vector2(64, 0));
			}
			if (input.CurrentKeyboardStates[0].IsKeyUp(Keys.Left) &&
				input.LastKeyboardStates[0].IsKeyDown(Keys.Left) && input.CurrentKeyboardStates[0].IsKeyDown(Keys.LeftControl))
			{
				ShiftAllObjects(new Vector2(-64, 0));
			}
			if (input.CurrentKeyboardStates[0].IsKeyUp(Keys.Up) &&
				input.LastKeyboardStates[0].IsKeyDown(Keys.Up) && input.CurrentKeyboardStates[0].IsKeyDown(Keys.LeftControl))
			{
				ShiftAllObjects(new Vector2(0, -64));
			}
			if (input.CurrentKeyboardStates[0].IsKeyUp(Keys.Down) &&
				input.LastKeyboardStates[0].IsKeyDown(Keys.Down) && input.CurrentKeyboardStates[0].IsKeyDown(Keys.LeftControl))
			{
				ShiftAllObjects(new Vector2(0, 64));
			}
			// Runs each frame per held key, so panning continues while a key is down.
			foreach (Keys key in input.CurrentKeyboardStates[0].GetPressedKeys())
			{
				if (key == Keys.Left && input.CurrentKeyboardStates[0].IsKeyUp(Keys.LeftControl))
				{
					Camera.MoveInProjection(new Vector2(-2, 0));
				}
				if (key == Keys.Right && input.CurrentKeyboardStates[0].IsKeyUp(Keys.LeftControl))
				{
					Camera.MoveInProjection(new Vector2(2, 0));
				}
				if (key == Keys.Up && input.CurrentKeyboardStates[0].IsKeyUp(Keys.LeftControl))
				{
					Camera.MoveInProjection(new Vector2(0, -2));
				}
				if (key == Keys.Down && input.CurrentKeyboardStates[0].IsKeyUp(Keys.LeftControl))
				{
					Camera.MoveInProjection(new Vector2(0, 2));
				}
				if (key == Keys.A)
				{
					Camera.SmoothRotate(MathHelper.ToRadians(Camera.Rotation - 90));
				}
				if (key == Keys.S)
				{
					Camera.SmoothRotate(MathHelper.ToRadians(Camera.Rotation + 90));
				}
				// Any held key is offered to the factories while nothing is being moved.
				if (MovingObject == null)
					TestCreateBlock(content, key);
			}
		}

		private static void ShiftAllObjects(Vector2 shift)
		{
			foreach (GameObject gameObject in LevelScreen.CurrentLevel.Objects)
			{
				gameObject.WorldLocation += shift;
			}
			TileMap.BindingLevel(LevelScreen.CurrentLevel);
		}

		private static Keys _lastCreateKey;
		private static int _activeLayer = 0;

		/// <summary>
		/// Every factory is asked; the last one returning an object wins. The editor then switches
		/// to that object's layer, and if none match, CreatedObject is left unchanged.
		/// </summary>
		private static void TestCreateBlock(ContentManager content, Keys key)
		{
			foreach (var factory in _gameObjectFactories)
			{
				var created = factory.EditorObject(content, key);
				if (created != null) {
					CreatedObject = created;
					_lastCreateKey = key;
					 _activeLayer = CreatedObject.EditorLayerIndex;
				}
			}
		}

		public static UIText DebugText;
	}
}

/*
 * Runs a queue of tutorial scenarios for the current level; only the front scenario gets Update,
 * Draw and HandleInput calls. Activating rebuilds the queue by matching substrings of the level
 * path and activates the first scenario. Update removes a finished scenario and activates the next
 * one with the ContentManager stored by Activating. Other code reads CurrentScenario to check
 * which step is running; SuperSkillManager checks its type. ShowTutorialScreen separately pushes
 * the intro animation screens for the matching levels.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine;
using SpaceKitty.Engine.GameTimer;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Entity;
using SpaceKitty.Entity.TutorialAnimation;
using SpaceKitty.Entity.TutorialScenario;
using SpaceKitty.Screens.Popup;
using SpaceKitty.Screens;
using Microsoft.Xna.Framework.Content;
using SpaceKitty.Engine.UI;
namespace SpaceKitty.Managers
{
	internal class TutorialManager
	{
		/// <summary>
		/// The front of the queue is the scenario that is running now.
		/// </summary>
		private readonly Queue<ITutorialScenario> _tutorials;
		private ContentManager _content;
		public bool IsTouch;
		public bool NeedTutorialButton;
		public bool NeedShopTutorial;

		public static TutorialManager Instance
		{
			get
			{
				return TutorialManagerCreator.Instance;
			}
		}
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="TutorialManager" /> class.
		/// </summary>
		protected TutorialManager()
		{
			_tutorials = new Queue<ITutorialScenario>();
		}

		#endregion

		public static bool IsTestKeyboard;
		public string LastPath;
		/// <summary>
		/// Stores content for activating later scenarios, so it has to be called before Update can
		/// move on to the next scenario.
		/// </summary>
		public void Activating(ContentManager content, string levelPath)
		{
			NeedTutorialButton = false;
			_content = content;
			_tutorials.Clear();
			// IsTouch is set true just before the checks, so the keyboard branches below are not
			// taken from here.
			IsTouch = true;
			// Paths are matched on backslash-separated substrings; for example, a path containing
			// "\1\1.xml" gets rotate, move, angle and move steps with 0.1 s waits between them.
			if (levelPath.Contains("\\1\\1.xml") 
				|| levelPath.Contains("\\Best\\2.xml")
				|| levelPath.Contains("\\Playtest\\2.xml") 
				|| levelPath.Contains("\\Free\\2.xml")) {
				LevelScreen.FixScene = true;
				LevelScreen.FastStart = true;
				if (IsTouch) {
					_tutorials.Enqueue(new RotateTouchTutorial(2));
					_tutorials.Enqueue(new TutorialWaiter(TimeSpan.FromSeconds(0.1)));
					_tutorials.Enqueue(new MoveTapTutorial(4, 4, Vector2.Zero));
					_tutorials.Enqueue(new TutorialWaiter(TimeSpan.FromSeconds(0.1)));
					_tutorials.Enqueue(new AngleWaiter((float)Math.PI/2f));
					_tutorials.Enqueue(new TutorialWaiter(TimeSpan.FromSeconds(0.1)));
					_tutorials.Enqueue(new MoveTapTutorial(3, 7, Vector2.Zero));
				} else {
					_tutorials.Enqueue (new RotateKeyTutorial (2));
					_tutorials.Enqueue (new TutorialWaiter(TimeSpan.FromSeconds(0.1)));
					_tutorials.Enqueue (new MoveKeyPressTutorial (4, 4));
					_tutorials.Enqueue (new TutorialWaiter(TimeSpan.FromSeconds(0.1)));
					_tutorials.Enqueue (new AngleWaiter ((float)Math.PI / 2f));
					_tutorials.Enqueue (new TutorialWaiter(TimeSpan.FromSeconds(0.1)));
					_tutorials.Enqueue (new MoveKeyPressTutorial(3, 7));
				}
				// Only the first scenario is activated here; Update activates each later one when
				// the one before it finishes.
				_tutorials.Peek().Activating(content);
			}
			if (levelPath.Contains("\\1\\2.xml")) {
				_tutorials.Enqueue(new DestroyBlockTutorial(10, 6));
				_tutorials.Enqueue(new DestroyBlockTutorial(11, 6));
				_tutorials.Peek().Activating(content);
			}
			if (levelPath.Contains("\\1\\3.xml")) {
				if (IsTouch) {
					_tutorials.Enqueue(new PlaceWaiter(0));
					_tutorials.Peek().Activating(content);
				} else {
					_tutorials.Enqueue(new PositionWaiter(new Vector2(11,9)));
					_tutorials.Enqueue(new RotateKeyTutorial(1));
				}

			}
			if (levelPath.Contains("\\1\\6.xml")
				|| levelPath.Contains("\\Best\\7.xml")
				|| levelPath.Contains("\\Playtest\\7.xml") 
				|| levelPath.Contains("\\Free\\7.xml")) {
				if (IsTouch) {
					NeedTutorialButton = true;
					LevelScreen.FixScene = true;
					_tutorials.Enqueue(new PlaceWaiter(0));
					_tutorials.Peek().Activating(content);
				}
			}
			// The super-skill level pushes its animation screen, then queues click, move, OK, a 2
			// s wait, a second click and a final move step.
			if (levelPath.Contains("\\1\\7.xml")
				|| levelPath.Contains("\\Best\\8.xml")
				|| levelPath.Contains("\\Playtest\\8.xml") 
				|| levelPath.Contains("\\Free\\8.xml")
			) {
				ScreenManager.CurrentInstance.AddScreen(
					new TutorialScreen(new SuperSkillLevelAnimation(content)));
				LevelScreen.FixScene = true;
				_tutorials.Enqueue(new ClickSuperSkillTutorial(false));
				_tutorials.Enqueue(new MoveSuperSkillTutorial());
				_tutorials.Enqueue(new OkSuperSkillTutorial());
				_tutorials.Enqueue(new TutorialWaiter(TimeSpan.FromSeconds(2)));
				_tutorials.Enqueue(new ClickSuperSkillTutorial(true));
				_tutorials.Enqueue(new MoveSuperSkillFinishTutorial());
				_tutorials.Peek().Activating(content);
			}
			// Recorded on every call, whether or not any path matched.
			LastPath = levelPath;
		}

		#region Public Methods

		/// <summary>
		/// Update this instance of the TutorialManager.
		/// </summary>
		/// <param name="gameTime">Game time.</param>
		public void Update(GameTime gameTime)
		{
			if (_tutorials.Count <= 0)
				return;

			ITutorialScenario scenario = _tutorials.Peek();
			scenario.Update(gameTime);
			// The finished scenario has already had its Update this frame; the next one is
			// activated now and gets its first Update next frame.
			if (scenario.IsFinished) {
				_tutorials.Dequeue();
				if (_tutorials.Count > 0)
					_tutorials.Peek().Activating(_content);
			}
		}

		/// <summary>
		/// Draw this TutorialManager instance.
		/// </summary>
		/// <param name="spriteBatch">Sprites batch.</param>
		public void Draw(SpriteBatch spriteBatch)
		{
			// Draws only while a LevelScreen is the top screen, so tutorials stay hidden behind
			// other screens.
			if (!(ScreenManager.CurrentInstance.CurrentTopScreen is LevelScreen))
				return;
			if (_tutorials.Count <= 0)
				return;

			ITutorialScenario scenario = _tutorials.Peek();
			scenario.Draw(spriteBatch);
		}

		/// <summary>
		/// Handles the window input from the mouse and the keyboard.
		/// </summary>
		/// <param name="input">Input state.</param>
		public void HandleInput(InputState input)
		{
			if (_tutorials.Count <= 0)
				return;

			ITutorialScenario scenario = _tutorials.Peek();
			scenario.HandleInput(input);
		}

		/// <summary>
		/// Clear all tutorials in queue.
		/// </summary>
		public void Clear()
		{
			// Removes the scenarios without calling anything on them.
			_tutorials.Clear();
		}

		/// <summary>
		/// Adds the tutorial scenario to the queue.
		/// </summary>
		public void AddTutorialScenario(ITutorialScenario scenario)
		{
			// Does not call Activating; if the queue was empty, this scenario becomes the front
			// and gets updated without being activated.
			_tutorials.Enqueue(scenario);
		}

		#endregion

		public void ActivateTutorialScenario(ContentManager content, ITutorialScenario scenario)
		{
			// Activating goes to the front, which is the new scenario only when the queue was
			// empty; otherwise the current front is activated again.
			_tutorials.Enqueue(scenario);
			_tutorials.Peek().Activating(content);
		}

		public void DrawGhost(SpriteBatch spriteBatch)
		{
			var count = _tutorials.Count;
			if (count <= 0)
				return;
		}

		/// <summary>
		/// Uses the same path sets as the "6/7" and "7/8" groups in Activating.
		/// </summary>
		public void ShowTutorialScreen(ContentManager content, Level level)
		{
			string levelPath = level.Path;
			if (levelPath.Contains("\\1\\6.xml")
				|| levelPath.Contains("\\Best\\7.xml")
				|| levelPath.Contains("\\Playtest\\7.xml") 
				|| levelPath.Contains("\\Free\\7.xml")) {
				ScreenManager.CurrentInstance.AddScreen(
					new TutorialScreen(new ThirdLevelAnimation(content)));
			}
			if (levelPath.Contains("\\1\\7.xml")
				|| levelPath.Contains("\\Best\\8.xml")
				|| levelPath.Contains("\\Playtest\\8.xml") 
				|| levelPath.Contains("\\Free\\8.xml")
			) {
				ScreenManager.CurrentInstance.AddScreen(
					new TutorialScreen(new SuperSkillLevelAnimation(content)));
			}
		}

		sealed class TutorialManagerCreator
		{
			private static readonly TutorialManager instance = new TutorialManager ();

			#region Properties

			/// <summary>
			/// Gets the instance of the <see cref="TutorialManager" /> instance.
			/// </summary>
			/// <value>The instance of the <see cref="TutorialManager" />.</value>
			public static TutorialManager Instance
			{
				get
				{
					return instance;
				}
			}

			#endregion
		}

		public ITutorialScenario CurrentScenario
		{
			get
			{
				// Returns null when no tutorial is queued.
				if (_tutorials.Count <= 0)
					return null;
				return _tutorials.Peek();
			}
		}
	}
}

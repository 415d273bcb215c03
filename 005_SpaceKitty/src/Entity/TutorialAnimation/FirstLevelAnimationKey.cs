/*
 * Looping tutorial animation that walks a player sprite back and forth across a five-block floor
 * while a keyboard image shows which arrow key is held. The private event _stepUpdate holds the
 * current step. Update invokes it each frame, and each step unsubscribes itself and uses Timer to
 * subscribe the next one after a pause. The cycle starts only after video playback ends, then runs
 * right tap, right move, left tap, left move and back to right tap, with no end.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine;
using SpaceKitty.Engine.GameTimer;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;
using SpaceKitty.Managers;

namespace SpaceKitty.Entity.TutorialAnimation
{
	internal class FirstLevelAnimationKey : TutorialAnimationBase
	{
		private UIImage _noneKey;
		private UIImage _rightKey;
		private UIImage _leftKey;

		private UIPlayer _player;

		/// <summary>
		/// Null during the timer pauses between steps, which is why Update checks it before
		/// invoking.
		/// </summary>
		private event StepUpdate _stepUpdate;

		public FirstLevelAnimationKey(ContentManager content) : base()
		{
			// Blocks sit at horizontal offsets -200, -100, 0, 100 and 200, which matches the
			// player's walk range.
			for (int i = -200; i <= 200; i += 100)
			{
				UIImage block = new UIImage(content.Load<Texture2D>("Sprites/LevelObjects/Block/Block1"))
				{
					Align = Alignment.Center,
					Size = new Vector2(100, 100),
					Margin = new Offset(i, 100, 0, 0),
				};
				UiObjects.Add(block);
			}

			_player = new UIPlayer(content)
			{
				Align = Alignment.Center,
				Size = new Vector2(100, 100),
				Margin = new Offset(-200, 6, 0, 0)
			};
			UiObjects.Add(_player);

			_noneKey =
				new UIImage(content.Load<Texture2D>("Sprites\\Tutorial\\NoneKey"))
				{
					Align = Alignment.Center,
					Margin =  new Offset(0, -180, 0, 0),
					Size = new Vector2(300, 200),
					Opacity = 1
				};

			_rightKey =
				new UIImage(content.Load<Texture2D>("Sprites\\Tutorial\\RightKey"))
				{
					Align = Alignment.Center,
					Margin = new Offset(0, -180, 0, 0),
					Size = new Vector2(300, 200),
					Opacity = 0
				};

			_leftKey =
				new UIImage(content.Load<Texture2D>("Sprites\\Tutorial\\LeftKey"))
				{
					Align = Alignment.Center,
					Margin = new Offset(0, -180, 0, 0),
					Size = new Vector2(300, 200),
					Opacity = 0
				};

			// All three key images share one position and size, so opacity alone decides which one
			// is visible.
			UiObjects.Add(_noneKey);
			UiObjects.Add(_leftKey);
			UiObjects.Add(_rightKey);

			_stepUpdate += WaitEndTutorial;
		}

		private void WaitEndTutorial(GameTime gametime)
		{
			// Polled every frame until the video stops, then removed so the chain starts only
			// once.
			if (!VideoManager.IsVideoPlaying)
			{
				_stepUpdate -= WaitEndTutorial;
				Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.5), () =>
				{
					_stepUpdate += RightTapStep;
				}, "");
			}
		}

		private void RightTapStep(GameTime gameTime)
		{
			_noneKey.Opacity = 0;
			_rightKey.Opacity = 1;
			_stepUpdate -= RightTapStep;

			Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.3), () =>
			{
				_stepUpdate += RightMoveStep;
				_player.PlayAnimation("move");
				_player.Flipped = false;
			}, "");
		}

		private void RightMoveStep(GameTime gameTime)
		{
			// Moves 300 units per second. At 60 frames per second each frame adds 5, so the walk
			// from -200 to 200 takes about 1.33 seconds. Past 100 the key image returns to none,
			// just before the walk stops.
			if (_player.Margin.Left < 200)
			{
				if(_player.Margin.Left > 100)
				{
					_rightKey.Opacity = 0;
					_noneKey.Opacity = 1;
				}

				_player.Margin = new Offset(
					_player.Margin.Left + 300 * (float)gameTime.ElapsedGameTime.TotalSeconds, 6,0, 0);

				return;
			}

			_stepUpdate -= RightMoveStep;
			_player.PlayAnimation("idle");
			Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.5), () =>
			{
				_stepUpdate += LeftTapStep;
			}, "");
		}

		private void LeftTapStep(GameTime gameTime)
		{
			_noneKey.Opacity = 0;
			_leftKey.Opacity = 1;
			_stepUpdate -= LeftTapStep;

			Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.3), () =>
			{
				_player.PlayAnimation("move");
				_player.Flipped = true;
				_stepUpdate += LeftMoveStep;
			}, "");
		}

		private void LeftMoveStep(GameTime gameTime)
		{
			// Mirror of the rightward walk: it ends at -200 and hands back to RightTapStep.
			if (_player.Margin.Left > -200)
			{
				if (_player.Margin.Left < -100)
				{
					_leftKey.Opacity = 0;
					_noneKey.Opacity = 1;
				}

				_player.Margin = new Offset(
					_player.Margin.Left - 300* (float)gameTime.ElapsedGameTime.TotalSeconds,6, 0, 0);

				return;
			}

			_stepUpdate -= LeftMoveStep;
			_player.PlayAnimation("idle");
			Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.5), () =>
			{
				_stepUpdate += RightTapStep;
			}, "");
		}

		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);
			if (_stepUpdate != null)
			{
				_stepUpdate(gameTime);
			}
		}
	}
}

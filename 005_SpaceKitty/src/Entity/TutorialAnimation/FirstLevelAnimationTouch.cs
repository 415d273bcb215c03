/*
 * Looping tutorial animation in which a hand taps the screen to walk a player sprite across a
 * five-block floor. It uses the same step chain as the key version: _stepUpdate holds the current
 * handler, Update invokes it, and each step swaps itself for the next, sometimes after a Timer
 * pause. The hand sits on the right side for rightward walks and is moved to the left before
 * leftward walks. The cycle waits for video playback to end first.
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
	internal class FirstLevelAnimationTouch : TutorialAnimationBase
	{
		private UIImage _hand;
		private UIImage _handTap;

		private UIPlayer _player;

		


		private event StepUpdate _stepUpdate;

		public FirstLevelAnimationTouch(ContentManager content) : base()
		{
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
				Margin = new Offset(-200, 6, 0 , 0)
			};
			UiObjects.Add(_player);

			// _handTap starts hidden and replaces _hand at the moment of the tap.
			_handTap = new UIImage(
				content.Load<Texture2D>("Sprites\\Tutorial\\Tap1"))
			{
				Align = Alignment.Center,
				Margin =  new Offset (276, 90, 0, 0),
				Size = new Vector2(300, 300),
				Opacity = 0
			};
			_hand = new UIImage(
				content.Load<Texture2D>("Sprites\\Tutorial\\Tap2"))
			{
				Align = Alignment.Center,
				Margin = new Offset(276, 90, 0, 0),
				Size = new Vector2(320, 320),
			};
			UiObjects.Add(_hand);
			UiObjects.Add(_handTap);
			_stepUpdate += WaitEndTutorial;
		}

		private void WaitEndTutorial(GameTime gametime)
		{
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
			// The hand shrinks from 320 to 300 at 80 units per second, which takes about 0.25
			// seconds and looks like a press. After that the tap image appears and the player
			// starts moving.
			if(_hand.Size.X > 300)
			{
				float size = _hand.Size.X - 80*(float)gameTime.ElapsedGameTime.TotalSeconds;
				_hand.Size = new Vector2(size, size);

				return;
			}

			_hand.Opacity = 0;
			_handTap.Opacity = 1;
			_player.PlayAnimation("move");
			_player.Flipped = false;
			// There is no timer here, so the walk starts on the same frame the tap image shows.
			_stepUpdate -= RightTapStep;
			_stepUpdate += RightMoveStep;
		}

		private void RightMoveStep(GameTime gameTime)
		{
			if (_player.Margin.Left < 200)
			{
				if(_player.Margin.Left > 100)
				{
					// The tap image hides past 100, so neither hand image is visible until the
					// walk ends.
					_handTap.Opacity = 0;
				}

				_player.Margin = new Offset(_player.Margin.Left + 300*(float)gameTime.ElapsedGameTime.TotalSeconds, 6, 0, 0);
				return;
			}

			_stepUpdate -= RightMoveStep;
			_player.PlayAnimation("idle");
			Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.5), () =>
			{
				// The hand moves to the left-side position and is reset to 320, so the next press
				// shrink runs again.
				_hand.Margin = new Offset(-124, 90, 0, 0);
				_handTap.Margin = new Offset(-124, 90, 0, 0);
				_hand.Opacity = 1;
				_hand.Size = new Vector2(320, 320);
				_stepUpdate += LeftTapStep;
			}, "");
		}

		private void LeftTapStep(GameTime gameTime)
		{
			if(_hand.Size.X > 300)
			{
				float size = _hand.Size.X - 80 * (float)gameTime.ElapsedGameTime.TotalSeconds;
				_hand.Size = new Vector2(size, size);

				return;
			}

			_hand.Opacity = 0;
			_handTap.Opacity = 1;
			_player.PlayAnimation("move");
			_player.Flipped = true;
			_stepUpdate -= LeftTapStep;
			_stepUpdate += LeftMoveStep;
		}

		private void LeftMoveStep(GameTime gameTime)
		{
			if (_player.Margin.Left > -200)
			{
				if(_player.Margin.Left < -100)
				{
					_handTap.Opacity = 0;
				}

				_player.Margin = new Offset(_player.Margin.Left - 300 * (float)gameTime.ElapsedGameTime.TotalSeconds, 6, 0, 0);
				return;
			}

			_stepUpdate -= LeftMoveStep;
			_player.PlayAnimation("idle");
			// Restores the right-side hand position and size, which closes the loop back to
			// RightTapStep.
			Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.5), () =>
			{
				_hand.Margin = new Offset(276, 90, 0, 0);
				_handTap.Margin = new Offset(276, 90, 0, 0);
				_hand.Opacity = 1;
				_hand.Size = new Vector2(320, 320);
				_stepUpdate += RightTapStep;
			}, "");
		}

		

		/// <summary>
		/// The base update runs first so the child objects animate. The null check covers the
		/// pauses when no step is subscribed.
		/// </summary>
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

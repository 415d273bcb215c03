/*
 * Steps through a list of sprite-sheet cells over time and gives the source rectangle of the
 * current cell. Play rewinds to the first cell. Each Update adds elapsed seconds to FrameTimer,
 * and once FrameTimer reaches FrameLength, UpdateFrame moves to the next entry. At the end it
 * wraps when LoopAnimation is set, or otherwise holds the last cell and sets FinishedPlaying.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Objects;


namespace SpaceKitty.Engine.Graphics
{
	public class AnimationStrip
	{
		#region Fields

		public AnimationFinishedAction FinishedAction;

		#endregion
		#region Properties

		public FramePosition CurrentFrame { get; set; }
		public FramePosition PreviousFrame { get; private set; }
		public Texture2D Texture { get; set; }
		public List<FramePosition> FramePositions { get; set; }
		public int FrameWidth { get; set; }
		public int FrameHeight { get; set; }
		public string Name { get; set; }
		public string NextAnimation { get; set; }

		public int FrameCount
		{
			get { return FramePositions.Count; }
		}

		public bool LoopAnimation { get; set; }

		public bool FinishedPlaying { get; private set; }

		public float FrameLength { get; set; }
		public float FrameTimer { get; private set; }

		public Rectangle FrameRectangle
		{
			get
			{
				return GetFrameRectangleByPosition(CurrentFrame);
			}
		}

		public Rectangle PreviousFrameRectangle
		{
			get
			{
				return GetFrameRectangleByPosition(PreviousFrame);
			}
		}

		#endregion
		#region Construct

		public AnimationStrip(Texture2D texture, int frameWidth, int frameHeight, string name)
		{
			Name = name;
			Texture = texture;

			FrameWidth = frameWidth;
			FrameHeight = frameHeight;

			FrameLength = 0.05f;

			LoopAnimation = true;

			// A single cell at column 0, row 0 makes FrameCount 1, so Play has an entry 0 to pick;
			// a FrameLength of 0.05 seconds gives 20 frames per second.
			FramePositions = new List<FramePosition> {new FramePosition(0, 0)};
		}

		#endregion
		#region Game cycle

		public void Play()
		{
			CurrentFrame = FramePositions[0];
			FinishedPlaying = false;
		}

		public void Update(GameTime gameTime)
		{
			var elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

			FrameTimer += elapsed;

			if (FrameTimer >= FrameLength)
			{
				UpdateFrame();
			}
		}

		public Rectangle GetFrameRectangleByPosition(FramePosition position)
		{
			// With 64x32 frames, column 2 row 1 yields a 64x32 rectangle at (128, 32).
			return new Rectangle(position.Column * FrameWidth, position.Row * FrameHeight, FrameWidth, FrameHeight);
		}

		private void UpdateFrame()
		{
			PreviousFrame = CurrentFrame;
			// IndexOf returns the first match, so a position listed twice resumes after its first
			// copy, and a CurrentFrame not in the list gives -1, restarting at index 0.
			var newFrame = FramePositions.IndexOf(CurrentFrame) + 1;

			if (newFrame >= FrameCount)
			{
				if (LoopAnimation)
				{
					CurrentFrame = FramePositions[0];
				}
				else
				{
					CurrentFrame = FramePositions[FrameCount - 1];
					FinishedPlaying = true;
				}
			}
			else
			{
				CurrentFrame = FramePositions[newFrame];
			}

			// The timer is zeroed rather than reduced by FrameLength, so at most one frame
			// advances per Update and leftover time is dropped.
			FrameTimer = 0.0f;
		}

		#endregion
	}
}

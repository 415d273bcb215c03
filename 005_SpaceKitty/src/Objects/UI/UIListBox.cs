/*
 * Scrolls a strip of UI items laid out vertically or horizontally at a fixed pitch of item size
 * plus ItemOffset, and tracks which item has focus. Mouse wheel, arrow keys, mouse drag and touch
 * gestures either move the shown offset directly or move a target offset that Update eases toward
 * when IsSmoothScroll is set. Each item sits in a container, and Update recomputes every
 * container's margin from its index and the current offset each frame. InitializeContainers must
 * run after Items is filled and before Update, HandleInput or PlayAnimation look up containers by
 * FocusIndex.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;

namespace SpaceKitty.Objects.UI
{

	public class UIListBox : UIControl
	{
		/// <summary>
		/// A container's index in this list matches its item's index in Items, and every focus
		/// lookup relies on that.
		/// </summary>
		private readonly List<UIListBoxContainer> _containers = new List<UIListBoxContainer>();

		public List<UIControl> Items = new List<UIControl>();

		/// <summary>
		/// The pitch between items is size plus ItemOffset; with 169 and an offset of 0, item 3
		/// starts 507 units in.
		/// </summary>
		public int ItemHeight = 169;
		public int ItemOffset;
		public int ItemWidth = 100;
		/// <summary>
		/// Multiplies the smooth-scroll step, which Update measures in units per elapsed
		/// millisecond before interpolation.
		/// </summary>
		public float ScrollFactor = 1f;

		private int _lastTouchState;
		private bool _isDragging;
		private TimeSpan _lastDragTime;

		private int _stretchBound = 169;
		private int _threshold = 700;

		public bool IsKeyScrollEnabled;

		public bool IsVerticalDragScrollEnabled;
		/// <summary>
		/// Last vertical drag step in list units, starting at 100; Update divides by it to set the
		/// ease rate, and vertical drag mode uses it for the fling distance.
		/// </summary>
		private float _savedDelta = 100f;
		public bool IsScrollInputEnabled = true;
		public bool IsSmoothScroll;
		public Orientation Orientation = Orientation.Vertical;

		public event ChangeFocusCallback ChangeFocus;
		public event ChangingFocusCallback ChangingFocus;

		private int _focusIndex;

		/// <summary>
		/// Sets or Gets current selected Item index in List
		/// </summary>
		public int FocusIndex
		{
			get
			{
				return _focusIndex;
			}
			// Stores the index with no range check, then asks to scroll the focused item to the
			// start: pitch 169 and index 2 request 338, which the ScrollOffset setter may clamp.
			// Only ChapterButton and FakeChapterButton items get their focus flag updated, and
			// ChangeFocus fires after that with the new index.
			set
			{
				_focusIndex = value;
				int itemSize = (Orientation == Orientation.Horizontal) ? ItemWidth : ItemHeight;
				ScrollOffset = (itemSize + ItemOffset) * FocusIndex;

				for (int i = 0; i < _containers.Count; i++)
				{
					if ((_containers[i].Control) is ChapterButton)
					{
						ChapterButton control = (_containers[i].Control) as ChapterButton;
						control.IsFocused = i == _focusIndex;
					}
					if ((_containers[i].Control) is FakeChapterButton)
					{
						FakeChapterButton control = (_containers[i].Control) as FakeChapterButton;
						control.IsFocused = i == _focusIndex;
					}
				}

				if (ChangeFocus != null)
				{
					ChangeFocus(FocusIndex);
				}
			}
		}
		public bool IsInertionEnabled = true;
		private Vector2 _lastGestureDelta = new Vector2(0);

		public Offset ContentOffset = new Offset();

		/// <summary>
		/// Appends one container per item, in Items order, each placed at its pitch times index
		/// minus the current scroll plus ContentOffset. FocusIndex is assigned last so the focus
		/// flags and ChangeFocus see the finished list.
		/// </summary>
		public void InitializeContainers(int focusIndex = 0)
		{
			for (int i = 0; i < Items.Count; i++)
			{
				UIControl item = Items[i];
				Offset containerOffset = (Orientation == Orientation.Vertical) ?
					new Offset(0, (ItemHeight + ItemOffset) * i - ScrollOffset, 0, 0) :
					new Offset((ItemWidth + ItemOffset) * i - ScrollOffset, 0, 0, 0);
				containerOffset += ContentOffset;
				_containers.Add(new UIListBoxContainer(item)
								  {
									  Margin = containerOffset,
									  Parent = this
								  });
			}
			FocusIndex = focusIndex;
		}

		/// <summary>
		/// if currently focused UIControl is ChapterButton and run animation
		/// </summary>
		public void PlayAnimation()
		{
			if (_containers[FocusIndex].Control is ChapterButton)
			{
				var control = _containers[FocusIndex].Control as ChapterButton;
				if (control != null) control.NeedSqueezeAnimation = true;
			}
			if (_containers[FocusIndex].Control is FakeChapterButton)
			{
				var control = _containers[FocusIndex].Control as FakeChapterButton;
				if (control != null) control.NeedAnimation = true;
			}
		}

		#region Scroll
		private float _scrollOffset;
		private float _scrollOffsetEnd;

		/// <summary>
		/// Without smooth scroll the shown offset jumps at once; with it, only the target changes
		/// and Update moves toward it.
		/// </summary>
		public float ScrollOffset
		{
			get
			{
				return _scrollOffset;
			}

			set
			{
				// The upper limit is the total length minus the visible size plus the leading
				// ContentOffset. For example, 10 items of pitch 169 in a 600-high box with Top 0
				// give a range of 0 to 1090.
				float maxOffset = (Orientation == Orientation.Vertical)
					? MathHelper.Clamp(value, 0,
						(Items.Count * (ItemHeight + ItemOffset)) - Size.Y + ContentOffset.Top)
					: MathHelper.Clamp(value, 0,
						(Items.Count * (ItemWidth + ItemOffset)) - Size.X + ContentOffset.Left);
				if (IsSmoothScroll == false)
				{
					_scrollOffset = maxOffset;
					_scrollOffsetEnd = maxOffset;
				}
				else
				{
					_scrollOffsetEnd = maxOffset;
				}
			}
		}
		#endregion

		public override void HandleInput(InputState input)
		{
			#region MouseScrollInput
			if (IsScrollInputEnabled)
			{
				// Each wheel change or key press moves 150 units through the clamping setter.
				if (input.CurrentMouseState.ScrollWheelValue < input.LastMouseState.ScrollWheelValue)
				{
					ScrollOffset += 150;
				}
				if (input.CurrentMouseState.ScrollWheelValue > input.LastMouseState.ScrollWheelValue)
				{
					ScrollOffset -= 150;
				}
			}

			PlayerIndex playerIndex;
			if (IsKeyScrollEnabled)
			{
				if (input.IsNewKeyPress(Keys.Down, null, out playerIndex))
				{
					ScrollOffset += 150;
				}
				if (input.IsNewKeyPress(Keys.Up, null, out playerIndex))
				{
					ScrollOffset -= 150;
				}
			}

			if (IsVerticalDragScrollEnabled)
			{
				// Mouse movement is divided by the camera's resolution scale to get list units,
				// added to the shown offset, then clamped through the setter.
				float dragDelta = ((int)input.MouseDelta.Y / Camera.ResolutionScale);
				if (Math.Abs(dragDelta) > Single.Epsilon && input.CurrentMouseState.LeftButton == ButtonState.Pressed)
				{
					_scrollOffset += dragDelta;
					ScrollOffset = _scrollOffset;
				}
			}
			#endregion
			foreach (GestureSample sample in input.Gestures)
			{
				#region DraggingInput
				// During a free drag the offset follows the finger directly. The target is pinned
				// to it, so the smoothing in Update doesn't pull against the drag.
				if (sample.GestureType == GestureType.FreeDrag)
				{
					_isDragging = true;
					_lastGestureDelta = sample.Delta;
					_lastDragTime = sample.Timestamp;

					if (Orientation == Orientation.Vertical)
					{
						_scrollOffset -= sample.Delta.Y / Camera.ResolutionScale;
						_scrollOffsetEnd = _scrollOffset;
						_savedDelta = sample.Delta.Y / Camera.ResolutionScale;
					}
					else
					{
						_scrollOffset -= sample.Delta.X / Camera.ResolutionScale;
						_scrollOffsetEnd = _scrollOffset;

					}

					if (ChangingFocus != null) ChangingFocus();
				}
				if (sample.GestureType == GestureType.DragComplete && !IsVerticalDragScrollEnabled)
				{
					_isDragging = false;
					// Steps to a neighbour when the focused item's start and the scroll position
					// differ in the direction the last drag's X component points; focus then moves
					// one item against that drag. Example: pitch 100, focus 2, offset 230 after a
					// leftward drag: 200 minus 230 and the delta are both negative, so focus
					// becomes 3, clamped to the item range.
					int newFocusIndex = FocusIndex;
					int itemSize = ((Orientation == Orientation.Horizontal) ? ItemWidth : ItemHeight) + ItemOffset;
					if (Math.Sign(itemSize * newFocusIndex - _scrollOffset) == Math.Sign(_lastGestureDelta.X))
					{
						newFocusIndex = MathHelper.Clamp(newFocusIndex + Math.Sign(-_lastGestureDelta.X), 0, Items.Count - 1);
					}
					FocusIndex = newFocusIndex;
				}
				else if (sample.GestureType == GestureType.DragComplete && IsVerticalDragScrollEnabled)
				{
					// The fling target moves four times the last drag step past the current
					// offset, so a last step of 20 moves it 80 units. It is then clamped to the
					// scroll range.
					_scrollOffsetEnd = (_scrollOffset - _savedDelta * 4);
					_scrollOffsetEnd = MathHelper.Clamp(_scrollOffsetEnd, 0,
						(Items.Count * (ItemHeight + ItemOffset)) - Size.Y + ContentOffset.Top);
				}
				#endregion
				#region StrechControl
				// The resize flags are static, so they switch for every chapter button at once,
				// and the last gesture sample in the frame decides their value.
				if (Math.Abs(sample.Delta.X) > Single.Epsilon)
				{
					ChapterButton.AllowResize = false;
					FakeChapterButton.AllowResize = false;
				}
				else
				{
					ChapterButton.AllowResize = true;
					FakeChapterButton.AllowResize = true;
				}
				#endregion
			}

			// When a touch begins after a frame with no touches, the target is set to the current
			// offset, so any glide still running stops where it is.
			if (input.TouchState.Count > 0 && _lastTouchState == 0)
			{
				_scrollOffsetEnd = ScrollOffset;
			}
			_lastTouchState = input.TouchState.Count;
			foreach (var listBoxContainer in _containers)
			{
				listBoxContainer.HandleInput(input);
			}
		}

		public override void Update(GameTime gameTime)
		{
			if (IsSmoothScroll && IsVerticalDragScrollEnabled == false)
			{
				// Later code multiplies the seconds back by 1000, so steps are ScrollFactor times
				// interpolation per millisecond.
				double seconds = gameTime.ElapsedGameTime.TotalMilliseconds / 1000.0;

				float interpolation;
				// Same range limit as the ScrollOffset setter.
				float maxScrollLength = Orientation == Orientation.Vertical ? (Items.Count * (ItemHeight + ItemOffset)) - Size.Y + ContentOffset.Top : (Items.Count * (ItemWidth + ItemOffset)) - Size.X + ContentOffset.Left;
				// Dragging moves at the base rate and going past either end eases at half.
				// Otherwise the rate grows with the remaining gap: 100 units left with _savedDelta
				// 100 gives 1.5, bounded to 0.2 to 2.
				if (_isDragging)
				{
					interpolation = 1f;
				}
				else if (ScrollOffset < 0 || ScrollOffset > maxScrollLength)
				{
					interpolation = 0.5f;
				}
				else
				{
					interpolation = MathHelper.Clamp((Math.Abs(_scrollOffsetEnd - _scrollOffset) * 1.5f) / _savedDelta, 0.2f, 2f);
				}
				interpolation = IsInertionEnabled ? interpolation : 1;
				if (Math.Abs(_scrollOffsetEnd - _scrollOffset) > Single.Epsilon)
				{
					// A step is elapsed milliseconds times ScrollFactor times interpolation, so 16
					// ms at factor 1 and 1.5 moves 24 units toward the target. The step is applied
					// only while it is shorter than the remaining gap.
					if (Math.Abs(seconds * 1000 * ScrollFactor * interpolation) < Math.Abs(_scrollOffsetEnd - _scrollOffset))
					{
						_scrollOffset += (float)(Math.Sign(_scrollOffsetEnd - _scrollOffset) * seconds * 1000 * ScrollFactor * interpolation);
					}

					// Every frame the offset is within 40 units of the target, the focused chapter
					// button is flagged for its animation.
					if (Math.Abs(_scrollOffsetEnd - _scrollOffset) < 40)
					{
						if (_containers[FocusIndex].Control is ChapterButton)
						{
							var control = _containers[FocusIndex].Control as ChapterButton;
							if (control != null) control.NeedSqueezeAnimation = true;
						}
						if (_containers[FocusIndex].Control is FakeChapterButton)
						{
							var control = _containers[FocusIndex].Control as FakeChapterButton;
							if (control != null) control.NeedAnimation = true;
						}

					}
				}
				// Snaps onto the target once the remaining gap is smaller than one step, unless a
				// drag is still under way.
				if (Math.Abs(_scrollOffsetEnd - _scrollOffset) < seconds * 1000 * ScrollFactor * interpolation && _isDragging == false)
				{
					_scrollOffset = _scrollOffsetEnd;
				}
			}
			if (IsSmoothScroll && IsVerticalDragScrollEnabled)
			{
				// In vertical drag mode the offset covers a tenth of the remaining gap each frame
				// and snaps once under one unit.
				_scrollOffset = MathHelper.Lerp(_scrollOffset, _scrollOffsetEnd, 0.1f);
				if (Math.Abs(_scrollOffset - _scrollOffsetEnd) < 1f)
				{
					_scrollOffset = _scrollOffsetEnd;
				}
			}
			// Lays out the containers after scrolling so they reflect this frame's offset, then
			// updates each one.
			for (int i = 0; i < _containers.Count; i++)
			{
				Offset containerOffset = (Orientation == Orientation.Vertical) ?
					new Offset(0, (ItemHeight + ItemOffset) * i - ScrollOffset, 0, 0) :
					new Offset((ItemWidth + ItemOffset) * i - ScrollOffset, 0, 0, 0);
				containerOffset += ContentOffset;
				_containers[i].Margin = containerOffset;
				_containers[i].Update(gameTime);
			}
		}

		public override void Draw(SpriteBatch spriteBatch)
		{
			base.Draw(spriteBatch);

			// Containers draw in list order, so later items paint over earlier ones.
			foreach (var listBoxContainer in _containers)
			{
				listBoxContainer.Draw(spriteBatch);
			}
		}

		public delegate void ChangeFocusCallback(int focusIndex);

		public delegate void ChangingFocusCallback();
	}
}

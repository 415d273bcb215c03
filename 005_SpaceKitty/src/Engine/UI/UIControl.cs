/*
 * Forms the base of a UI tree in which each control places itself inside its parent's layout
 * rectangle by Align and Margin, or inside the whole viewport when it has no parent. Positions are
 * in layout units; multiplying by Camera.ResolutionScale gives screen pixels. Update assigns
 * Parent to each child just before updating it, so a child measures against its parent only after
 * its parent's first update. Draw re-measures on every call and skips the whole subtree when the
 * control lies outside the viewport. Input passes to each child in list order.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.ScreenManager;

namespace SpaceKitty.Engine.UI
    {
    public abstract class UIControl : IUIObject
        {
        public int LayerIndex;
        public Offset Margin { get; set; }
        public UIControl Parent;
        public Alignment Align = Alignment.Left | Alignment.Top;
        public List<UIControl> Childrens = new List<UIControl>();
        private Vector2 _size = Vector2.Zero;
        private Vector2 _layoutLocation;

        public Vector2 LayoutLocation { get { return _layoutLocation; } }
        /// <summary>
        /// Example: layout (100, 50) at scale 2 gives screen (200, 100).
        /// </summary>
        public Vector2 ScreenLocation { get { return LayoutLocation * Camera.ResolutionScale; } }

        public Vector2 LayoutCenter
            {
            // Each coordinate is truncated to an integer before the half size is added.
            get { return new Vector2((int)_layoutLocation.X + (int)(Size.X / 2), (int)_layoutLocation.Y + (int)(Size.Y / 2)); }
            }
        public Vector2 ScreenCenter
            {
            get { return LayoutCenter * Camera.ResolutionScale; }
            }
        public virtual Vector2 Size
            {
            get { return _size; }
            set { _size = value; }
            }
        public Rectangle LayoutRectangle
            {
            get { return new Rectangle( (int)_layoutLocation.X, (int)_layoutLocation.Y, (int)Size.X, (int)Size.Y); }
            }
        public Rectangle ScreenRectangle
            {
            get
                {
                return new Rectangle((int)(_layoutLocation.X * Camera.ResolutionScale),
                    (int)(_layoutLocation.Y * Camera.ResolutionScale),
                    (int)(Size.X * Camera.ResolutionScale),
                    (int)(Size.Y * Camera.ResolutionScale));
                }
            }

        protected UIControl () { }

        public event PositionEventHandler Clicked;
        protected void OnClicked(PositionEventArgs args) { if (Clicked != null) { Clicked(this, args); } }

        public void Measure ()
            {
            //Position を決める
            //Parentを考えて自分を中心にAlignを考えてLayoutLocationを計算する

            //親がない場合は画面を居場所とする
            Rectangle parentScreenRect = Parent == null ? new Rectangle(0, 0, (int)(Camera.ViewPortWidth / Camera.ResolutionScale), (int)(Camera.ViewPortHeight / Camera.ResolutionScale)) : Parent.LayoutRectangle;
            // The default Left|Top alignment offsets from the parent's top-left corner by
            // Margin.Left and Margin.Top.
            _layoutLocation = new Vector2(parentScreenRect.X + Margin.Left, parentScreenRect.Y + Margin.Top);

            //　上の位置決めを親から計算して右下に配置しようとする
            if (Align.HasFlag(Alignment.Right) == true) { _layoutLocation.X = ((parentScreenRect.Right - Size.X) + Margin.Left) - Margin.Right; }
            // Example: parent 0,0,800x480, size 100x50, Right|Bottom, margins right 10 and bottom
            // 10 give X = 800 - 100 - 10 = 690 and Y = 480 - 50 - 10 = 420.
            if (Align.HasFlag(Alignment.Bottom) == true) { _layoutLocation.Y = ((parentScreenRect.Bottom - Size.Y) + Margin.Top) - Margin.Bottom; }
            // This is an exact equality test applied before the single-axis flags, and those flags
            // override their own axis.
            if (Align == Alignment.Center)
                {
                _layoutLocation.X = (parentScreenRect.Center.X - Size.X / 2) + Margin.Left - Margin.Right;
                _layoutLocation.Y = (parentScreenRect.Center.Y - Size.Y / 2) + Margin.Top - Margin.Bottom;
                }
            if (Align.HasFlag(Alignment.HorizontalCenter) == true) { _layoutLocation.X = (parentScreenRect.Center.X - Size.X / 2) + Margin.Left - Margin.Right; }
            if (Align.HasFlag(Alignment.VerticalCenter) == true) { _layoutLocation.Y = (parentScreenRect.Center.Y - Size.Y / 2) + Margin.Top - Margin.Bottom; }
            }

        public virtual void Draw (SpriteBatch spriteBatch)
            {
            Measure();
            var viewRect = new Rectangle(0, 0, Camera.ViewPort.Width, Camera.ViewPort.Height);
            // An off-screen control draws none of its children.
            if (viewRect.Intersects(ScreenRectangle) == false) { return; }
            foreach (var child in Childrens)
                {
                child.Draw(spriteBatch);
                }
            }

        private bool _firstUpdate = true;
        /// <summary>
        /// Measure runs once here for the first update; after that, Draw re-measures.
        /// </summary>
        public virtual void Update (GameTime gameTime)
            {
            if (_firstUpdate == true)
                {
                Measure();
                _firstUpdate = false;
                }
            foreach (var child in Childrens)
                {
                // Until this assignment runs, a child measures against the whole screen.
                child.Parent = this;
                child.Update(gameTime);
                }
            }

        public virtual void HandleInput (InputState input)
            {
            foreach (var child in Childrens)
                {
                child.HandleInput(input);
                }
            }
        }
    }

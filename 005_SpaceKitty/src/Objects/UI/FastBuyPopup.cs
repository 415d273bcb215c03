/*
 * Shows a small centred strip telling the player they lack coins, with the needed amount, a price
 * string and a buy button that adds exactly that many coins through ProgressManager. The popup
 * listens to ProgressManager.ChangeCoinsCount, and the first change it sees disables the popup and
 * runs the caller's onOkBuy action. A mouse release outside its screen rectangle unsubscribes it
 * from coin changes and disables it 0.1 s later. Once IsEnabled is false, Update, Draw and
 * HandleInput all return early.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SpaceKitty.Engine;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Managers;
using System;

namespace SpaceKitty.Objects.UI
{
	public class FastBuyPopup : UIControl
	{
        public new event EventHandler Closed;
        /// <summary>
        /// Layout rectangle converted to screen pixels by Camera.ResolutionScale so it can be
        /// compared with raw mouse coordinates; at scale 2 and location (100, 200) it is (200, 400,
        /// 1058, 206).
        /// </summary>
        public Rectangle ScreenInputRectangle
        {
            get
            {
                return new Rectangle(
                    (int)(LayoutLocation.X * Engine.Graphics.Camera.ResolutionScale),
                    (int)(LayoutLocation.Y * Engine.Graphics.Camera.ResolutionScale),
                    (int)(Size.X * Engine.Graphics.Camera.ResolutionScale),
                    (int)(Size.Y * Engine.Graphics.Camera.ResolutionScale));
            }
        }
        /// <summary>
        /// Nothing in this class sets it back to true once it is false, and every override below
        /// checks it first.
        /// </summary>
        public bool IsEnabled = true;

        private readonly Action _buyAction;
        private readonly int _needCount;
        public FastBuyPopup(ContentManager content, int needCoins, string priceNeedCoins, Action onOkBuy)
		{
			Size = new Vector2(529, 103);
            Align= Alignment.Center;
            Margin = new Offset(20, 225, 0, 0);
		    _buyAction = onOkBuy;
		    _needCount = needCoins;

            var backing = new UIImage(content.Load<Texture2D>("Sprites/GeneralStore/EmptyHUD"));

		    backing.Size = new Vector2(529, 103);
            Childrens.Add(backing);


		    var title = new UIText(content, "DeskNumberFont", "You don't have enough money, refill?")
		    {
		        Align = Alignment.Left,
		        Foreground = Color.White,
		        Size = new Vector2(500, 100),
		        TextAlign = Alignment.Left,
                Margin = new Offset(-134, -28, 0, 0),
                Scale = new Vector2(0.32f, 0.32f)
            };
		    Childrens.Add(title);

            var coinIcon = new UIImage(content.Load<Texture2D>("Sprites/CoinsStore/Coins1"))
            {
                Align = Alignment.Center,
                Size = new Vector2(47, 47),
                Margin = new Offset(-161, 10, 0, 0),
            };
            Childrens.Add(coinIcon);

            var needCoinsText = new UIText(content, "DeskNumberFont", needCoins.ToString())
            {
                Align = Alignment.Center,
                Foreground = Color.White,
                Size = new Vector2(50, 150),
                Margin = new Offset(-97, 31, 0, 0),
                Scale = new Vector2(0.53f, 0.53f)
            };
            Childrens.Add(needCoinsText);

            var priceText = new UIText(content, "DeskNumberFont", priceNeedCoins)
            {
                Align = Alignment.Center,
                Foreground = Color.White,
                Size = new Vector2(50, 150),
                Margin = new Offset(38, 31, 0, 0),
                Scale = new Vector2(0.53f, 0.53f)
            };
            Childrens.Add(priceText);

            var texture = content.Load<Texture2D>("Sprites/CoinsStore/BuyCoinButton");

            ButtonOnClickOrTap onClickBuy;
            // Reads _needCount when tapped, so the button always buys the amount passed to the
            // constructor.
            onClickBuy = () => BuyCoins(_needCount);
		    var purchaseButton = new SimpleButton(texture, onClickBuy)
		    {
		         Align = Alignment.Center,
                Margin=new Offset(190,14,0,0),
                Size = new Vector2(84, 77),
                ScaleFactor = 1.2f
            }; 
            Childrens.Add(purchaseButton);

		    // This subscription is removed only by an outside click; after a purchase it remains,
		    // but the IsEnabled check blocks further callbacks.
		    ProgressManager.Instance.ChangeCoinsCount += InstanceOnChangeCoinsCount;
		    
		}

	    private static void BuyCoins(int count)
	    {
	        ProgressManager.Instance.AddCoins(count, false, false);
	    }

	    /// <summary>
	    /// Runs on any coin-count change ProgressManager reports, not only one caused by this
	    /// popup's button; the IsEnabled check makes _buyAction run at most once.
	    /// </summary>
	    private void InstanceOnChangeCoinsCount(object sender, EventArgs eventArgs)
	    {
	        if(!IsEnabled)return;

            IsEnabled = false;
	        _buyAction.Invoke();
	    }

	    public override void Update(GameTime gameTime)
        {
            if (!IsEnabled)
                return;
            base.Update(gameTime);
           
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            if (!IsEnabled)
                return;
            base.Draw(spriteBatch);
        }

        public override void HandleInput(InputState input)
        {
            if (!IsEnabled)
                return;
            // An outside click is a left button released this frame after being pressed in the
            // previous frame, with the cursor outside ScreenInputRectangle.
            if (!ScreenInputRectangle.Contains(input.CurrentMouseState.X, input.CurrentMouseState.Y) && input.CurrentMouseState.LeftButton == ButtonState.Released && input.LastMouseState.LeftButton == ButtonState.Pressed)
            {
                ProgressManager.Instance.ChangeCoinsCount -= InstanceOnChangeCoinsCount;
                // Unsubscribing happens at once, so no later coin change can trigger _buyAction,
                // while the popup keeps updating, drawing and taking input for another 0.1 s.
                Engine.GameTimer.Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.1), () =>
                {
                    IsEnabled = false;
                }, "");
            }
            base.HandleInput(input);
        }
	}
}

/*
 * Provides the super-skill button: on the level screen a tap activates the skill, or opens the
 * super-skill store when none are owned, and on any other screen a tap opens the store. Static
 * fields shared by all instances time a help tutorial: UpdateHelp resets them when the level path
 * changes, and Update starts the tutorial once the help time has passed or deaths exceed two. A
 * stretching effect pulses the button while IsEnabledEffect is set and the skill is inactive.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Engine;
using SpaceKitty.Engine.GameTimer;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Engine.UI.Effects;
using SpaceKitty.Entity.TutorialScenario;
using SpaceKitty.Managers;
using SpaceKitty.Screens;
using SpaceKitty.Screens.Popup;

namespace SpaceKitty.Objects.UI
{
    public class SuperSkillButton : TileButton
    {
        static public bool IsEnabledEffect;
        readonly DeltaStretchingEffect _activeEffect;
        readonly ContentManager _content;
        static public int DeathInLevel = 0;
        static public DateTime StartHelpTime = DateTime.Now;
        static string LastLevel;

        /// <summary>
        /// Only a new level path resets the state: the help time moves four minutes ahead, deaths
        /// go to zero and the effect flag clears; passing the same path again keeps them.
        /// </summary>
        static public void UpdateHelp(Level level)
        {
            if (level.Path == LastLevel) return;
            LastLevel = level.Path;
            StartHelpTime = DateTime.Now.AddMinutes(4d);
            DeathInLevel = 0;
            IsEnabledEffect = false;
        }

        public SuperSkillButton(ContentManager content, string screen)
        {
            _content = content;
            
            Texture2D buttonTexture = content.Load<Texture2D>("Sprites/Buttons/SuperSkillButton");
            Animations.Add("default", new AnimationStrip(buttonTexture, buttonTexture.Width, buttonTexture.Height, "default"));
            PlayAnimation("default");

            Enabled = true;
            ClickSoundName = "SuperskillButton";

            Align = Engine.UI.Alignment.Right | Engine.UI.Alignment.Top;
            Margin = new Engine.UI.Offset(0,5,26,0);
            Size = new Vector2(85,85);
            // These values replace the margin and size set just above, so the button ends up
            // 100x100 with a right margin of 15.
            Margin = new Engine.UI.Offset(0, 0, 15, 0);
            Size = new Vector2(100, 100);
		    InputRectangle = new Rectangle(0, 0, (int) Size.X, (int) Size.Y);
            if (screen == "LevelScreen")
            {                
                OnClickOrTap += UseClick;  
            }
            else
            {
                OnClickOrTap += BuyClick;
            }
            _activeEffect = new DeltaStretchingEffect(this, Size, false, true) { Interval = TimeSpan.FromSeconds(1) };
        }

        static void BuyClick()
        {
            TutorialManager.Instance.NeedShopTutorial = true;
            Engine.ScreenManager.ScreenManager.CurrentInstance.AddScreen(new SuperSkillStoreScreen(), null);
        }

        /// <summary>
        /// The effect is stopped on every tap, even when the tap then does nothing because the
        /// skill is already active.
        /// </summary>
        void UseClick()
        {
            _activeEffect.StopAnimation();
            if (SuperSkillManager.Instance.IsActive)
                return;
            if (ProgressManager.Instance.SuperSkillCount == 0)
            {
                BuyClick();
                return;
            }
            SuperSkillManager.Instance.Active(_content);
        }

		public override void Update(GameTime gameTime)
		{
		    // Reads LevelScreen.CurrentLevel's player, so a level must be loaded. After the
		    // tutorial starts, the next one waits two minutes or three more deaths.
		    if (StartHelpTime < DateTime.Now || DeathInLevel > 2)
		    {
                if (LevelScreen.CurrentLevel.Player.Alive && !SuperSkillManager.Instance.IsActive)
                {
                    TutorialManager.Instance.ActivateTutorialScenario(_content, 
                        new ClickSuperSkillTutorial(true));
                    StartHelpTime = DateTime.Now.AddMinutes(2);
                    DeathInLevel = 0;
                }
		    }
		    if (SuperSkillManager.Instance.IsActive)
                _activeEffect.StopAnimation();

		    if (IsEnabledEffect && !SuperSkillManager.Instance.IsActive)
		        _activeEffect.Update(gameTime);

            base.Update(gameTime);
		}
        
        public override void Draw(SpriteBatch spriteBatch)
		{
			base.Draw(spriteBatch);
		}
	}
}

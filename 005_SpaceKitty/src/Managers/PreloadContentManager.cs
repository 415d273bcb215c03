/*
 * Keeps two asset caches alive, one for level textures and one for menu textures, so the images
 * are loaded ahead of time and the same loaded manager is handed back on later calls. One shared
 * object is reached through Instance. Init must be given the service container before either
 * preload method runs, because both build their managers from it. Each preload method loads its
 * texture list once and caches the manager, and the matching unload method frees that manager's
 * assets and clears the field so the next preload starts over. Preloading level content also
 * replaces the font manager held by UIText.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SpaceKitty.Engine.UI;

namespace SpaceKitty.Managers
{
   public class PreloadContentManager
   {
      /// <summary>
      /// Returns the object stored in the nested creator class's static readonly field, which the
      /// runtime initializes once, so every caller gets the same object.
      /// </summary>
      public static PreloadContentManager Instance
      {
         get { return PreloadContentManagerCreator.Instance; }
      }
      /// <summary>
      /// Null means the level textures are not loaded; otherwise it holds the manager that owns
      /// them.
      /// </summary>
      ContentManager _levelContent;
      ContentManager _menuContent;
      /// <summary>
      /// Stays null until Init is called; both preload methods pass it to each new ContentManager
      /// they create.
      /// </summary>
      GameServiceContainer _container;

      public void Init(GameServiceContainer container)
      {
         _container = container;
      }

      public ContentManager PreloadLevelContent()
      {
         // A cached manager is returned without reloading, so repeated calls neither load textures
         // again nor replace the font manager again.
         if (_levelContent != null)
            return _levelContent;

         // Frees every font loaded through UIText's current manager and swaps in a fresh one
         // rooted at Content. This runs only when no level manager is cached, and any font object
         // obtained from the old manager must not be used afterwards.
         UIText.FontContentManager.Unload();
         UIText.FontContentManager = new ContentManager(_container, "Content");
         // The return values of Load are discarded on purpose: a ContentManager caches each asset
         // by name, so a later Load of the same name on this manager returns the texture already
         // in memory.
         _levelContent = new ContentManager(_container, "Content");
         _levelContent.Load<Texture2D>("Sprites/Achievements/Achievements");
         _levelContent.Load<Texture2D>("Sprites/Achievements/star");
         _levelContent.Load<Texture2D>("Sprites/LevelObjects/Portal/PortalParticle");
         // Asset names are built by appending SpaceKitty.ResourceSuff or BackgroundResourceSuff.
         // The resulting name must exist under Content, or Load throws and the field keeps a
         // partly filled manager.
         _levelContent.Load<Texture2D>("Sprites/Buttons/AchievementBack" + SpaceKitty.ResourceSuff);
         _levelContent.Load<Texture2D>("Sprites/Buttons/Social/Twitter");
         _levelContent.Load<Texture2D>("Backgrounds/ScoreBoardBackground" + SpaceKitty.BackgroundResourceSuff);

         _levelContent.Load<Texture2D>("Sprites/Buttons/PopupButton/ButtonEdge" + SpaceKitty.ResourceSuff);
         _levelContent.Load<Texture2D>("Sprites/Buttons/PopupButton/SelectLevel" + SpaceKitty.ResourceSuff);
         _levelContent.Load<Texture2D>("Sprites/Buttons/PopupButton/Restart" + SpaceKitty.ResourceSuff);
         _levelContent.Load<Texture2D>("Sprites/Buttons/PopupButton/Pause" + SpaceKitty.ResourceSuff);
         _levelContent.Load<Texture2D>("Sprites/Buttons/PopupButton/SoundOn" + SpaceKitty.ResourceSuff);
         _levelContent.Load<Texture2D>("Sprites/Buttons/PopupButton/SoundOff" + SpaceKitty.ResourceSuff);
         _levelContent.Load<Texture2D>("Sprites/Buttons/PopupButton/PauseShopButtonEdge");
         _levelContent.Load<Texture2D>("Sprites/Buttons/PopupButton/PauseShopButton");

         _levelContent.Load<Texture2D>("Sprites/Effects/Ray" + SpaceKitty.BackgroundResourceSuff);
         _levelContent.Load<Texture2D>("Backgrounds/ScoreBoardBackgroundGold" + SpaceKitty.BackgroundResourceSuff);
         _levelContent.Load<Texture2D>("Backgrounds/ScoreBoardBackground" + SpaceKitty.BackgroundResourceSuff);
         _levelContent.Load<Texture2D>("Sprites/CoinsStore/Coins1");
         _levelContent.Load<Texture2D>("Sprites/BuyDialog/Heart");
         _levelContent.Load<Texture2D>("Sprites/Buttons/PopupButton/Next" + SpaceKitty.ResourceSuff);
         _levelContent.Load<Texture2D>("Sprites/ScoreBoard/StarOn" + SpaceKitty.ResourceSuff);
         _levelContent.Load<Texture2D>("Sprites/ScoreBoard/StarOff" + SpaceKitty.ResourceSuff);
         _levelContent.Load<Texture2D>("Backgrounds/BlueBackground" + SpaceKitty.BackgroundResourceSuff);
         _levelContent.Load<Texture2D>("Backgrounds/ScreenEdge" + SpaceKitty.BackgroundResourceSuff);
         _levelContent.Load<Texture2D>("Sprites/Buttons/TutorialOkEdge");
         _levelContent.Load<Texture2D>("Sprites/Buttons/TutorialOkButton");
         _levelContent.Load<Texture2D>("Sprites/LevelObjects/Block/Block1");
         _levelContent.Load<Texture2D>("Sprites/Tutorial/Tap1");
         _levelContent.Load<Texture2D>("Sprites/Tutorial/Tap2");

         return _levelContent;
      }

      public void UnloadLevelContent()
      {
         // Calling this when nothing is loaded does nothing.
         if (_levelContent == null)
            return;
         // Disposes every texture this manager loaded, so textures taken from it earlier must not
         // be drawn afterwards. The font manager replaced during preload is left as it is.
         _levelContent.Unload();
         _levelContent = null;
      }

      public ContentManager PreloadMenuContent()
      {
         if (_menuContent != null)
            return _menuContent;
         // This manager is separate from the level one, so a name loaded by both, such as
         // BlueBackground, gives two separate textures, and each is freed only by its own
         // manager's unload.
         _menuContent = new ContentManager(_container, "Content");
         _menuContent.Load<Texture2D>("Backgrounds/BlueBackground" + SpaceKitty.BackgroundResourceSuff);
         _menuContent.Load<Texture2D>("Sprites/BuyDialog/CountBack");
         _menuContent.Load<Texture2D>("Backgrounds/ScreenEdge" + SpaceKitty.BackgroundResourceSuff);
         _menuContent.Load<Texture2D>("Sprites/BuyDialog/BuySelector4");
         _menuContent.Load<Texture2D>("Sprites/BuyDialog/OkEdge");
         _menuContent.Load<Texture2D>("Sprites/BuyDialog/OkButton");
         _menuContent.Load<Texture2D>("Sprites/BuyDialog/ShopButtonEdge");
         _menuContent.Load<Texture2D>("Sprites/BuyDialog/ShopButton");
         _menuContent.Load<Texture2D>("Sprites/Buttons/Buy");
         _menuContent.Load<Texture2D>("Sprites/CoinsStore/Coins1");
         _menuContent.Load<Texture2D>("Sprites/CoinsStore/Coins2");
         _menuContent.Load<Texture2D>("Sprites/CoinsStore/Coins3");
         _menuContent.Load<Texture2D>("Sprites/CoinsStore/Coins4");
         _menuContent.Load<Texture2D>("Sprites/GeneralStore/AdsButton");
         _menuContent.Load<Texture2D>("Sprites/Tutorial/ShopArrow");
         _menuContent.Load<Texture2D>("Sprites/GeneralStore/HeartButton");
         _menuContent.Load<Texture2D>("Sprites/GeneralStore/SuperSkillButton");
         _menuContent.Load<Texture2D>("Sprites/GeneralStore/CoinsButton");
         _menuContent.Load<Texture2D>("Sprites/GeneralStore/HUD");
         _menuContent.Load<Texture2D>("Sprites/BuyDialog/CountBackEmpty");
         _menuContent.Load<Texture2D>("Sprites/BuyDialog/Heart");
         _menuContent.Load<Texture2D>("Sprites/BuyDialog/Infinity");
         _menuContent.Load<Texture2D>("Sprites/BuyDialog/CountCat");
         _menuContent.Load<Texture2D>("Sprites/BuyDialog/Hearts");
         return _menuContent;
      }

      public void UnloadMenuContent()
      {
         if (_menuContent == null)
            return;
         _menuContent.Unload();
         // Clearing the field makes the next PreloadMenuContent create a new manager and load the
         // full list again.
         _menuContent = null;
      }

      /// <summary>
      /// Holds the single instance that the outer Instance property returns.
      /// </summary>
      private sealed class PreloadContentManagerCreator
      {
         private static readonly PreloadContentManager instance = new PreloadContentManager();

         public static PreloadContentManager Instance
         {
            get { return instance; }
         }
      }
   }
}

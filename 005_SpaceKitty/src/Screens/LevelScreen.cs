/*
 * Runs one playable level as a game screen. LoadContent starts an async level load whose callback,
 * StartLevel, binds the level to the tile map, the managers and the camera, builds the HUD and may
 * spend a heart. Update and HandleInput return at once while the screen is loading or paused.
 * Otherwise they drive the camera director, the level objects, the weapons, the stars and the HUD.
 * Draw renders the world through the camera matrix and the HUD through the screen matrix.
 * RestartLevel, NextLevel and PreviousLevel reload through the same StartLevel callback, while
 * EndLevel, Pause and the GoTo methods hand control to other screens; static fields expose the
 * active level and screen to other code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SpaceKitty.Analytics;
using SpaceKitty.Engine;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.Graphics.CameraActions;
using SpaceKitty.Engine.Map;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Engine.SaveState;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Managers;
using SpaceKitty.Managers.Ads;
using SpaceKitty.Objects;
using SpaceKitty.Objects.Effects;
using SpaceKitty.Objects.Effects.AchievementsParticleSystem;
using SpaceKitty.Objects.Tile;
using SpaceKitty.Objects.UI;
using SpaceKitty.Screens.Popup;
using Android.Net;
using SpaceKitty.Managers.Ads;
using SpaceKitty.Android.Ads;
using Microsoft.Xna.Framework.Input;
using SpaceKitty.InputHelper;
using SpaceKitty.Managers;
using SpaceKitty.Objects;
using SpaceKitty.Objects.Effects;
using SpaceKitty.Objects.SpaceObject;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine;
using SpaceKitty.Engine.GameTimer;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Graphics.CameraActions;
using SpaceKitty.Engine.ScreenManager;

namespace SpaceKitty.Screens
{
  /// <summary>
  /// Game screen for one level that also implements ISaveState, whose SaveState writes the current
  /// level path to the app's shared preferences.
  /// </summary>
  public class LevelScreen : GameScreen, ISaveState
  {
    /// <summary>
    /// Highest layer index that Draw renders. Layers run from 0 to this value inclusive, so objects
    /// with any other LayerIndex are not drawn.
    /// </summary>
    public const int MaxLayer = 3;
    /// <summary>
    /// Static and shared with other code. The constructor sets it, StartLevel replaces it with the
    /// parsed level, and the GoTo methods clear it to null when leaving.
    /// </summary>
    public static Level CurrentLevel = null;
    /// <summary>
    /// Set in LoadContent; ProcessCameraMin reads the level rectangle through this static rather
    /// than through the instance.
    /// </summary>
    public static LevelScreen CurrentScreen = null;
    /// <summary>
    /// Set by Pause; nothing shown here clears it.
    /// </summary>
    public static bool PauseClicked = false;
    /// <summary>
    /// Cleared at the start of each StartLevel and read again near its end to stop the camera
    /// floating effect.
    /// </summary>
    public static bool FixScene = false;
    /// <summary>
    /// When false, StartLevel queues a 1.5-second camera hold before zooming to the player.
    /// </summary>
    public static bool FastStart = false;
    /// <summary>
    /// When set, HandleInput skips touch handling for one input pass and clears the flag.
    /// </summary>
    public static bool BlockTouchInput = false;

    /// <summary>
    /// Set by BackButton and consumed in HandleInput, so the back button's pause runs inside the
    /// normal input pass.
    /// </summary>
    private bool _needPause = false;

    public Rectangle LevelRectangle;

    public Vector2 LevelCenter;

    private UIText _countText;
    private UIImage _countLight;
    private UIText _countLifeText;
    private UIImage _countLifeLight;

    /// <summary>
    /// Becomes true in HandleInput once the camera director reaches its FocusCameraOnPlayer action;
    /// StartLevel resets it.
    /// </summary>
    private bool _playerAvailable = false;

    private bool _skipStartCamera = false;

    /// <summary>
    /// White fade overlay: shown over 0.25 s on restart and hidden over 0.5 s when a level starts.
    /// </summary>
    public FadeBack FadeBackWhite;

    /// <summary>
    /// While true, Update and HandleInput return before touching the camera, the objects or the
    /// input.
    /// </summary>
    public bool IsPause = false;

    public bool IsRestart = false;

    public static UIControl AchievementListButton;

    /// <summary>
    /// The heart HUD pieces below are built only from level 7 or in any chapter above 0; otherwise
    /// they stay null.
    /// </summary>
    private HeartCountdown _countdownLife;
    private ScoreStar _star1;
    private ScoreStar _star2;
    private ScoreStar _star3;
    private ParticleController _particleController;
    /// <summary>
    /// Alien count from the previous frame; Update compares against it so each rise rebuilds a star
    /// only once.
    /// </summary>
    private int _lastAlienCount;

    public bool PlayBackgroundMusic = true;

    /// <summary>
    /// HUD elements, rebuilt by InitHud on every StartLevel. UpdateCount also appends fading text
    /// effects to this list.
    /// </summary>
    public List<IUIObject> HUD = new List<IUIObject>();
    public List<IUIObject> StarProgress = new List<IUIObject>();
    /// <summary>
    /// Private loading flag kept alongside the base IsLoading. It stops Update and HandleInput, and
    /// it makes Draw show the progress screen.
    /// </summary>
    private bool _isLoading = true;
    /// <summary>
    /// The three star margins are 40 pixels apart (285, 325, 365). Update reuses them when it
    /// rebuilds a star.
    /// </summary>
    private Offset _star1Offset = new Offset(285, 29);
    private Offset _star2Offset = new Offset(325, 29);
    private Offset _star3Offset = new Offset(365, 29);

    /// <summary>
    /// Stores the level to start and whether StartLevel should play music. The gesture set is
    /// declared here so touch input is enabled before any content loads.
    /// </summary>
    public LevelScreen(Level startLevel, bool music = true)
    {
      PlayBackgroundMusic = music;
      EnabledGestures = GestureType.DoubleTap | GestureType.DragComplete |
                         GestureType.FreeDrag | GestureType.Hold | GestureType.Pinch |
                         GestureType.PinchComplete | GestureType.Tap;
      CurrentLevel = startLevel;
      _particleController = new ParticleController();
    }

    /// <summary>
    /// Loads the preloaded level content, starts the analytics timers and begins the async level
    /// load, whose completion calls StartLevel.
    /// </summary>
    public override void LoadContent()
    {
      base.LoadContent();

      // Both loading flags are raised before the async load, so Update, HandleInput and Draw treat
      // the screen as loading until StartLevel clears them.
      _isLoading = true;
      IsLoading = true;
      Content = PreloadContentManager.Instance.PreloadLevelContent();

      _particleController.LoadContent(Content);

      AnalyticsTracker.Instance.TrackNavigation("LevelScreen");
      AnalyticsTimer.Instance.StopMenuTimer();
      AnalyticsTimer.Instance.StartGameTimer();
      AnalyticsTimer.Instance.ResetLevelTimer();
      AnalyticsTimer.Instance.StartLevelTimer();

      FadeBackWhite = new FadeBack(Content, Color.White);

      // Must be set before the load completes, because StartLevel calls ProcessCameraMin, which
      // reads CurrentScreen.
      CurrentScreen = this;
      EditorManager.Initialize(this);
      ProgressBar = Content.Load<Texture2D>("Sprites/ProgBar");
      // A fresh screen always spends a heart on its first start, subject to the level limits in
      // StartLevel.
      _useHeart = true;
      // When the terminated flag is set, the last level is loaded instead and the flag is cleared,
      // so later loads take the normal path.
      if (!SpaceKitty.IsTerminanted)
      {
        LevelManager.LoadLevelAsync(Content, CurrentLevel.Path, StartLevel);
      }
      else
      {
        LevelManager.LoadLastLevelAsync(Content, CurrentLevel.Path, StartLevel);
        SpaceKitty.IsTerminanted = false;
      }


      AdsManager.Instance.ShowBanner();
    }

    /// <summary>
    /// Detaches both ProgressManager handlers and switches the preloaded content back to the menu
    /// set before the base unload.
    /// </summary>
    public override void UnloadContent()
    {
      AdManager.Instance.HideBanner();
      ProgressManager.Instance.ChangeSuperSkillCount -= UpdateCount;
      ProgressManager.Instance.ChangeHeartCount -= UpdateHeartCount;
      PreloadContentManager.Instance.PreloadMenuContent();
      base.UnloadContent();
    }

    /// <summary>
    /// Rebuilds the HUD and star lists from scratch for the current level. Pause and restart
    /// buttons always appear, the tutorial button only when requested, the super-skill counter from
    /// level 6 or in any chapter above 0, and the heart counter from level 7 or in any chapter
    /// above 0.
    /// </summary>
    private void InitHud()
    {
      HUD = new List<IUIObject>();
      StarProgress = new List<IUIObject>();
      HUD.Add(new Engine.UI.Button.SimpleButton(Content.Load<Texture2D>("Sprites/Buttons/Pause" + SpaceKitty.ResourceSuff), Pause)
                {
                  Align = Alignment.Left | Alignment.Top,
                  Margin = new Offset(8f, 12f, 0f, 0f),
                  Size = new Vector2(84f, 84f),
                  Opacity = 0.3f,
                  ShortCut = Keys.Escape
                });

      // Restart from this button is manual and tracked, and it sets Mute on the button.
      HUD.Add(new Engine.UI.Button.SimpleButton(Content.Load<Texture2D>("Sprites/Buttons/Repeat" + SpaceKitty.ResourceSuff), () => RestartLevel(true, true))
                {
                  Align = Alignment.Left | Alignment.Top,
                  Margin = new Offset(130f, -1f, 0f, 0f),
                  Size = new Vector2(108f, 108f),
                  Opacity = 0.3f,
                  ShortCut = Keys.R,
                  Mute = true,
                });

      if (TutorialManager.Instance.NeedTutorialButton)
      {
        HUD.Add(new Engine.UI.Button.SimpleButton(Content.Load<Texture2D>("Sprites/Buttons/TutorialButton"), () => TutorialManager.Instance.ShowTutorialScreen(Content, CurrentLevel))
          {
            Align = Alignment.Right | Alignment.Top,
            Margin = new Offset(0f, -5f, 20f, 0f),
            Size = new Vector2(117f, 117f),
            Opacity = 0.3f,
            Mute = true,
          });
      }

      // Level 6 and above, or any chapter beyond 0, gets the super-skill button and its counter.
      if (LevelManager.GetLevelNumber(CurrentLevel) >= 6 || LevelManager.GetChapterNumber(CurrentLevel) > 0)
      {
        var superSkillButton = new SuperSkillButton(Content, "LevelScreen");
        HUD.Add(superSkillButton);

        // A count of int.MaxValue turns the counter text a quarter turn (PI/2); any other count
        // leaves it upright.
        _countText = new UIText(Content, "DeskNumberFont", ProgressManager.Instance.SuperSkillCountString, new Rectangle(0, 0, 100, 30), Alignment.Center)
        {
          Align = Alignment.Right | Alignment.Top,
          Foreground = Color.White,
          Margin = new Offset(0f, -16f, 69f, 0f),
          Size = new Vector2(50, 150),
          Scale = new Vector2(0.5f, 0.5f),
          Angel = ProgressManager.Instance.SuperSkillCount == int.MaxValue ? (float) (Math.PI / 2) : 0
        };

        // These values replace the margin, size and scale from the initializer above, so they are
        // the ones used for layout.
        _countText.Margin = new Offset(0f, -28, 76, 0f);
        _countText.Size = new Vector2(60, 180);
        _countText.Scale = new Vector2(0.6f, 0.6f);
        HUD.Add(_countText);

        // Removing before adding keeps exactly one subscription, since InitHud runs on every
        // StartLevel.
        ProgressManager.Instance.ChangeSuperSkillCount -= UpdateCount;
        ProgressManager.Instance.ChangeSuperSkillCount += UpdateCount;
      }

      if (LevelManager.GetLevelNumber(CurrentLevel) >= 7 || LevelManager.GetChapterNumber(CurrentLevel) > 0)
      {
        _countdownLife = new HeartCountdown(Content, "LevelScreen");

        // At int.MaxValue the heart text is also turned a quarter turn and given an extra left
        // margin of 10.
        _countLifeText = new UIText(Content, "DeskNumberFont", ProgressManager.Instance.HeartCountString, new Rectangle(0, 0, 100, 30), Alignment.Center)
        {
          Align = Alignment.Right | Alignment.Top,
          Foreground = Color.White,
          Margin = ProgressManager.Instance.HeartCount == int.MaxValue ? new Offset(10f, -16f, 176f, 0f) : new Offset(0f, -16f, 176f, 0f),
          Size = new Vector2(50, 150),
          Scale = new Vector2(0.5f, 0.5f),
          Angel = ProgressManager.Instance.HeartCount == int.MaxValue ? (float)(Math.PI / 2) : 0
        };

        // Replaces the initializer margin; UpdateHeartCount later switches back to the -16/176
        // margins when the count changes.
        _countLifeText.Margin = new Offset(0f, -28, 180, 0f);
        _countLifeText.Size = new Vector2(60, 180);
        _countLifeText.Scale = new Vector2(0.6f, 0.6f);
        HUD.Add(_countdownLife);
        HUD.Add(_countLifeText);

        // Same remove-then-add pattern as the super-skill handler, so repeated starts don't stack
        // handlers.
        ProgressManager.Instance.ChangeHeartCount -= UpdateHeartCount;
        ProgressManager.Instance.ChangeHeartCount += UpdateHeartCount;
      }

      // The third constructor argument is true when the star number is below the alien count. With
      // AlienCount 2, stars 1 and 2 get false and true respectively, and star 3 gets false.
      _star1 = new ScoreStar(Content, 1, 1 < ScoreManager.AlienCount, true)
                 {
                   StarController = _particleController,
                   Align = Alignment.Left | Alignment.Top,
                   Margin = _star1Offset,
                   Size = new Vector2(42, 42)
                 };

      _star2 = new ScoreStar(Content, 2, 2 < ScoreManager.AlienCount, true)
                 {
                   StarController = _particleController,
                   Align = Alignment.Left | Alignment.Top,
                   Margin = _star2Offset,
                   Size = new Vector2(42, 42)
                 };

      _star3 = new ScoreStar(Content, 3, 3 < ScoreManager.AlienCount, true)
                 {
                   StarController = _particleController,
                   Align = Alignment.Left | Alignment.Top,
                   Margin = _star3Offset,
                   Size = new Vector2(42, 42)
                 };

      StarProgress.Add(_star1);
      StarProgress.Add(_star2);
      StarProgress.Add(_star3);

      // Baseline for the per-frame comparison in Update, so stars already lit at start are not
      // rebuilt.
      _lastAlienCount = ScoreManager.AlienCount;

      // Fire-and-forget: the returned task is not awaited, so the level path is written in the
      // background.
      SaveState();
    }

    /// <summary>
    /// Enables the stars and any TileButton in the HUD, then the counters. It returns early when
    /// the super-skill counter was never built, so the heart counter and countdown are enabled only
    /// when both exist.
    /// </summary>
    public void ShowHUD()
    {
      foreach (var star in StarProgress.OfType<ScoreStar>())
      {
        star.Enabled = true;
      }

      foreach (var hudElement in HUD.OfType<TileButton>())
      {
        hudElement.Enabled = true;
      }

      if (_countText == null)
        return;

      _countText.IsEnabled = true;

      if (_countLifeText == null)
        return;

      if (_countLifeText == null)
        return;

      _countLifeText.IsEnabled = true;
      _countdownLife.Enabled = true;
    }

    /// <summary>
    /// Mirror of ShowHUD with the same early returns; EndLevel and Pause call it.
    /// </summary>
    public void HideHUD()
    {
      foreach (var star in StarProgress.OfType<ScoreStar>())
      {
        star.Enabled = false;
      }

      foreach (var hudElement in HUD.OfType<TileButton>())
      {
        hudElement.Enabled = false;

      }

      if (_countText == null)
        return;

      _countText.IsEnabled = false;

      if (_countLifeText == null)
        return;
      _countLifeText.IsEnabled = false;
      _countdownLife.Enabled = false;
    }

    /// <summary>
    /// Handler for ProgressManager.ChangeHeartCount. It refreshes the heart text and reapplies the
    /// int.MaxValue rotation and margin.
    /// </summary>
    private void UpdateHeartCount(object sender, EventArgs e)
    {
      _countLifeText.Text = ProgressManager.Instance.HeartCountString;
      _countLifeText.Angel = ProgressManager.Instance.HeartCount == int.MaxValue ? (float)(Math.PI / 2) : 0;
      _countLifeText.Margin = ProgressManager.Instance.HeartCount == int.MaxValue ? new Offset(10f, -16f, 176f, 0f) : new Offset(0f, -16f, 176f, 0f);
    }

    /// <summary>
    /// Handler for ChangeSuperSkillCount. When this screen is on top, it captures the old text and,
    /// after 0.01 s, adds a fading copy of it at the counter's spot. It then sets the new count
    /// text.
    /// </summary>
    private void UpdateCount(object sender, EventArgs e)
    {
      if (global::SpaceKitty.Engine.ScreenManager.ScreenManager.CurrentInstance.CurrentTopScreen is LevelScreen)
      {
        // Captured before the text is overwritten below, so the delayed effect shows the previous
        // value.
        var beforCount = _countText.Text;
        Timer.Instance.AddTimer(TimeSpan.FromSeconds(.01), delegate
                                                             {
                                                               // Converts the right/top margins to a center-aligned
                                                               // offset. With viewport 1280x720, right margin 76,
                                                               // top -28 and size 60x180, x is 640-76-30+7 = 541
                                                               // and y is -360-28+90+10 = -288.
                                                               HUD.Add(new UITextOutEffect(Content, "DeskNumberFont", beforCount)
                                                                         {
                                                                           Align = Alignment.Center,
                                                                           Foreground = Color.White,
                                                                           Margin =
                                                                             new Offset(Camera.ViewPortWidth/2 - _countText.Margin.Right - (_countText.Size.X/2) + 7,
                                                                                        -Camera.ViewPortHeight/2 + _countText.Margin.Top + (_countText.Size.Y/2) + 10, 0, 0),
                                                                           Scale = _countText.Scale,
                                                                           Angel = _countText.Angel
                                                                         });
                                                             });
      }
      // Runs whether or not the effect was queued, so the counter is current even when another
      // screen is on top.
      _countText.Text = ProgressManager.Instance.SuperSkillCountString;
      _countText.Angel = ProgressManager.Instance.SuperSkillCount == int.MaxValue ? (float)(Math.PI / 2) : 0;
    }

    /// <summary>
    /// Whether StartLevel spends a heart. LoadContent and RestartLevel set it; NextLevel clears it,
    /// so advancing doesn't cost a heart.
    /// </summary>
    private bool _useHeart = true;
    /// <summary>
    /// Async-load callback that resets the per-level state and starts play. It binds the level to
    /// the tile map and managers, sizes the camera and queues the opening camera moves, starts the
    /// music and looped object sounds, rebuilds the HUD, clears the loading flags and may spend a
    /// heart.
    /// </summary>
    public void StartLevel(Level level)
    {
      _isLoading = true;
      FixScene = false;
      FastStart = false;

      // Runs before CurrentLevel is replaced, on the incoming level's objects, so its door shows
      // unlocked when it has no uncollected keys.
      CheckDoor(level);

      CurrentLevel = level;
      TileMap.BindingLevel(level);

      WeaponManager.Initialization(Content);
      ScoreManager.StartLevel();
      SuperSkillManager.Instance.Deactive(true);
      SuperSkillButton.UpdateHelp(level);

      TutorialManager.Instance.Activating(Content, level.Path);
      SpaceObjectController.Instance.Activating(Content, level);

      TouchPlayerControl.Activating(Content);
      TouchPlayerControl.Reset();

      LevelRectangle = CurrentLevel.LevelRectangle();
      WeaponManager.LevelRectangle = LevelRectangle;
      LevelCenter = new Vector2(LevelRectangle.Center.X, LevelRectangle.Center.Y);
      // Timers from the previous run are dropped by tag. This matters most for "ScoreBoardShow",
      // so a pending score board from EndLevel cannot appear over the new level.
      Timer.Instance.RemoveTimer("ChangeGravity");
      Timer.Instance.RemoveTimer("EnterInDoor");
      Timer.Instance.RemoveTimer("PortalTransfer");
      Timer.Instance.RemoveTimer("ScoreBoardShow");

      var chapter = LevelManager.GetChapterNumber(level);
      // Only chapters 1 to 3 remap sheathing types. Each type keeps its position within a group of
      // three and moves to the chapter's group: type 5 in chapter 2 gives (4 % 3) + 6 + 1 = 8.
      if (chapter > 0 && chapter < 4)
      {
        foreach (var sheat in level.Objects.OfType<Sheathing>())
        {
          sheat.ChangeType(((sheat.Type - 1) % 3) + chapter * 3 + 1);
        }
      }

      if (!EditorManager.IsActive)
      {
        Camera.StartFloatingEffect(new Vector2(37f, 25f), 3f);
      }

      Camera.Reset();

      CameraDirector.Instance.Clear();

      // The world is 1000 pixels plus 64 per map unit with 10 extra units. A 20x15 map gives 1000
      // + 30*64 = 2920 by 1000 + 25*64 = 2600, and the camera starts at the 1000,1000 offset
      // before centering on the level.
      Camera.WorldRectangle = new Rectangle(0, 0, 1000 + (TileMap.MapWidth + 10) * 64, 1000 + (TileMap.MapHeight + 10) * 64);
      Camera.Position = new Vector2(1000f, 1000f);

      Camera.CenterInPosition(LevelCenter);
      // The minimum zoom is the smaller of the fit-to-level zoom and the level's StartZoom, so the
      // opening zoom is never blocked by the limit.
      Camera.MinZoom = Math.Min(ProcessCameraMin(), level.StartZoom);
      Camera.MaxZoom = 1.4f;
      // Zoom is set while the cap is 1.4, so the level opens at 1.4; the cap is raised to 2
      // afterwards for play.
      Camera.Zoom = Camera.MaxZoom;
      Camera.MaxZoom = 2f;
      _skipStartCamera = false;
      // Skipped in the editor or when there is no player. Otherwise the camera optionally holds,
      // then zooms to 1.15 times StartZoom over 0.2 s, then follows the player.
      if (CurrentLevel.Player != null && !EditorManager.IsActive)
      {
        if (!FastStart)
          CameraDirector.Instance.AddActionInEnd(new HoldCamera(TimeSpan.FromSeconds(1.5)));
        CameraDirector.Instance.AddActionInEnd(new ZoomAndFocusCameraOnPlayer(CurrentLevel.Player, level.StartZoom * 1.15f,
                                               TimeSpan.FromSeconds(0.2)));
        CameraDirector.Instance.AddActionInEnd(new FocusCameraOnPlayer(CurrentLevel.Player));

        // The player is limited to stepping, firing and flipping left or right.
        CurrentLevel.Player.AvaibleAction = AvaibleAction.StepLeft | AvaibleAction.StepRight | AvaibleAction.Fire |
                                            AvaibleAction.FlipLeft | AvaibleAction.FlipRight;
      }
      _playerAvailable = false;
      IsPause = false;
      ProgressManager.Instance.TestAchievements();
      if (PlayBackgroundMusic)
      {
        AudioManager.PlayMusic("MainTheme");
      }
      // Looped background sounds for objects need both music playback for this screen and sound
      // effects on.
      if (PlayBackgroundMusic && SettingsManager.Instance.EffectOn)
      {
        foreach (var obj in level.Objects.OfType<INeedBackgroundSound>())
        {
          AudioManager.PlaySound(obj.SoundTag, true);
        }
      }

      // The HUD is built after the level is bound, because the star states and counter texts read
      // the fresh ScoreManager and ProgressManager values.
      InitHud();

      ShowHUD();
      // Clearing the flags here lets Update, HandleInput and Draw start running the level on the
      // next frame.
      _isLoading = false;
      IsLoading = false;

      if (FixScene)
      {
        Camera.StopFlotingEffect();
      }
      FadeBackWhite.Hide(TimeSpan.FromSeconds(.5));
      // A heart is spent only from level 8 or in any chapter above 0. Reaching zero is reported to
      // analytics with the level and chapter numbers.
      if (_useHeart)
      {
        if (LevelManager.GetLevelNumber(CurrentLevel) >= 8 || LevelManager.GetChapterNumber(CurrentLevel) > 0)
        {
          ProgressManager.Instance.UseHeart();
          if (ProgressManager.Instance.HeartCount == 0)
          {
            AnalyticsTracker.Instance.TrackEndHeart(Convert.ToInt32(CurrentLevel.Number),
                                                    Convert.ToInt32(CurrentLevel.Chapter));
          }
        }
      }
    }

    /// <summary>
    /// Fades to white, cancels pending restart and score-board timers and reloads the level. In
    /// editor repeat mode it rebuilds the level at once from its XML state; otherwise it reloads
    /// from the level path after 0.25 s under the "Restart" tag.
    /// </summary>
    public void RestartLevel(bool manual, bool needTrack = false)
    {
      // Detached here and attached again by InitHud when the restarted level starts.
      ProgressManager.Instance.ChangeSuperSkillCount -= UpdateCount;
      SuperSkillManager.Instance.Deactive(true);
      FadeBackWhite.Show(TimeSpan.FromSeconds(.25));
      Timer.Instance.RemoveTimer("RestartAfterDeath");
      Timer.Instance.RemoveTimer("Restart");
      Timer.Instance.RemoveTimer("ScoreBoardShow");
      // With no hearts left on a heart-using level, the popup is added on top; the code below
      // still goes on with the restart.
      if (LevelManager.GetLevelNumber(CurrentLevel) >= 8 || LevelManager.GetChapterNumber(CurrentLevel) > 0)
      {
        if (ProgressManager.Instance.HeartCount == 0)
        {
          global::SpaceKitty.Engine.ScreenManager.ScreenManager.CurrentInstance.AddScreen(new HeartEndedPopup());
        }
      }
      // With no current level or path there is nothing to reload, so the fade and the popup stay
      // as they are.
      if (CurrentLevel == null || CurrentLevel.Path == null)
        return;

      if (needTrack)
      {
        AnalyticsTracker.Instance.TrackLevelRestart(CurrentLevel, manual);
      }
      _useHeart = true;
      // In editor repeat mode, the level is rebuilt from its XML state and started at once, with
      // no fade delay. A level still loading has no XML state yet: its load starts it.
      if (EditorManager.RepeatLevel)
      {
        if (CurrentLevel.XmlState == null)
          return;
        var level = LevelManager.Parse(Content, CurrentLevel.XmlState);
        level.Path = CurrentLevel.Path;
        StartLevel(level);
        return;
      }

      // The reload waits for the 0.25 s fade to show. Tagging the timer "Restart" lets a new
      // restart cancel one still pending.
      Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.25), delegate
                                                           {
                                                             _isLoading = true;
                                                             IsLoading = true;
                                                             LevelManager.LoadLevelAsync(Content, CurrentLevel.Path,
                                                                                         StartLevel);

                                                             Timer.Instance.RemoveTimer("ScoreBoardShow");
                                                           }, "Restart");
    }

    /// <summary>
    /// Clears the tutorial, hides the HUD and moves the analytics timers from level to menu. It
    /// schedules the score board after 0.6 s and a full-screen ad after 1 s.
    /// </summary>
    public void EndLevel()
    {
      TutorialManager.Instance.Clear();
      HideHUD();
      AnalyticsTimer.Instance.StopLevelTimer();
      AnalyticsTimer.Instance.CompletedLevels += 1;
      AnalyticsTimer.Instance.ResetLevelTimer();
      AnalyticsTimer.Instance.StopGameTimer();
      AnalyticsTimer.Instance.StartMenuTimer();
      // Tagged "ScoreBoardShow" so StartLevel and RestartLevel can cancel it if the level restarts
      // within 0.6 s.
      Timer.Instance.AddTimer(TimeSpan.FromSeconds(.6), delegate
      {
        ScreenManager.AddScreen(new ScoreBoardScreen());

      }, "ScoreBoardShow");
      Timer.Instance.AddTimer(TimeSpan.FromSeconds(1), delegate { AdsManager.Instance.ShowFullScreenAd(); });
    }

    /// <summary>
    /// Stops the current level's looped sounds, resets the analytics timers and loads the previous
    /// level through StartLevel. It leaves _useHeart as it is.
    /// </summary>
    public void PreviousLevel()
    {
      _isLoading = true;
      IsLoading = true;
      var level = LevelManager.GetPreviousLevel(CurrentLevel);
      foreach (var obj in CurrentLevel.Objects.OfType<INeedBackgroundSound>())
      {
        AudioManager.StopSound(obj.SoundTag);
      }

      AnalyticsTimer.Instance.StopMenuTimer();
      AnalyticsTimer.Instance.StartGameTimer();
      AnalyticsTimer.Instance.ResetLevelTimer();
      AnalyticsTimer.Instance.StartLevelTimer();
      LevelManager.LoadLevelAsync(Content, level.Path, StartLevel);
    }

    /// <summary>
    /// Hands off to chapter selection after the last level in the game, to level selection after
    /// the last level in a chapter, and otherwise loads the next level without spending a heart.
    /// </summary>
    public void NextLevel()
    {
      if (LevelManager.IsLastLevelInGame(CurrentLevel))
      {
        GoToSelectChapter();
        return;
      }

      if (LevelManager.IsLastLevelInChapter(CurrentLevel))
      {
        GoToSelectLevel();
        return;
      }

      _isLoading = true;
      IsLoading = true;
      var level = LevelManager.GetNextLevel(CurrentLevel);
      // Looped sounds belong to the old level's objects and must be stopped before CurrentLevel is
      // replaced in StartLevel.
      foreach (var obj in CurrentLevel.Objects.OfType<INeedBackgroundSound>())
      {
        AudioManager.StopSound(obj.SoundTag);
      }

      AnalyticsTimer.Instance.StopMenuTimer();
      AnalyticsTimer.Instance.StartGameTimer();
      AnalyticsTimer.Instance.ResetLevelTimer();
      AnalyticsTimer.Instance.StartLevelTimer();
      _useHeart = false;
      LevelManager.LoadLevelAsync(Content, level.Path, StartLevel);
    }

    /// <summary>
    /// Returns at once when a PauseScreen is already on top, so repeated presses don't stack pause
    /// screens. Otherwise it pauses sounds, mutes the music, switches the analytics timers to menu
    /// time, adds the pause screen and hides the HUD.
    /// </summary>
    public void Pause()
    {
      if (ScreenManager.CurrentTopScreen is PauseScreen)
        return;
      IsPause = true;
      PauseClicked = true;
      AudioManager.PauseResumeSounds(true);
      
      if (SettingsManager.Instance.MusicOn)
      {
        MusicManager.Instance.FastMusicMute();
      }
      AnalyticsTimer.Instance.StopLevelTimer();
      AnalyticsTimer.Instance.StopGameTimer();
      AnalyticsTimer.Instance.StartMenuTimer();
      ScreenManager.AddScreen(new PauseScreen());
      HideHUD();
    }

    /// <summary>
    /// Reverses Pause: resumes sounds and music, restarts the game and level timers and shows the
    /// HUD.
    /// </summary>
    public void UnPause(bool changeSound = false)
    {
      IsPause = false;
      AudioManager.PauseResumeSounds(false);
      if (SettingsManager.Instance.MusicOn)
      {
        MusicManager.Instance.FastMusicUnMute();
      }
      AnalyticsTimer.Instance.StopMenuTimer();
      AnalyticsTimer.Instance.StartGameTimer();
      AnalyticsTimer.Instance.StartLevelTimer();
      ShowHUD();

    }

    /// <summary>
    /// Only the first door is checked. It is unlocked when every key in the level is already
    /// collected, including a level with no keys at all.
    /// </summary>
    private static void CheckDoor(Level level)
    {
      var door = level.Objects.OfType<Door>().FirstOrDefault();
      var keys = level.Objects.OfType<Key>().Where(k => !k.IsGet).ToList();
      if (door != null)
      {
        if (keys.Count == 0)
        {
          door.PlayAnimation("Unlocked");
          door.UpdateFadingEffect();
        }
      }
    }

    /// <summary>
    /// Leaves the level for level selection. It deactivates the super skill, stops all sounds,
    /// moves the analytics timers to menu time and clears CurrentLevel before adding the selection
    /// screen.
    /// </summary>
    public void GoToSelectLevel()
    {
      SuperSkillManager.Instance.Deactive(true);
      ExitScreen();

      TutorialManager.Instance.Clear();
      IsPause = false;
      if (CurrentLevel != null)
      {
        AudioManager.StopSounds();
        foreach (var obj in CurrentLevel.Objects.OfType<INeedBackgroundSound>())
        {
          AudioManager.StopSound(obj.SoundTag);
        }
      }
      AnalyticsTimer.Instance.StopLevelTimer();
      AnalyticsTimer.Instance.StopGameTimer();
      AnalyticsTimer.Instance.StartMenuTimer();
      CurrentLevel = null;

      ScreenManager.AddScreen(SelectLevelScreen.CurrentInstance);
    }

    /// <summary>
    /// Leaves the level for chapter selection. After the last level of the game it marks the game
    /// completed and plays the final video, and the chapter screen appears when the video ends.
    /// </summary>
    public void GoToSelectChapter(bool showBuyFull = false)
    {
      ExitScreen();

      TutorialManager.Instance.Clear();
      IsPause = false;
      if (CurrentLevel != null)
      {
        foreach (var obj in CurrentLevel.Objects.OfType<INeedBackgroundSound>())
        {
          AudioManager.StopSound(obj.SoundTag);
        }
      }
      AnalyticsTimer.Instance.StopLevelTimer();
      AnalyticsTimer.Instance.StopGameTimer();
      AnalyticsTimer.Instance.StartMenuTimer();

      // Captured before CurrentLevel is cleared, because the last-level check below needs it.
      var lastLevel = CurrentLevel;
      CurrentLevel = null;
      if (LevelManager.IsLastLevelInGame(lastLevel))
      {
        SettingsManager.GameCompleted = true;
        ScreenManager.VideoManager = new VideoManager();
        ScreenManager.VideoManager.OnEnded += delegate
                                                {
                                                  ScreenManager.AddScreen(SelectChapterScreen.CurrentInstance);
                                                  // One second after the chapter screen appears, it
                                                  // advances to the next chapter.
                                                  Timer.Instance.AddTimer(TimeSpan.FromSeconds(1.0), delegate { SelectChapterScreen.CurrentInstance.NextChapterOnClick(); });
                                                };
        ScreenManager.VideoManager.PlayStartVideo("FinalVideo");

      }
      else
      {
        ScreenManager.AddScreen(SelectChapterScreen.CurrentInstance);
        // The automatic advance is skipped only when showBuyFull is set and the current chapter is
        // 1.
        if (!showBuyFull || SelectChapterScreen.CurrentChapter != 1) Timer.Instance.AddTimer(TimeSpan.FromSeconds(1.0), delegate { SelectChapterScreen.CurrentInstance.NextChapterOnClick(); });
      }
    }

    /// <summary>
    /// Builds a localized end-of-game alert. When collected aliens equal three per level the full
    /// message is used; otherwise the number still missing is shown, for example 30 levels and 84
    /// collected gives 6.
    /// </summary>
    private void ShowEndGameDialog()
    {
      string title;
      string message;

      if (ProgressManager.Instance.CollectedAliens == ProgressManager.Instance.CountAllLevel*3)
      {
        title = LocalizationManager.Instance["EndGameTitle"];
        message = LocalizationManager.Instance["EndGameMessageFull"];
      }
      else
      {
        title = LocalizationManager.Instance["EndGameTitle"];
        message = string.Format("{0} {1} {2}", LocalizationManager.Instance["EndGameMessage1"],
              ProgressManager.Instance.CountAllLevel*3 - ProgressManager.Instance.CollectedAliens,
              LocalizationManager.Instance["EndGameMessage2"]);
      }

      // The negative button opens the store review; the positive button only closes the dialog.
      var alert = new AlertDialog.Builder(Game.Activity);
      alert.SetTitle(title);
      alert.SetMessage(message);
      alert.SetNegativeButton(LocalizationManager.Instance["RateButtonText"], delegate
                                                                               {
                                                                                 StartReview();
                                                                               });
      alert.SetPositiveButton("Ok", delegate
                                      {
                                      });
      alert.SetCancelable(true);
      Dialog dialog = alert.Create();
      dialog.Show();
    }

    /// <summary>
    /// Opens the store page for this app's package. ActivityNotFoundException is caught, so a
    /// device without a store app does nothing.
    /// </summary>
    private static void StartReview()
    {
      try
      {
        Game.Activity.StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse("market://details?id=" + Game.Activity.PackageName)));
      }
      catch (ActivityNotFoundException)
      {
      }
    }

    public void PlayBackground()
    {
      AudioManager.PlayMusic("MainTheme");
    }

    /// <summary>
    /// Zoom at which the larger side of the level fits the viewport, capped at 0.98. A 2000-pixel
    /// level in a 1280x720 viewport at scale 1 gives 0.64 and 0.36, so the result is 0.36.
    /// </summary>
    public float ProcessCameraMin()
    {
      var stdLevelSize = Math.Max(CurrentScreen.LevelRectangle.Width, CurrentScreen.LevelRectangle.Height);

      var valueForWidth = Camera.ViewPortWidth/(stdLevelSize*Camera.ResolutionScale);
      var valueForHeight = Camera.ViewPortHeight/(stdLevelSize*Camera.ResolutionScale);

      return Math.Min(Math.Min(valueForWidth, valueForHeight), 0.98f);
    }

    /// <summary>
    /// The fade always updates. While the screen is paused or loading, nothing else does; this is
    /// how Pause freezes gameplay.
    /// </summary>
    public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
    {
      base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
      FadeBackWhite.Update(gameTime);

      if (IsPause || _isLoading)
        return;

      CameraDirector.Instance.Update(gameTime);
      Camera.Update(gameTime);
      TutorialManager.Instance.Update(gameTime);
      TouchPlayerControl.Update(gameTime);
      SpaceObjectController.Instance.Update(gameTime);

      // The controllers above still update when CurrentLevel is null; only the object, weapon and
      // HUD updates need a level.
      if (CurrentLevel == null) return;

      foreach (var obj in CurrentLevel.Objects)
      {
        obj.Update(gameTime);
      }
      WeaponManager.Update(gameTime);

      foreach (var uiStar in StarProgress)
        uiStar.Update(gameTime);

      foreach (var uiElement in HUD)
        uiElement.Update(gameTime);

      if (_countLifeText != null)
      {
        // Refreshed every frame, so the heart text follows changes that raise no ChangeHeartCount
        // event.
        _countLifeText.Text = ProgressManager.Instance.HeartCountString;
      }

      // When the alien count rises, the star for the new count is removed and rebuilt with the
      // same margin, and _lastAlienCount stops the rebuild from repeating. Counts other than 1, 2
      // or 3 change no star.
      if (ScoreManager.AlienCount > _lastAlienCount)
      {
        switch (ScoreManager.AlienCount)
        {
          case 1:
            {
              StarProgress.Remove(_star1);
              _star1 = new ScoreStar(Content, 0, 0 < ScoreManager.AlienCount, true)
                              {
                                StarController = _particleController,
                                Align = Alignment.Left | Alignment.Top,
                                Margin = _star1Offset,
                                Size = new Vector2(42, 42)
                              };
              StarProgress.Add(_star1);
              break;
            }
          case 2:
            {
              StarProgress.Remove(_star2);
              _star2 = new ScoreStar(Content, 1, 1 < ScoreManager.AlienCount, true)
              {
                StarController = _particleController,
                Align = Alignment.Left | Alignment.Top,
                Margin = _star2Offset,
                Size = new Vector2(42, 42)
              };
              StarProgress.Add(_star2);
              break;
            }
          case 3:
            {
              StarProgress.Remove(_star3);
              _star3 = new ScoreStar(Content, 2, 2 < ScoreManager.AlienCount, true)
              {
                StarController = _particleController,
                Align = Alignment.Left | Alignment.Top,
                Margin = _star3Offset,
                Size = new Vector2(42, 42)
              };
              StarProgress.Add(_star3);
              break;
            }
        }
        _lastAlienCount = ScoreManager.AlienCount;
      }
    }

    /// <summary>
    /// While loading, only the base screen, the progress bar and the fade are drawn. Otherwise the
    /// world is drawn in one batch with the camera transform, then the editor and HUD in a second
    /// batch with the screen matrix, and the fade last.
    /// </summary>
    public override void Draw(GameTime gameTime)
    {
      if (_isLoading)
      {
        base.Draw(gameTime);
        DrawProgressScreen(gameTime);
        FadeBackWhite.Draw(ScreenManager.SpriteBatch);
        return;
      }
      if (CurrentLevel != null)
      {
        SpaceObjectController.Instance.Draw(ScreenManager.SpriteBatch);

        ScreenManager.SpriteBatch.Begin(SpriteSortMode.FrontToBack, SpaceKitty.BlendState, SpaceKitty.SamplerState,
                                        null, null, null, Camera.TransformMatrix());

        // Objects are drawn layer by layer, and the editor's object in progress is drawn within
        // its own layer.
        for (int layer = 0; layer <= MaxLayer; layer++)
        {
          foreach (var gameObject in CurrentLevel.Objects.Where(o => o.LayerIndex == layer))
          {
            gameObject.Draw(ScreenManager.SpriteBatch);
          }

          if (EditorManager.CreatedObject != null && EditorManager.CreatedObject.LayerIndex == layer)
          {
            EditorManager.CreatedObject.Draw(ScreenManager.SpriteBatch);
          }
        }
        WeaponManager.Draw(ScreenManager.SpriteBatch);
        EditorManager.Draw(ScreenManager.SpriteBatch);
        ScreenManager.SpriteBatch.End();
        ScreenManager.SpriteBatch.Begin(SpriteSortMode.FrontToBack, SpaceKitty.BlendState, SpaceKitty.SamplerState,
                                        null, null, null, Camera.ScreenMatrix());

        if (EditorManager.IsActive)
        {
          ScreenManager.SpriteBatch.Draw(EditorManager.ShortcutTexture,
                                     new Vector2(0, Camera.ViewPortHeight - EditorManager.ShortcutTexture.Height),
                                     Color.White);      
        }
        EditorManager.DrawUI(ScreenManager.SpriteBatch);

        foreach (var uiStar in StarProgress)
          uiStar.Draw(ScreenManager.SpriteBatch);

        // On level "1" the tutorial is drawn before the touch controls; on all other levels the
        // order is reversed.
        if (CurrentLevel.Number == "1")
        {
          TutorialManager.Instance.Draw(ScreenManager.SpriteBatch);
          TouchPlayerControl.Draw(ScreenManager.SpriteBatch);
        }
        else
        {
          TouchPlayerControl.Draw(ScreenManager.SpriteBatch);
          TutorialManager.Instance.Draw(ScreenManager.SpriteBatch);
        }


        foreach (var uiElement in HUD)
          uiElement.Draw(ScreenManager.SpriteBatch);

        ScreenManager.SpriteBatch.End();
      }
      // Drawn after both batches so the white fade covers the whole level.
      FadeBackWhite.Draw(ScreenManager.SpriteBatch);

      base.Draw(gameTime);
    }

    /// <summary>
    /// Only records the request; HandleInput performs the pause during its next pass.
    /// </summary>
    public override void BackButton()
    {
      _needPause = true;
    }

    /// <summary>
    /// Returns at once while loading, paused or playing a video. Otherwise it passes input to the
    /// stars, HUD, tutorial and achievement button first, then handles a deferred pause, the editor
    /// and touch control.
    /// </summary>
    public override void HandleInput(InputState input)
    {
      if (_isLoading || IsPause || VideoManager.IsVideoPlaying)
        return;

      if (CameraDirector.Instance.CurrentAction is FocusCameraOnPlayer)
      {
        _playerAvailable = true;
      }

      foreach (var star in StarProgress)
      {
        star.HandleInput(input);
      }
      foreach (var uiElement in HUD)
        uiElement.HandleInput(input);
      TutorialManager.Instance.HandleInput(input);

      if (AchievementListButton != null)
      {
        AchievementListButton.HandleInput(input);
      }

      // Pause runs after the HUD has seen this input, and the flag is cleared first so it fires
      // once.
      if (_needPause)
      {
        _needPause = false;
        Pause();
      }

      if (EditorManager.IsActive)
        EditorManager.HandleInput(Content, input);

      // When BlockTouchInput is set, this pass skips touch control and clears the flag, so exactly
      // one pass is swallowed.
      if (!BlockTouchInput)
      {
        // Touch control always gets input here; while a super skill is active, its handler also
        // receives the same input afterwards.
        if (!SuperSkillManager.Instance.IsActive)
        {
          TouchPlayerControl.HandleInput(input);
        }
        else
        {
          TouchPlayerControl.HandleInput(input);
          SuperSkillManager.Instance.InputHandler(input);
        }
      }
      else
      {
        BlockTouchInput = false;
      }
    }

    /// <summary>
    /// Replaces the camera queue with a direct 0.2 s zoom to the level's StartZoom and then player
    /// follow, with no hold and no 1.15 factor.
    /// </summary>
    private static void ShortStartCamera()
    {
      CameraDirector.Instance.Clear();

      CameraDirector.Instance.AddActionInEnd(new ZoomAndFocusCameraOnPlayer(CurrentLevel.Player, CurrentLevel.StartZoom, TimeSpan.FromSeconds(0.2)));
      CameraDirector.Instance.AddActionInEnd(new FocusCameraOnPlayer(CurrentLevel.Player));
    }

    /// <summary>
    /// Runs on a background task. It writes the current level path under "levelPath" in the private
    /// "Settings" preferences, and any exception is caught, so a failed write never reaches the
    /// caller.
    /// </summary>
    public Task SaveState()
    {
      return Task.Factory.StartNew(() =>
                                     {
                                       try
                                       {
                                         // With no current level nothing is written, and the
                                         // previously saved path stays.
                                         if (CurrentLevel != null)
                                         {
                                           var preferences = Application.Context.GetSharedPreferences("Settings", FileCreationMode.Private);
                                           var editor = preferences.Edit();
                                           // The old key is removed and the new value put into the
                                           // same edit, then committed in one step.
                                           editor.Remove("levelPath");
                                           editor.PutString("levelPath", CurrentLevel.Path);
                                           editor.Commit();
                                         }
                                       }
                                       catch (Exception)
                                       {
                                       }
                                     });
    }
  }
}

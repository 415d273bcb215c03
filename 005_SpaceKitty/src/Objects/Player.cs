/*
 * Controls the player character, which moves one 64-pixel map cell per step in a world whose
 * "down" turns with the camera. Input entry points (Move, Fire, TryMoew, GoTo) check the shared
 * gates Wait, OnGround, ReadyPress and AvaibleAction, and then set Velocity, a step goal or an
 * animation. Update handles, in order, idle animations, effects, freezes for death, editor, super
 * skill or fading, and hat offsets. It then runs AutopilotProcess, MovingPreProcess (gravity and
 * stopping), base.Update (integration) and MovingPostProcess (snapping to the goal and landing).
 * Firing is split in two: Fire starts the BeforeFire animation, and its FinishedAction hook
 * TryFire spawns the laser. Death queues a named restart timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using SpaceKitty.Engine;
using SpaceKitty.Engine.Map;
using SpaceKitty.Engine.Objects;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.GameTimer;
using SpaceKitty.Managers;
using SpaceKitty.Objects.Weapon;
using SpaceKitty.Objects.Effects;
using SpaceKitty.Objects.Tile;
using SpaceKitty.Objects.UI;
using SpaceKitty.Screens;
using SpaceKitty.WP8.Engine.Graphics.CameraActions;
using SpaceKitty.Analytics;

namespace SpaceKitty.Objects
{
    /// <summary>
    /// As an ITile the player occupies a map cell that TileMap lookups can return. As an
    /// IShotRespond it reacts to bullets through ShotInPixel, and as an ICameraCenter it supplies
    /// the camera target through FocusCenter.
    /// </summary>
    public class Player : GameObject, ITile, IShotRespond, ICameraCenter
    {
        public const bool NYHatEnable = true;

        /// <summary>
        /// Fade duration that Out divides by to get _outingSpeed.
        /// </summary>
        private TimeSpan _outingSpan = TimeSpan.FromSeconds(0.5);
        /// <summary>
        /// Horizontal step speed in pixels per second along the local floor axis, so a 64-pixel
        /// step takes about 64 / 240 ≈ 0.27 s.
        /// </summary>
        private const float StepSpeed = 240f;
        /// <summary>
        /// Gravity in local "down" pixels per second squared. MovingPreProcess rotates it by Angle
        /// every frame outside a camera rotation.
        /// </summary>
        private readonly Vector2 _gravitation = new Vector2(0, 900);
        /// <summary>
        /// True while Out is fading Opacity. Update clears it once Opacity reaches 0 or 1.
        /// </summary>
        private bool _isOuting;
        /// <summary>
        /// Lets the first landing after spawn pass silently, and keeps the Amaze animation from
        /// playing before that landing.
        /// </summary>
        private bool _isFirstGround = true;
        /// <summary>
        /// Set by Stoped. While true, Update keeps the player still and runs the opacity branch
        /// every frame.
        /// </summary>
        public bool IsStoped;
        /// <summary>
        /// Camera.IsSmoothRotation from the previous frame. MovingPostProcess compares it with the
        /// current value to detect when a rotation starts or ends.
        /// </summary>
        private bool _prevScenaInRotation;
        public bool Alive = true;
        /// <summary>
        /// Flags that gate stepping, turning and firing. Death sets it to None.
        /// </summary>
        public AvaibleAction AvaibleAction;

        /// <summary>
        /// Signed opacity change per second, computed by Out.
        /// </summary>
        private float _outingSpeed;
        /// <summary>
        /// World-space center of the cell the current step is heading for. MovingPostProcess ends
        /// the step within 3 pixels of it or once it is passed.
        /// </summary>
        private Vector2 _goal;
        /// <summary>
        /// True when no step is in progress. Move and TryMoew require it, and a started step clears
        /// it until the step ends or the player falls.
        /// </summary>
        public bool Wait;

        /// <summary>
        /// Seconds of inactivity. The three flags below make blink, scratch and yawn each start
        /// once per idle cycle.
        /// </summary>
        private double _yawnTimer;
        private bool _startedYawn;
        private bool _startedScratch1;
        private bool _startedBlink;

        /// <summary>
        /// Last requested direction with X replaced by ±StepSpeed. Its sign also picks the dust
        /// direction and the tile ahead in MovingPostProcess.
        /// </summary>
        private Vector2 _direction;

        /// <summary>
        /// Time before which ReadyPress reports false.
        /// </summary>
        private DateTime _readyPressExpire;
        /// <summary>
        /// Reading this property has a side effect: a true result re-arms a 200 ms block, so at
        /// most one read per window succeeds. Setting it to true blocks presses for 200 ms, and
        /// setting it to false frees the next read. Callers put it last in their condition chains
        /// so it is only consumed when the other checks already passed.
        /// </summary>
        public bool ReadyPress
        {
            get
            {
                var result = DateTime.Now > _readyPressExpire;
                if(result) _readyPressExpire = DateTime.Now.AddMilliseconds(200);
                return result;
            }
            set { _readyPressExpire = value ? DateTime.Now.AddMilliseconds(200) : DateTime.Now; }
        }

        #region Skin
        
        /// <summary>
        /// Hat offset in local pixels before rotation. Update sets it from the current animation
        /// frame, and DrawHat mirrors the X part when Flipped.
        /// </summary>
        public float SkinOffsetY = -21f;
        public float SkinOffsetX = -2f;

        
        /// <summary>
        /// Extra tilt of the skin hat. DrawHat and DrawNyHat draw only one of the two hats, chosen
        /// by _isSkin.
        /// </summary>
        private float _skinAngle;
        private Texture2D _skin;
        private bool _isSkin = false;

        // New Year Skin
        private float _nySkinAngle;
        private Texture2D _nySkin;

        #endregion

        /// <summary>
        /// Moment from which NeedFlyAnimation reads true.
        /// </summary>
        private DateTime _startFlyAnimation;
        /// <summary>
        /// Setting it to true makes it true at once, and setting it to false postpones it by 100
        /// ms. MovingPostProcess sets false on every grounded frame, so it only becomes true after
        /// about 100 ms in the air.
        /// </summary>
        public bool NeedFlyAnimation
        {
            get { return DateTime.Now > _startFlyAnimation; }
            set { _startFlyAnimation = value ? DateTime.Now : DateTime.Now.AddMilliseconds(100); }
        }

        private DateTime _readyYawnExpire;
        /// <summary>
        /// Setting it to true pushes the expiry 5 s ahead, and setting it to false makes it true at
        /// once.
        /// </summary>
        public bool ReadyYawn 
        { 
            get { return DateTime.Now > _readyYawnExpire; } 
            set { _readyYawnExpire = value ? DateTime.Now.AddMilliseconds(5000) : DateTime.Now; } 
        }

        //for determinating system velocity
        private GameObject _inSystem;

        /// <summary>
        /// Set by a death that is not an out-of-level fall. It freezes movement while the death
        /// animation plays.
        /// </summary>
        private bool _isShocking;
        private readonly WalkingDustEffect _walkingDustEffect;
        private readonly CollectEffect _collectEffect;
        private readonly CollectEffect _alienDeathEffect;

        public SuperSkillEffect SuperSkillEffect; //for dont stop player animation

        /// <summary>
        /// Meows in a row. The eighth one switches to Sad, and a timer resets the count 5 s later.
        /// </summary>
        private int _countSequenceMoew;

        private readonly Texture2D _texture1;
        private readonly Texture2D _texture2;
        private readonly Texture2D _texture3;
        private readonly Texture2D _texture4;
        private readonly Texture2D _texture5;
        private readonly Texture2D _texture6;
        private readonly Texture2D _texture7;
        private readonly Texture2D _alienCollectTexture;
        private readonly Texture2D _keyCollectTexture;

        /// <summary>
        /// Cell-center pixel the autopilot walks toward, set by GoTo.
        /// </summary>
        private Vector2 _autopilotGoal;
        public bool AutopilotEnable;
        /// <summary>
        /// Offset from the player to the autopilot goal in the local frame, with Y zeroed by GoTo.
        /// Only its X sign matters to Move.
        /// </summary>
        private Vector2 _autopilotDirection;
        private AutopilotTarget _autopilotTarget;
        private ContentManager _contentManager;

        /// <summary>
        /// Places the player at the given cell and registers it in the tile map, so tile lookups at
        /// that cell return the player. It then loads the sheets, defines the animations, which are
        /// 256×256 frames drawn into a 64×64 cell, and starts in idle.
        /// </summary>
        public Player(ContentManager content, int cellX, int cellY)
        {
            _contentManager = content;
            WorldLocation = TileMap.GetCellPosition(cellX, cellY);
            TileMap.SetTileAtCell(cellX, cellY, this);

            // Caps speed during normal play. An out-of-level death lifts the cap to
            // float.MaxValue.
            MaxSpeed = 600f;
            LayerIndex = 3;

            _autopilotTarget = new AutopilotTarget(content);

            SuperSkillEffect = new SuperSkillEffect(
                content.Load<Texture2D>("Sprites\\Effects\\SuperSkillParticle"), this, 32, 10);
            // Stays off until a super skill turns it on. Update and Draw still call it every
            // frame.
            SuperSkillEffect.IsEnabled = false;

            _texture1 = content.Load<Texture2D>("Sprites\\Player\\Player1");
            _texture2 = content.Load<Texture2D>("Sprites\\Player\\Player2");
            _texture3 = content.Load<Texture2D>("Sprites\\Player\\Player3");
            _texture4 = content.Load<Texture2D>("Sprites\\Player\\Player4");
            _texture5 = content.Load<Texture2D>("Sprites\\Player\\Player5");
            _texture6 = content.Load<Texture2D>("Sprites\\Player\\Player6");
            _texture7 = content.Load<Texture2D>("Sprites\\Player\\SnowDeath");

            #region Animations = "idle", "move", "BeforeFire", "AfterFire", "YawnIn", "YawnOut", "Amaze",
            //"Scratch1", "Scratch2", "Blink", "Moew1", "Moew2", "Landing", "LaserDeath", "SnowDeath", "Shock", "Joy", "Sad"

            Animations.Add("idle", new AnimationStrip(_texture5, 256, 256, "idle")
            {
                LoopAnimation = true,
                FrameLength = 0.09f,
                FramePositions = new List<FramePosition>()
                {
                    new FramePosition(0, 0),
                    new FramePosition(0, 1),
                    new FramePosition(0, 2),
                    new FramePosition(0, 3),
                    new FramePosition(1, 0),
                    new FramePosition(1, 1),
                    new FramePosition(1, 2),
                    new FramePosition(1, 3),
                    new FramePosition(2, 0),
                    new FramePosition(2, 1),
                    new FramePosition(2, 2),
                    new FramePosition(2, 3),
                    new FramePosition(3, 0),
                    new FramePosition(3, 1)
                }
            });

            Animations.Add("move", new AnimationStrip(_texture1, 256, 256, "move")
            {
                LoopAnimation = true,
                FrameLength = 0.04f,
                FramePositions = new List<FramePosition>()
                {
                    new FramePosition(1, 0),
                    new FramePosition(1, 1),
                    new FramePosition(1, 2),
                    new FramePosition(1, 3)
                }
            });

            // Wind-up animation of 8 frames at 0.02 s each. When it ends, the hook at the next
            // line fires the laser about 0.16 s after Fire, and then AfterFire and idle follow.
            Animations.Add("BeforeFire", new AnimationStrip(_texture1, 256, 256, "AfterFire")
            {
                LoopAnimation = false,
                FrameLength = 0.02f,
                NextAnimation = "AfterFire",
                FramePositions = new List<FramePosition>()
                {
                    new FramePosition(2, 0),
                    new FramePosition(2, 0),
                    new FramePosition(2, 0),
                    new FramePosition(2, 0),
                    new FramePosition(2, 0),
                    new FramePosition(2, 1),
                    new FramePosition(2, 2),
                    new FramePosition(2, 3)
                }
            });
            // The laser is spawned here, at the end of the wind-up, rather than in Fire itself.
            Animations["BeforeFire"].FinishedAction += TryFire;

            Animations.Add("AfterFire", new AnimationStrip(_texture2, 256, 256, "AfterFire")
            {
                LoopAnimation = false,
                FrameLength = 0.03f,
                NextAnimation = "idle",
                FramePositions = new List<FramePosition>()
                {
                    new FramePosition(0, 1),
                    new FramePosition(0, 2),
                    new FramePosition(0, 3)
                }
            });

            // Has no NextAnimation, so it holds its last frame until Update switches to YawnOut
            // once the idle timer passes 16 s.
            Animations.Add("YawnIn", new AnimationStrip(_texture3, 256, 256, "YawnIn")
            {
                LoopAnimation = false,
                FrameLength = 0.1f,
                FramePositions = new List<FramePosition>()
                {
                    new FramePosition(0, 0),
                    new FramePosition(0, 1),
                    new FramePosition(0, 2)
                }
            });

            Animations.Add("YawnOut", new AnimationStrip(_texture3, 256, 256, "YawnOut")
            {
                LoopAnimation = false,
                FrameLength = 0.1f,
                NextAnimation = "idle",
                FramePositions = new List<FramePosition>()
                {
                    new FramePosition(1, 0),
                    new FramePosition(1, 1),
                    new FramePosition(1, 2)
                }
            });

            // Has no NextAnimation. RandomActionProcess swaps it back to idle when the player
            // lands.
            Animations.Add("Amaze", new AnimationStrip(_texture2, 256, 256, "Amaze")
            {
                LoopAnimation = false,
                FrameLength = 2f,
                FramePositions = new List<FramePosition>()
                {
                    new FramePosition(1, 1),
                    new FramePosition(1, 2),
                    new FramePosition(1, 3),
                }
            });

            // Scratch1 chains to Scratch2, which chains to idle.
            Animations.Add("Scratch1", new AnimationStrip(_texture1, 256, 256, "Scratch1")
            {
                LoopAnimation = false,
                FrameLength = 0.15f,
                NextAnimation = "Scratch2",
                FramePositions = new List<FramePosition>()
                {
                    new FramePosition(3, 0),
                    new FramePosition(3, 1),
                    new FramePosition(3, 2),
                    new FramePosition(3, 3)
                }
            });

            Animations.Add("Scratch2", new AnimationStrip(_texture2, 256, 256, "Scratch2")
            {
                LoopAnimation = false,
                FrameLength = 0.15f,
                NextAnimation = "idle",
                FramePositions = new List<FramePosition>()
                {
                    new FramePosition(1, 0)
                }
            });

            // The frame order runs forward and then back again, so the eyes close and reopen.
            Animations.Add("Blink", new AnimationStrip(_texture4, 256, 256, "Blink")
            {
                LoopAnimation = false,
                FrameLength = 0.03f,
                NextAnimation = "idle",
                FramePositions = new List<FramePosition>()
                {
                    new FramePosition(0, 0),
                    new FramePosition(0, 1),
                    new FramePosition(0, 2),
                    new FramePosition(0, 3),
                    new FramePosition(1, 0),
                    new FramePosition(0, 3),
                    new FramePosition(0, 2),
                    new FramePosition(0, 1),
                    new FramePosition(0, 0)
                }
            });

            // Moew1 chains to Moew2, which returns to idle.
            Animations.Add("Moew1", new AnimationStrip(_texture1, 256, 256, "Moew1")
            {
                LoopAnimation = false,
                FrameLength = 0.05f,
                NextAnimation = "Moew2",
                FramePositions = new List<FramePosition>()
                {
                    new FramePosition(0, 0),
                    new FramePosition(0, 1),
                    new FramePosition(0, 2),
                    new FramePosition(0, 3)
                }
            });

            Animations.Add("Moew2", new AnimationStrip(_texture3, 256, 256, "Moew2")
            {
                LoopAnimation = false,
                FrameLength = 0.05f,
                NextAnimation = "idle",
                FramePositions = new List<FramePosition>()
                {
                    new FramePosition(2, 0),
                    new FramePosition(2, 1)
                }
            });
            Animations.Add("Landing", new AnimationStrip(_texture2, 256, 256, "Landing")
            {
                LoopAnimation = false,
                FrameLength = 0.1f,
                NextAnimation = "idle",
                FramePositions = new List<FramePosition>()
                {
                    new FramePosition(2, 1),
                    new FramePosition(2, 2),
                    new FramePosition(2, 3)
                }
            });

            // The death animations have no NextAnimation and hold their last frame until the
            // restart timer reloads the level.
            Animations.Add("LaserDeath", new AnimationStrip(_texture6, 256, 256, "LaserDeath")
            {
                LoopAnimation = false,
                FrameLength = 0.1f,
                FramePositions = new List<FramePosition>()
                {
                    new FramePosition(0, 0),
                    new FramePosition(0, 1),
                    new FramePosition(0, 2),
                    new FramePosition(0, 3),
                    new FramePosition(1, 0),
                    new FramePosition(1, 1)
                }
            });

            Animations.Add("SnowDeath", new AnimationStrip(_texture7, 256, 256, "SnowDeath")
            {
                LoopAnimation = false,
                FrameLength = 0.1f,
                FramePositions = new List<FramePosition>()
                {
                    new FramePosition(0, 0),
                    new FramePosition(0, 1),
                    new FramePosition(0, 2),
                    new FramePosition(0, 3),
                    new FramePosition(1, 0),
                    new FramePosition(1, 1),
                    new FramePosition(1, 2),
                    new FramePosition(1, 3),
                    new FramePosition(2, 0),
                    new FramePosition(2, 1),
                    new FramePosition(2, 2),
                    new FramePosition(2, 3)
                }
            });

            // Loops until the restart replaces the player.
            Animations.Add("Shock", new AnimationStrip(_texture2, 256, 256, "Shock")
            {
                LoopAnimation = true,
                FrameLength = 0.1f,
                FramePositions = new List<FramePosition>()
                {
                    new FramePosition(3, 0),
                    new FramePosition(3, 1),
                    new FramePosition(3, 2)
                }
            });

            // The null NextAnimation makes it hold its last frame. Update and MovingPostProcess
            // also avoid overriding Joy with idle or Landing.
            Animations.Add("Joy", new AnimationStrip(_texture3, 256, 256, "Joy")
            {
                LoopAnimation = false,
                FrameLength = 0.05f,
                NextAnimation = null,
                FramePositions = new List<FramePosition>()
                {
                    new FramePosition(3, 0),
                    new FramePosition(3, 1),
                    new FramePosition(3, 2),
                    new FramePosition(3, 3)
                }
            });

            Animations.Add("Sad", new AnimationStrip(_texture2, 256, 256, "Sad")
            {
                LoopAnimation = false,
                FrameLength = 1f,
                NextAnimation = "idle",
                FramePositions = new List<FramePosition>()
                {
                    new FramePosition(2, 0)
                }
            });

            #endregion

            // The sprite is drawn at one map cell's size.
            FrameWidth = 64;
            FrameHeight = 64;

            // Collision box inset 4 pixels on each side of the 64-pixel frame.
            CollisionRectangle = new Rectangle(4, 4, 56, 56);
            _walkingDustEffect = new WalkingDustEffect(content.Load<Texture2D>("Sprites\\Effects\\DustParticle"));
            _alienCollectTexture = content.Load<Texture2D>("Sprites\\Effects\\AlienCollectParticle");
            _keyCollectTexture = content.Load<Texture2D>("Sprites\\Effects\\KeyCollectParticle");
            _collectEffect = new CollectEffect(content.Load<Texture2D>("Sprites\\Effects\\AlienCollectParticle"));
            Enabled = true;

            // Starts idle with no step pending, and with the step goal at the collision center.
            Wait = true;
            _goal = new Vector2(CollisionRectangle.Center.X, CollisionRectangle.Center.Y);
            ReadyYawn = true;
            PlayAnimation("idle");

            #region Skin
            _nySkin = content.Load<Texture2D>("Sprites\\Player\\NewYearSkin");
            #endregion
        }

        /// <summary>
        /// When the current animation is BeforeFire, the blocking checks are ignored and the meow
        /// goes ahead anyway. Otherwise it needs a grounded, waiting player outside a camera
        /// rotation, a free press window, and no meow or sad animation already playing.
        /// </summary>
        public void TryMoew()
        {
            AutopilotEnable = false;
            if (Camera.IsSmoothRotation || !Wait || !OnGround || !ReadyPress ||
                CurrentAnimation == "Moew1" || CurrentAnimation == "Moew2" || CurrentAnimation == "Sad")
            {
                if (CurrentAnimation != "BeforeFire")
                    return;
            }
            // Example: the 1st to 7th presses meow. The 8th (count 8) plays Sad and starts a 5 s
            // timer that resets the count to 0.
            _countSequenceMoew++;
            // Blocks further presses for 200 ms and pushes the yawn expiry ahead.
            ReadyPress = true;
            ReadyYawn = true;

            if (_countSequenceMoew < 8)
            {
                PlayAnimation("Moew1");
                AudioManager.PlaySound("Moew");
            }
            else
            {
                PlayAnimation("Sad");
                // Removing the "sad" timer first means repeated presses restart the 5 s window
                // instead of queuing several resets.
                Timer.Instance.RemoveTimer("sad");
                Timer.Instance.AddTimer(TimeSpan.FromSeconds(5f), () => { _countSequenceMoew = 0; }, "sad");
            }
            //for GSN and Achievements: Mew-tow-tow
            ProgressManager.Instance.Summary.CountMoew += 1;
            ProgressManager.Instance.TestAchievements();
        }

        /// <summary>
        /// Plays Joy, delays the Amaze trigger by 1 s and pushes the yawn expiry 15 s ahead.
        /// </summary>
        public void TryJoy()
        {
            PlayAnimation("Joy");
            _startFlyAnimation = DateTime.Now.AddMilliseconds(1000);
            _readyYawnExpire = DateTime.Now.AddSeconds(15);
        }

        /// <summary>
        /// Picks the key or alien particle texture and bursts 40 particles at once. Update keeps
        /// the effect at the player's center.
        /// </summary>
        public void CollectEffect(bool isKey)
        {
            _collectEffect.ParticleTexture = isKey ? _keyCollectTexture : _alienCollectTexture;
            for (int i = 0; i < 40; i++)
            {
                _collectEffect.CreateRandomParticle();
            }
        }

        /// <summary>
        /// Any sender other than Autopilot cancels the autopilot. The method returns early unless
        /// at least one horizontal flag is set.
        /// </summary>
        public void Move(Vector2 direction, MoveSender moveSender)
        {
            if (!moveSender.HasFlag(MoveSender.Autopilot))
                AutopilotEnable = false;
            _yawnTimer = 0;
            if (!AvaibleAction.HasFlag(AvaibleAction.StepRight) &&
                !AvaibleAction.HasFlag(AvaibleAction.FlipRight) &&
                !AvaibleAction.HasFlag(AvaibleAction.StepLeft) &&
                !AvaibleAction.HasFlag(AvaibleAction.FlipLeft)) return;
            _direction = direction;
            // Only the sign of X is kept, so every step runs at StepSpeed. An X of 0 gives 0 and
            // counts as facing right.
            _direction.X = Math.Sign(direction.X) * StepSpeed;
            if (_direction.X > 0 && !AvaibleAction.HasFlag(AvaibleAction.StepRight) &&
                !AvaibleAction.HasFlag(AvaibleAction.FlipRight)) return;
            if (_direction.X < 0 && !AvaibleAction.HasFlag(AvaibleAction.StepLeft) &&
                !AvaibleAction.HasFlag(AvaibleAction.FlipLeft)) return;
            ReadyYawn = true;
            // If the player faces the other way, this call only turns it and blocks presses for
            // 200 ms. Touch input stops after turning, and the Flip flags alone allow turning but
            // not stepping.
            if ((_direction.X < 0) != Flipped)
            {
                Flipped = direction.X < 0;
                _readyPressExpire = DateTime.Now.AddMilliseconds(200);
                return;
            }
            if (moveSender.HasFlag(MoveSender.Touch)) return;
            if (!AvaibleAction.HasFlag(AvaibleAction.StepLeft) &&
                !AvaibleAction.HasFlag(AvaibleAction.StepRight)) return;

            // A step needs a grounded, waiting player outside a camera rotation. ReadyPress is
            // read last so a refused call does not use up the press window.
            if (Camera.IsSmoothRotation || !Wait || !OnGround || !ReadyPress) return;

            // Takes the cell one step ahead in the rotated frame and converts it back to that
            // cell's center pixel: cell times 64, plus the fixed 1000-pixel offset also used in
            // GoTo, plus 32. Example: cell (3, 5) gives (1224, 1352).
            _goal = TileMap.GetCellByPixel(
                WorldCenter + Vector2.Transform(new Vector2(64 * Math.Sign(_direction.X), 0f),
                    Matrix.CreateRotationZ(Angle))) * new Vector2(64, 64) + new Vector2(1000, 1000) +
                    new Vector2(32, 32);
            ITile goalTile = TileMap.GetTileAtPixel(_goal, 0);
            // A blocked cell ahead also ends autopilot, since it cannot go further.
            if (goalTile != null && !goalTile.GetParameters().PlayerPassable)
                AutopilotEnable = false;

            // An empty or passable target starts the step. Velocity is the direction rotated by
            // the camera rotation, which matches Angle as set in Update.
            if (goalTile == null || goalTile.GetParameters().PlayerPassable)
            {

                Wait = false;
                Velocity = Vector2.Transform(_direction,
                    Matrix.CreateRotationZ(-MathHelper.ToRadians(Camera.Rotation)));
                // Only idle-type animations switch to move, so a firing or death animation is not
                // cut off. The meow count resets on a real step.
                if (CurrentAnimation == "idle" || CurrentAnimation == "YawnIn" || CurrentAnimation == "YawnOut" ||
                    CurrentAnimation == "Scratch1" || CurrentAnimation == "Scratch2" || CurrentAnimation == "Moew1" ||
                    CurrentAnimation == "Moew2" || CurrentAnimation == "Sad" || CurrentAnimation == "Landing")
                {
                    PlayAnimation("move");
                    _countSequenceMoew = 0;
                }
            }
        }

        /// <summary>
        /// Runs once per frame. Autopilot stops within 32 pixels (half a cell) of the goal along
        /// the step axis, or when the sign of X flips because the goal was passed. Otherwise it
        /// asks for another step, and Move's Wait/OnGround gates hold it until the current step
        /// ends.
        /// </summary>
        public void AutopilotProcess()
        {
            if (!AutopilotEnable) return;
            var autopilotDirection = _autopilotGoal - WorldCenter;
            var autopilotDirectionRotate = Vector2.Transform(autopilotDirection, Matrix.CreateRotationZ(-Angle));
            if (Math.Abs(autopilotDirectionRotate.X) < 32 || autopilotDirectionRotate.X * _autopilotDirection.X < 0f)
            {
                AutopilotEnable = false;
                return;
            }
            Move(_autopilotDirection, MoveSender.Autopilot);
        }

        /// <summary>
        /// Aims the camera 64 pixels above the player in the rotated frame, then blends toward the
        /// level center by 1 minus the normalized zoom. At MinZoom the result is the level center,
        /// at MaxZoom it is the player point, and halfway gives the midpoint.
        /// </summary>
        public Vector2 FocusCenter()
        {
            Vector2 center = WorldCenter + SuperSkillEffect.FloatOffset +
                Vector2.Transform(new Vector2(0, -64), Matrix.CreateRotationZ(-MathHelper.ToRadians(Camera.EndRotation)));
            float min = (Camera.Zoom - Camera.MinZoom) / (Camera.MaxZoom - Camera.MinZoom);
            min = 1f - min;
            center += (LevelScreen.CurrentScreen.LevelCenter - center) * min;
            return center;
        }

        /// <summary>
        /// Clears motion, dust, looping sound and autopilot. It does not change Wait or the
        /// animation.
        /// </summary>
        public void Stop()
        {
            AutopilotEnable = false;
            _walkingDustEffect.Reset();
            Velocity = Vector2.Zero;
            Acceleration = Vector2.Zero;
            AudioManager.StopSound("Moving");
        }

        public void Flip()
        {
            Flipped = !Flipped;
        }

        /// <summary>
        /// Same checks as Fire, apart from the press window and Alive, and without Fire's side
        /// effects.
        /// </summary>
        public bool ReadyFire
        {
            get
            {
                if (!AvaibleAction.HasFlag(AvaibleAction.Fire)) return false;
                if (!OnGround || !Wait || !WeaponManager.IsReady || CurrentAnimation == "BeforeFire" ||
                    CurrentAnimation == "AfterFire" || Camera.IsSmoothRotation)
                    return false;
                return true;
            }
        }

        public void Fire(Vector2 touch = new Vector2())
        {
            AutopilotEnable = false;
            if (!AvaibleAction.HasFlag(AvaibleAction.Fire)) return;
            // ReadyYawn is set before the press check, and the ReadyPress read uses up the window
            // even if a later check refuses the shot.
            ReadyYawn = true;
            if (!ReadyPress) return;
            if (!OnGround || !Wait || !WeaponManager.IsReady || CurrentAnimation == "BeforeFire" ||
                CurrentAnimation == "AfterFire" || Camera.IsSmoothRotation || !Alive)
                return;
            // Only starts the wind-up. TryFire spawns the laser when BeforeFire finishes.
            PlayAnimation("BeforeFire");
            _countSequenceMoew = 0;
        }

        /// <summary>
        /// Skipped during a camera rotation. The muzzle starts at the collision center, 16.5 pixels
        /// down along the local axis, and the laser angle gets π added when Flipped so it points
        /// left.
        /// </summary>
        private void TryFire()
        {
            if (Camera.IsSmoothRotation) return;
            Vector2 pos = new Vector2(CollisionRectangle.Center.X, CollisionRectangle.Center.Y);
            float angle = Flipped ? Angle + MathHelper.Pi : Angle;
            pos += Vector2.Transform(new Vector2(0f, 16.5f), Matrix.CreateRotationZ(Angle));

            // Each of the four cardinal orientations (within 0.1 rad) gets its own fixed muzzle
            // nudge. Example: at angle 0 facing right, the muzzle ends at center + (17, 18.5).
            if (Math.Abs(MathHelper.WrapAngle(Angle)) < 0.1)
            {
                pos += !Flipped ? new Vector2(17, 2) : new Vector2(-18, 0.4f);
            }
            if (Math.Abs(MathHelper.WrapAngle(Angle) - MathHelper.PiOver2) < 0.1)
            {
                pos += !Flipped ? new Vector2(-1, 18) : new Vector2(0.5f, -18);
            }
            if (Math.Abs(MathHelper.WrapAngle(Angle) - MathHelper.Pi) < 0.1)
            {
                pos += !Flipped ? new Vector2(-18, -1) : new Vector2(18, 0.5f);
            }
            if (Math.Abs(MathHelper.WrapAngle(Angle) + MathHelper.PiOver2) < 0.1)
            {
                pos += !Flipped ? new Vector2(2, -17) : new Vector2(0.4f, 18);
            }
            WeaponManager.FireLaser(pos, angle, this);
        }

        /// <summary>
        /// The early returns below freeze integration in a fixed priority order: shocked death,
        /// editor, an IPlayerRespond tile that asks to stop the player, super skill, fading or
        /// stopped, and out-of-level death.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            if (!Enabled) return;
            #region Autopilot
            if (AutopilotEnable)
            {
                _autopilotTarget.Update(gameTime);
            }
            #endregion

            SuperSkillEffect.Update(gameTime);

            #region YawnTimer

            // The idle timer grows every frame. Move and the activity animations below reset it.
            float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;
            _yawnTimer += elapsedTime;

            if (CurrentAnimation == "Moew1" || CurrentAnimation == "Moew2" || CurrentAnimation == "Sad" ||
                CurrentAnimation == "Landing" || CurrentAnimation == "move" || CurrentAnimation == "BeforeFire" ||
                CurrentAnimation == "Shock")
            {
                _yawnTimer = 0;
                _startedYawn = false;
                _startedScratch1 = false;
                _startedBlink = false;
            }

            // The yawn starts at 15 s, and after 16 s YawnOut plays and the cycle starts over. A
            // full cycle is blink at 3 s, scratch at 11 s, yawn at 15 s, and back to 0 at 16 s.
            if (CurrentAnimation == "YawnIn")
            {
                if (_yawnTimer > 16)
                {
                    _yawnTimer = 0;
                    _startedYawn = false;
                    _startedScratch1 = false;
                    _startedBlink = false;
                    PlayAnimation("YawnOut");
                }
            }
            // The else-if chain starts at most one idle animation per frame, checking the longest
            // threshold first. No idle animation starts while dead or during a super skill.
            if (_yawnTimer > 15 && !_startedYawn && !SuperSkillEffect.IsEnabled && Alive)
            {
                _startedYawn = true;
                PlayAnimation("YawnIn");
                AudioManager.PlaySound("Yawn");
            }
            else if (_yawnTimer > 11 && !_startedScratch1 && !SuperSkillEffect.IsEnabled && Alive)
            {
                _startedScratch1 = true;
                PlayAnimation("Scratch1");
                AudioManager.PlaySound("Scratch");
            }
            else if (_yawnTimer > 3 && !_startedBlink && Alive && !SuperSkillEffect.IsEnabled)
            {
                _startedBlink = true;
                PlayAnimation("Blink");
            }

            #endregion

            // Dust is emitted at the feet: half the collision height down and 6 pixels back in the
            // local frame.
            var center = new Vector2(CollisionRectangle.Center.X, CollisionRectangle.Center.Y);
            _walkingDustEffect.Position = center +
                Vector2.Transform(new Vector2(-6, CollisionRectangle.Height / 2f),
                    Matrix.CreateRotationZ(Angle));
            _walkingDustEffect.Angle = Angle;
            _walkingDustEffect.Update(gameTime);

            // Walking allows up to 20 dust particles and landing up to 7.
            if (OnGround && CurrentAnimation == "move")
            {
                _walkingDustEffect.MaxParticles = 20;
                _walkingDustEffect.CreateRandomParticle(Math.Sign(_direction.X));
            }

            if (OnGround && CurrentAnimation == "Landing")
            {
                _walkingDustEffect.MaxParticles = 7;
                _walkingDustEffect.CreateRandomParticle(Math.Sign(_direction.X));
            }

            _collectEffect.Position = center;
            _collectEffect.Angle = Angle;
            _collectEffect.Update(gameTime);

            // A shocked death keeps animating through base.Update but has no motion.
            if(!Alive && _isShocking)
            {
                Acceleration = Vector2.Zero;
                Velocity = Vector2.Zero;
                base.Update(gameTime);
                return;
            }


            RandomActionProcess();

            // In the editor the player animates but neither falls nor moves.
            if (EditorManager.IsActive)
            {
                Acceleration = Vector2.Zero;
                Velocity = Vector2.Zero;
                base.Update(gameTime);
                return;
            }

            // A tile under the player's center that reacts to the player fires within 10 pixels,
            // or within 32 pixels during a super skill. If the tile asks to stop the player, this
            // frame returns before base.Update, so neither position nor animation advances.
            ITile tileInCenter = TileMap.GetTileAtPixel(WorldCenter, 0);
            if(tileInCenter is IPlayerRespond && Alive)
            {
                var distance = (WorldCenter - ((GameObject)tileInCenter).WorldCenter).Length();
                if (distance < 10f || (distance < 32f && SuperSkillManager.Instance.IsActive))
                {
                    var pr = tileInCenter as IPlayerRespond;
                    pr.PlayerActive();
                    if(pr.NeedStopPlayer && !SuperSkillManager.Instance.IsActive) return;
                }
            }

            // During a super skill the player animates in place.
            if (SuperSkillManager.Instance.IsActive)
            {
                Acceleration = Vector2.Zero;
                Velocity = Vector2.Zero;
                base.Update(gameTime);
                return;
            }

            // Keeps the player still and moves Opacity by _outingSpeed. The fade ends within 0.001
            // of 0 or 1, and while IsStoped stays true the branch keeps running.
            if (_isOuting || IsStoped)
            {
                if (CurrentAnimation != "Joy") PlayAnimation("idle");
                Acceleration = Vector2.Zero;
                Velocity = Vector2.Zero;
                Opacity += _outingSpeed * elapsedTime;
                if (Math.Abs(Opacity) < 0.001f || Math.Abs(Opacity - 1f) < 0.001f)
                    _isOuting = false;
                base.Update(gameTime);
                return;
            }

            // An out-of-level death reaches here, because shocked deaths returned earlier. The
            // speed cap is lifted and the player spins at 3π/2 rad per second.
            if(!Alive && !_isOuting)
            {
                if (CurrentAnimation != "Sad") PlayAnimation("Sad");
                MaxSpeed = float.MaxValue;
                Angle += (3f * MathHelper.PiOver2) * elapsedTime;
                base.Update(gameTime);
                return;
            }

            //fail by out of bounds
            if (!LevelScreen.CurrentScreen.LevelRectangle.Contains(WorldRectangle))
            {
                CheckOutBound();
            }

            // Angle follows the camera every frame. The hat offsets, muzzle, dust and movement
            // code below all rotate by it.
            Angle = -MathHelper.ToRadians(Camera.Rotation);

            #region Skin


            // Hat offset per frame column of the firing animations and per frame row of idle.
            // These values only affect DrawHat.
            if (CurrentAnimation == "BeforeFire")
            {
                if (Animations[CurrentAnimation].CurrentFrame.Column == 0)
                {
                    SkinOffsetY = -21.0f;
                }
                if (Animations[CurrentAnimation].CurrentFrame.Column == 1)
                {
                    SkinOffsetY = -26.0f;
                }
                if (Animations[CurrentAnimation].CurrentFrame.Column == 2)
                {
                    SkinOffsetY = -26.0f;
                }
                if (Animations[CurrentAnimation].CurrentFrame.Column == 3)
                {
                    SkinOffsetY = -26.0f;
                }

            }
            else if (CurrentAnimation == "AfterFire")
            {
                if (Animations[CurrentAnimation].CurrentFrame.Column == 1)
                {
                    SkinOffsetY = -23.0f;
                }
                if (Animations[CurrentAnimation].CurrentFrame.Column == 2)
                {
                    SkinOffsetY = -22.0f;
                }
            }
            else if (CurrentAnimation == "idle")
            {
                if (Animations[CurrentAnimation].CurrentFrame.Row == 0)
                {
                    _skinAngle = 0f;
                    SkinOffsetX = -2.0f;
                    SkinOffsetY = -21.0f;
                }
                if (Animations[CurrentAnimation].CurrentFrame.Row == 1)
                {
                    _skinAngle = -0.01f;
                    SkinOffsetX = -2.0f;
                    SkinOffsetY = -21.0f;
                }
                if (Animations[CurrentAnimation].CurrentFrame.Row == 2)
                {
                    _skinAngle = -0.01f;
                    SkinOffsetX = -2.0f;
                    SkinOffsetY = -21.0f;
                }
                if (Animations[CurrentAnimation].CurrentFrame.Row == 3)
                {
                    _skinAngle = -0.00f;
                    SkinOffsetX = -2.0f;
                    SkinOffsetY = -21.0f;
                }
            }
            else
            {
                _skinAngle = 0.00f;
                SkinOffsetX = -2.0f;
                SkinOffsetY = -21.0f;
            }
            #endregion

            #region Next Year Skin

            // The New Year hat tilts more through the wind-up (0.047 to 0.157 rad) and settles
            // back in AfterFire.
            if (CurrentAnimation == "BeforeFire")
            {
                if (Animations[CurrentAnimation].CurrentFrame.Column == 0)
                {
                    _nySkinAngle = 0.047f;
                }
                if (Animations[CurrentAnimation].CurrentFrame.Column == 1)
                {
                    _nySkinAngle = 0.077f;
                }
                if (Animations[CurrentAnimation].CurrentFrame.Column == 2)
                {
                    _nySkinAngle = 0.107f;
                }
                if (Animations[CurrentAnimation].CurrentFrame.Column == 3)
                {
                    _nySkinAngle = 0.157f;
                }
            }
            else if (CurrentAnimation == "AfterFire")
            {
                if (Animations[CurrentAnimation].CurrentFrame.Column == 1)
                {
                    _nySkinAngle = 0.087f;
                }
                if (Animations[CurrentAnimation].CurrentFrame.Column == 2)
                {
                    _nySkinAngle = 0.047f;
                }
            }
            else
            {
                _nySkinAngle = 0.00f;
            }

            #endregion


            // The order matters. Autopilot may start a step, pre-processing applies gravity and
            // slow-speed stopping, base.Update integrates, and post-processing snaps to the goal.
            // lastOnGround is taken before integration so landing can be detected.
            AutopilotProcess();
            MovingPreProcess();
            
            bool lastOnGround = OnGround;

            // A shock death that began earlier in this frame skips integration and
            // post-processing.
            if (_isShocking) return;
            base.Update(gameTime);

            MovingPostProcess(lastOnGround);

            _prevScenaInRotation = Camera.IsSmoothRotation;
        }

        /// <summary>
        /// Dies only when no level object's center lies further in the current "down" direction
        /// than the player's own. Down is +Y at angle 0, −X at π/2, −Y at π and +X at −π/2. The
        /// comparison uses exact float equality.
        /// </summary>
        private void CheckOutBound()
        {
            if (Math.Abs(MathHelper.WrapAngle(Angle)) < 0.1)
            {
                float max = LevelScreen.CurrentLevel.Objects.Max(ob => ob.WorldCenter.Y);
                if (max.Equals(WorldCenter.Y)) Death(true);
            }
            if (Math.Abs(MathHelper.WrapAngle(Angle) - MathHelper.PiOver2) < 0.1)
            {
                float min = LevelScreen.CurrentLevel.Objects.Min(ob => ob.WorldCenter.X);
                if (min.Equals(WorldCenter.X)) Death(true);
            }
            if (Math.Abs(MathHelper.WrapAngle(Angle) - MathHelper.Pi) < 0.1)
            {
                float min = LevelScreen.CurrentLevel.Objects.Min(ob => ob.WorldCenter.Y);
                if (min.Equals(WorldCenter.Y)) Death(true);
            }
            if (Math.Abs(MathHelper.WrapAngle(Angle) + MathHelper.PiOver2) < 0.1)
            {
                float max = LevelScreen.CurrentLevel.Objects.Max(ob => ob.WorldCenter.X);
                if (max.Equals(WorldCenter.X)) Death(true);
            }
        }

        /// <summary>
        /// Draw order puts the autopilot marker, dust, collect particles and super-skill effect
        /// beneath the sprite, and the hat on top.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch, float alpha = 255)
        {
            if (!Enabled) return;
            #region Autopilot
            if (AutopilotEnable)
            {
                _autopilotTarget.Draw(spriteBatch);
            }
            #endregion

            _walkingDustEffect.Draw(spriteBatch);
            _collectEffect.Draw(spriteBatch);

            SuperSkillEffect.Draw(spriteBatch);

            base.Draw(spriteBatch, alpha);
            DrawNyHat(spriteBatch, alpha);
        }

        /// <summary>
        /// Drawn only when _isSkin is true. The offset is rotated by Angle with X mirrored when
        /// Flipped, the full 256×256 texture is scaled into the 64-pixel frame, and the tint comes
        /// from the RGB channels and Opacity.
        /// </summary>
        private void DrawHat(SpriteBatch spriteBatch, float alpha = 255)
        {
            if (!_isSkin) return;
            var angleVector = Vector2.Transform(new Vector2((SkinOffsetX) * (!Flipped ? 1 : -1), SkinOffsetY),
                Matrix.CreateRotationZ(Angle));

            Rectangle destRect = WorldRectangle;
            destRect.Offset((int)angleVector.X, (int)angleVector.Y);

            Rectangle screenCoords = CenterOriginOffset(destRect, FrameWidth, FrameHeight);
            screenCoords = Camera.WorldToScreen(screenCoords);

            var flip = SpriteEffects.None;
            if (Flipped)
                flip = SpriteEffects.FlipHorizontally;

            spriteBatch.Draw(_skin, screenCoords, new Rectangle(0, 0, 256, 256),
            Color.FromNonPremultiplied((int)(255 * RedChannel), (int)(255 * GreenChannel), (int)(255 * BlueChannel), (int)(255f * Opacity)),
            Angle + _skinAngle * (Flipped ? 1 : -1), Origin + DrawOffset, flip, DrawDepth);
        }

        /// <summary>
        /// Drawn whenever _isSkin is false, 4 pixels above the sprite in the local frame, using the
        /// same tint and flip rules as DrawHat.
        /// </summary>
        private void DrawNyHat(SpriteBatch spriteBatch, float alpha = 255)
        {
            if (_isSkin) return;

            var angleVector = Vector2.Transform(new Vector2(0f, -4f),
                Matrix.CreateRotationZ(Angle));

            Rectangle destRect = WorldRectangle;
            destRect.Offset((int)angleVector.X, (int)angleVector.Y);

            Rectangle screenCoords = CenterOriginOffset(destRect, FrameWidth, FrameHeight);
            screenCoords = Camera.WorldToScreen(screenCoords);

            var flip = SpriteEffects.None;
            if (Flipped)
                flip = SpriteEffects.FlipHorizontally;

            spriteBatch.Draw(_nySkin, screenCoords, new Rectangle(0, 0, 256, 256),
            Color.FromNonPremultiplied((int)(255 * RedChannel), (int)(255 * GreenChannel), (int)(255 * BlueChannel), (int)(255f * Opacity)),
            Angle + _nySkinAngle * (Flipped ? 1 : -1), Origin + DrawOffset, flip, DrawDepth);
        }


        /// <summary>
        /// After the first landing, Amaze plays once the player has been airborne for more than
        /// about 100 ms, and it returns to idle on touching ground.
        /// </summary>
        private void RandomActionProcess()
        {
            if (_isOuting || !Alive) return;

            if (!_isFirstGround && NeedFlyAnimation && CurrentAnimation != "Amaze")
            {
                PlayAnimation("Amaze");
            }

            if (CurrentAnimation == "Amaze" && OnGround)
            {
                PlayAnimation("idle");
            }
        }

        private void MovingPostProcess(bool lastOnGround)
        {
            #region Vector2.zero on line start/end

            // Velocity is rotated by Angle so that movement along the floor shows in X and falling
            // shows in Y.
            var velocityRotation = Vector2.Transform(Velocity,
                Matrix.CreateRotationZ(Angle));
            // Looks at the tile one cell below in the local frame. A solid movable tile there
            // becomes the platform whose velocity the player shares.
            ITile goalTile = TileMap.GetTileAtPixel(WorldCenter + Vector2.Transform(new Vector2(0f, 64f),
                Matrix.CreateRotationZ(Angle)), 0);

            if(goalTile != null && !goalTile.GetParameters().PlayerPassable &&
                goalTile.GetParameters().Movable)
            {
                _inSystem = (GameObject)goalTile;
            }
            else
            {
                _inSystem = null;
            }

            // Walking off an edge cancels the horizontal speed, so the player drops straight down
            // and counts as waiting again.
            if (goalTile == null || goalTile.GetParameters().PlayerPassable)
            {
                if (!Wait && !OnGround)
                {
                    velocityRotation.X = 0;
                    Velocity = Vector2.Transform(velocityRotation,
                        Matrix.CreateRotationZ(-Angle));
                    Wait = true;
                }

            }
            if (OnGround && !Camera.IsSmoothRotation)
            {
                // A grounded step ends within 3 pixels of _goal along the floor axis, or once the
                // X signs disagree, meaning the goal was overshot.
                if (!Wait && Math.Abs(velocityRotation.X) > 0f)
                {
                    var goalDirection = _goal - WorldCenter;
                    var goalDirectionRotate = Vector2.Transform(goalDirection, Matrix.CreateRotationZ(Angle));
                    if (Math.Abs(goalDirectionRotate.X) < 3f || goalDirectionRotate.X * velocityRotation.X < 0f)
                    {
                        velocityRotation.X = 0;
                        Velocity = Vector2.Transform(velocityRotation,
                            Matrix.CreateRotationZ(-Angle));
                        Wait = true;

                        // Checks the cell diagonally ahead and below. If it is empty, or passable
                        // and not a GBlock, the press cooldown is cleared so the next manual press
                        // is accepted at once. Autopilot steps keep the cooldown.
                        var nextTile = TileMap.GetTileAtPixel(
                            WorldCenter + Vector2.Transform(new Vector2(0f, 64f), Matrix.CreateRotationZ(Angle)) +
                        Vector2.Transform(new Vector2(64 * Math.Sign(_direction.X), 0f),
                            Matrix.CreateRotationZ(Angle)), 0);
                        if (nextTile == null || (nextTile.GetParameters().PlayerPassable && !(nextTile is GBlock)))
                        {
                            if (!AutopilotEnable)
                                _readyPressExpire = DateTime.Now.AddMilliseconds(0);
                        }
                    }

                }
            }
            #endregion

            // Grounded means the fall-axis speed is under 0.1.
            OnGround = Math.Abs(velocityRotation.Y) < 0.1f;

            // Setting false on every grounded frame keeps the Amaze trigger postponed 100 ms past
            // the last ground contact.
            if (OnGround) NeedFlyAnimation = false;
            if (lastOnGround && !OnGround && Camera.IsSmoothRotation)
            {
                Velocity = Vector2.Zero;
                _goal = WorldCenter;
            }
            // When a camera rotation starts or ends, the player snaps to the grid position of its
            // current cell, drops its goal and velocity, and marks itself airborne so ground is
            // detected again in the new orientation.
            if ((!_prevScenaInRotation && Camera.IsSmoothRotation) || (_prevScenaInRotation && !Camera.IsSmoothRotation))
            {
                var normalCell = TileMap.GetCellByPixel(WorldCenter);
                WorldLocation = TileMap.GetCellPosition((int)normalCell.X, (int)normalCell.Y);
                _goal = WorldCenter;
                Velocity = Vector2.Zero;
                OnGround = false;
            }

            // Continues only on a fresh landing (airborne last frame, grounded now) and not onto a
            // moving platform. The first landing after spawn only clears _isFirstGround.
            if (lastOnGround || !OnGround) return;
            if(_inSystem != null)
                return;
            if(_isFirstGround)
            {
                _isFirstGround = false;
                return;
            }
            _goal = WorldCenter;
            Velocity = Vector2.Zero;
            if (CurrentAnimation != "Joy") PlayAnimation("Landing");

            AudioManager.PlaySound("OnGround");
        }

        /// <summary>
        /// Gravity is re-aimed only outside a camera rotation. During a rotation the acceleration
        /// is left as it was.
        /// </summary>
        public void MovingPreProcess()
        {
            if (!Camera.IsSmoothRotation)
            {
                Acceleration = Vector2.Transform(_gravitation,
                    Matrix.CreateRotationZ(Angle));
            }

            var velocityRotation = Vector2.Transform(Velocity,
                Matrix.CreateRotationZ(Angle));
            // A horizontal speed under 10 counts as stopped. It is zeroed, the step is marked
            // done, move turns to idle and the moving sound stops.
            if (Math.Abs(velocityRotation.X) < 10f && !Camera.IsSmoothRotation)
            {
                velocityRotation.X = 0;
                Velocity = Vector2.Transform(velocityRotation, Matrix.CreateRotationZ(-Angle));
                Wait = true;
                if (CurrentAnimation == "move") PlayAnimation("idle");
                AudioManager.StopSound("Moving");
            }
            else if (CurrentAnimation != "move") PlayAnimation("move");

            // The looping moving sound starts only when it is not already playing, and it stops
            // during rotations or while disabled.
            if (Math.Abs(velocityRotation.X) > 10f && AudioManager.GetStateSound("Moving") == SoundState.Stopped && Enabled)
                AudioManager.PlaySound("Moving", true);
            if (Camera.IsSmoothRotation || !Enabled) AudioManager.StopSound("Moving");

            // Uses the platform that the previous MovingPostProcess found under the player.
            SystemVelocity = _inSystem != null ? _inSystem.Velocity : Vector2.Zero;
        }

        /// <summary>
        /// To the map the player is a passable, movable tile, with its cell taken from
        /// WorldLocation.
        /// </summary>
        public TileParameters GetParameters()
        {
            return new TileParameters()
            {
                PlayerPassable = true,
                BulletPassable = true,
                Movable = true,
                Cell = TileMap.GetCellByPixel(WorldLocation)
            };
        }

        public void Death(bool outLevel, bool shotInPixel = false, bool snow = false)
        {
            // Repeated calls do nothing once the player is dead.
            if (!Alive) return;

            SuperSkillManager.Instance.Deactive(false);
            Alive = false;
            AudioManager.StopSound("Moving");
            AnalyticsTracker.Instance.TrackLevelRestart(LevelScreen.CurrentLevel, false);
            ScoreManager.EndLevel(false);
            SuperSkillButton.DeathInLevel++;
            // A fall out of the level restarts after 0.5 s and keeps animating through the spin
            // branch in Update.
            if (outLevel)
            {
                AudioManager.PlaySound("Die");
                if (!Timer.Instance.TimerExists("Restart") && !Timer.Instance.TimerExists("RestartAfterDeath"))
                {
                    Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.5), () =>
                    {
                        LevelScreen.CurrentScreen.RestartLevel(false, true);
                    }, "RestartAfterDeath");
                }
            }
            else
            {
                // Other deaths freeze the player. Snow overrides laser if both flags are set, all
                // actions are disabled, and the restart comes after 1.3 s so the animation can
                // play.
                _isShocking = true;
                string actionName = "Shock";
                if(shotInPixel) actionName = "LaserDeath";
                if(snow) actionName = "SnowDeath";
                PlayAnimation(actionName);
                AudioManager.PlaySound(snow ? "Crunch" : "LightningDeath");
                AvaibleAction = AvaibleAction.None;
                // The restart is only queued when neither restart timer exists, so the level
                // reloads once.
                if (!Timer.Instance.TimerExists("Restart") && !Timer.Instance.TimerExists("RestartAfterDeath"))
                {
                    Timer.Instance.AddTimer(TimeSpan.FromSeconds(1.3), () =>
                    {
                        LevelScreen.CurrentScreen.RestartLevel(false, true);
                    }, "RestartAfterDeath");
                }
            }
            CameraDirector.Instance.Clear();
        }

        /// <summary>
        /// Writes the player's map cell and facing as a self-closing element.
        /// </summary>
        public override string SerializeState()
        {
            return String.Format("<player cellX=\"{0}\" cellY=\"{1}\" direction=\"{2}\" />",
                GetCellInMap().X, GetCellInMap().Y, Flipped ? "left": "right");
        }

        /// <summary>
        /// Flips on the release edge of the middle mouse button or Space, so a held key flips only
        /// once.
        /// </summary>
        public override void EditorHandleInput(InputState input)
        {
            if ((input.CurrentMouseState.MiddleButton == ButtonState.Released &&
                input.LastMouseState.MiddleButton == ButtonState.Pressed) ||
                (input.CurrentKeyboardStates[0].IsKeyUp(Keys.Space) && input.LastKeyboardStates[0].IsKeyDown(Keys.Space)))
            {
                Flip();
            }
        }

        /// <summary>
        /// The player's own bullet is ignored for 0.3 s after the shot so a fresh laser does not
        /// hit its shooter. Any other hit kills the level's player with the laser animation, or the
        /// snow animation when the bullet came from a Turret.
        /// </summary>
        public bool ShotInPixel(Bullet bullet, Vector2 collision)
        {
            if (bullet.Owner == this)
            {
                if ((DateTime.Now - bullet.ShotTime).TotalSeconds < 0.3)
                    return false;
            }
            LevelScreen.CurrentLevel.Player.Death(false, true, bullet.Owner is Turret);
            return false;
        }

        /// <summary>
        /// Fades to 0 when inDirection is true, otherwise to 1, over _outingSpan. Example: from
        /// Opacity 1 to 0 the speed is −2 per second, so the fade takes 0.5 s.
        /// </summary>
        public void Out(bool inDirection)
        {
            _isOuting = true;
            _walkingDustEffect.Reset();
            int targetOpacity = inDirection ? 0 : 1;
            _outingSpeed = (float)
                (Math.Abs(targetOpacity - Opacity) / _outingSpan.TotalSeconds) *
                    Math.Sign(targetOpacity - Opacity);
        }

        public void Stoped()
        {
            IsStoped = true;
            Stop();
        }

        /// <summary>
        /// Converts the tap to its cell's center pixel, the same way Move computes _goal, and
        /// expresses the offset in the local frame.
        /// </summary>
        public void GoTo(Vector2 touchInLevel)
        {
            AutopilotEnable = false;

            _autopilotGoal = TileMap.GetCellByPixel(touchInLevel) * new Vector2(64, 64) + new Vector2(1000, 1000) +
                        new Vector2(32, 32);
            var goalTile = TileMap.GetTileAtPixel(_autopilotGoal, 0);
            Vector2 targetCell = TileMap.GetCellByPixel(_autopilotGoal);

            _autopilotDirection = Vector2.Transform(_autopilotGoal - WorldCenter,
                    Matrix.CreateRotationZ(-Angle));
            // Walks there when the target is empty, passable, a Block, an EludingBlock or a
            // BulletSkip, or lies more than 32 pixels off the floor axis. Y is zeroed so only
            // horizontal steps happen, and a target within half a cell horizontally ends autopilot
            // at once.
            if (goalTile == null || goalTile is Block || goalTile.GetParameters().PlayerPassable || 
                goalTile is EludingBlock || goalTile is BulletSkip || Math.Abs(_autopilotDirection.Y) > 32)
            {
                _autopilotDirection.Y = 0;
                AutopilotEnable = true;
                _autopilotTarget.SetPosition((int)targetCell.X, (int)targetCell.Y, _autopilotDirection);
                if (Math.Abs(_autopilotDirection.X) < 32)
                    AutopilotEnable = false;

                var cell = TileMap.GetCellByPixel(WorldCenter + Vector2.Transform(new Vector2(64 * Math.Sign(_autopilotDirection.X), 0f),
                            Matrix.CreateRotationZ(Angle))) * new Vector2(64, 64) + new Vector2(1000, 1000) +
                        new Vector2(32, 32);
                ITile nextTile = TileMap.GetTileAtPixel(cell, 0);
                // A blocked cell right ahead cancels the walk, but the player still turns to face
                // the target. Move only turns it, because the facing differs.
                if (nextTile != null && !nextTile.GetParameters().PlayerPassable)
                {
                    AutopilotEnable = false;
                    if (_autopilotDirection.X < 0f != Flipped)
                    {
                        Move(_autopilotDirection, MoveSender.Autopilot);
                    }
                }
            }
            else  if (_autopilotDirection.X < 0f != Flipped)
            {
                Move(_autopilotDirection, MoveSender.Autopilot);
            }
        }
    }
}

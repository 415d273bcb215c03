/*
 * Places a collectible alien on one map cell and animates it. The alien sprite sits 15 pixels to
 * one side, chosen by the player's current angle, and slides to a new side when that angle
 * changes. It also blinks at random and carries a four-segment swaying antenna with a pulsing dot,
 * while its timer sprite bobs on a small circle. The constructor registers the object in TileMap
 * and builds the textures and animations. Update stores the screen position, offsets and antenna
 * geometry that Draw then renders. PlayerActive collects the alien, ShotInPixel plays a particle
 * burst and disables it 0.2 s later, and an optional hide timer disables it when its seconds run
 * out.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SpaceKitty.Analytics;
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.Graphics.Effects;
using SpaceKitty.Engine.Map;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Managers;
using SpaceKitty.Objects.Effects;
using SpaceKitty.Screens;
using ITile = SpaceKitty.Engine.Map.ITile;

namespace SpaceKitty.Objects.Tile
{
    /// <summary>
    /// Both interfaces route player contact and bullet hits here; the tile stays passable to both,
    /// so either can reach it.
    /// </summary>
    internal class Alien : Engine.Objects.GameObject, ITile, IPlayerRespond, IShotRespond
    {
        #region Fields

        /// <summary>
        /// Number of antenna segments; sizes the three per-segment arrays and the draw loop.
        /// </summary>
        private const int LineNum = 4;
        /// <summary>
        /// Scale applied to the alien sprite, to the antenna dot and to the texture height used to
        /// find the antenna base.
        /// </summary>
        private const float AlienScale = 0.25f;
        /// <summary>
        /// Length in seconds of one slide between sides, and of the delay SetHideTime adds before
        /// the first countdown tick.
        /// </summary>
        private const float AnimationDuration = 0.5f;
        /// <summary>
        /// Seeded from the cell, so an alien on the same cell always gets the same antenna phase,
        /// float phase and starting idle frame.
        /// </summary>
        private readonly Random _rand;

        private readonly FadingEffect _fadingEffect;

		/// <summary>
		/// Step counter that drives the circular float; it starts at a random value so neighbouring
		/// aliens bob out of phase.
		/// </summary>
		private int _floatIncrement;

        private Vector2 _floatRadius = Vector2.Zero;

		private float _floatSpeed = 0.5f;

        private readonly Texture2D _texture;
        private readonly Texture2D _alien;
        private readonly Texture2D _dot;
        private readonly Texture2D _line;
        private readonly Texture2D _alienDeathTexture;

        /// <summary>
        /// Particle burst shown when the alien is shot; it keeps updating and drawing after the
        /// sprite is hidden.
        /// </summary>
        private CollectEffect _alienDeathEffect;

        /// <summary>
        /// Selects which of three death sounds is played; any other id plays none.
        /// </summary>
        private int _alienId;

        private Texture2D _timer;
        private AnimationStrip _timerAnimation;
        /// <summary>
        /// Start point of each antenna segment in screen space before the camera rotation is
        /// applied in DrawAntennaParts.
        /// </summary>
        private Vector2[] _lineCoordinate;
        /// <summary>
        /// Pivot of each segment inside the line texture; it flips between the top and bottom edge
        /// with the sign of the sway value.
        /// </summary>
        private Vector2[] _lineOrigin;
        private readonly int _lineHeight = 2;
        private readonly int _lineWidth = 2;
        /// <summary>
        /// Segment angles in radians, where -π/2 points straight up.
        /// </summary>
        private float[] _lineAngle;
        
        private Vector2 _dotCoordinate;
        private float _dotAngle;
        private float _antennaStartPos;
        private float _dotOpacity;
        
        /// <summary>
        /// Screen position of the alien sprite, which is the tile centre plus the current side
        /// offset; the antenna is built relative to it.
        /// </summary>
        private Vector2 _alienPosition;
        
        /// <summary>
        /// Total hide time in seconds; zero turns the countdown off, and SerializeState writes it
        /// to the level file.
        /// </summary>
        public int HideSecond;
        /// <summary>
        /// Time accumulated toward the next whole-second tick of the hide countdown.
        /// </summary>
        public TimeSpan SecondsTime = TimeSpan.Zero;
        /// <summary>
        /// Player angle the side offset was last settled for; while sliding it stays at the old
        /// angle until the slide ends.
        /// </summary>
        private float _lastAngle;
        /// <summary>
        /// Whole seconds left before the hide countdown disables the alien.
        /// </summary>
        private int _remaingHideSeconds;
        /// <summary>
        /// Set on the first hit so later hits do nothing and Draw stops showing the sprite.
        /// </summary>
        private bool _isShoted;
        /// <summary>
        /// True while a slide from one side to another is in progress.
        /// </summary>
        private bool _isAlienMoveAnimation;
        /// <summary>
        /// Seconds elapsed in the current slide; it is reset to zero when a slide starts.
        /// </summary>
        private float _time;

        /// <summary>
        /// Current sprite offset from the tile centre in screen pixels, ramped during a slide and
        /// fixed at ±15 on one axis when settled.
        /// </summary>
        private float _offsetX;
        private float _offsetY;
        /// <summary>
        /// True when the camera's end rotation changed by about 0° or 180° in magnitude; the slide
        /// then goes to the opposite side.
        /// </summary>
        private bool _isRotation180;
        /// <summary>
        /// Camera end rotation recorded when the previous slide began, used for the 180° test.
        /// </summary>
        private float _lastEndRotation;

        #endregion

        #region Initialization

        /// <summary>
        /// Registers this object as the tile of the given cell and loads everything it draws, so
        /// construction needs a loaded ContentManager and an existing graphics device.
        /// </summary>
        public Alien(ContentManager content, int cellX, int cellY, int alienId)
        {
            _alienId = alienId;
            // Example: cell (3, 7) seeds the generator with 3007.
            _rand = new Random(cellY + cellX * 1000);

            WorldLocation = TileMap.GetCellPosition(cellX, cellY);

            FrameWidth = FrameHeight = 64;

            TileMap.SetTileAtCell(cellX, cellY, this);

            _texture = content.Load<Texture2D>(@"Sprites\LevelObjects\Alien\Alien");
            _alien = content.Load<Texture2D>(@"Sprites\LevelObjects\Alien\PureAlien");
            
            _dot = content.Load<Texture2D>(@"Sprites\LevelObjects\Alien\dot");

            _timer = content.Load<Texture2D>(@"Sprites\LevelObjects\Timer");

            // Builds a 2×2 texture at runtime and fills every pixel with the same opaque colour;
            // each antenna segment is this texture rotated into place.
            _line = new Texture2D(ScreenManager.CurrentInstance.GraphicsDevice, _lineWidth, _lineHeight, false, SurfaceFormat.Color);
            var color = new Color[_lineWidth * _lineHeight];
            for (int i = 0; i < color.Length; i++)
            {
                color[i] = Color.FromNonPremultiplied(240, 199, 7, 255);
            }
            _line.SetData(color);
            
            // Random phase between 0 and π that offsets both antenna sine waves, so aliens do not
            // sway in step.
            _antennaStartPos = (float)(Math.PI * _rand.NextDouble());
            _lineCoordinate = new Vector2[LineNum];
            _lineOrigin = new Vector2[LineNum];
            _lineAngle = new float[LineNum];
            
            // Frames are 256×256 cells of the alien sheet; Idle loops through three frames one
            // second each.
            Animations.Add("Idle", new AnimationStrip(_texture, 256, 256, "Idle")
            {
                FrameLength = 1.0f,
                LoopAnimation = true,
                FramePositions = new List<FramePosition>
				{
					new FramePosition(2, 0),
					new FramePosition(2, 1),
					new FramePosition(2, 2),
				}
            });

            // A blink is Blink1 then Blink2, each four frames of 0.08 s, and NextAnimation hands
            // control back to Idle.
            Animations.Add("Blink1", new AnimationStrip(_texture, 256, 256, "Blink1")
            {
                FrameLength = 0.08f,
                LoopAnimation = false,
                NextAnimation = "Blink2",
                FramePositions = new List<FramePosition>
				{
			    new FramePosition(0, 0),
				new FramePosition(0, 1),
				new FramePosition(0, 2),
				new FramePosition(0, 3),
				}
            });

            Animations.Add("Blink2", new AnimationStrip(_texture, 256, 256, "Blink2")
            {
                FrameLength = 0.08f,
                LoopAnimation = false,
                NextAnimation = "Idle",
                FramePositions = new List<FramePosition>
				{
					new FramePosition(1, 0),
					new FramePosition(1, 1),
					new FramePosition(1, 2),
					new FramePosition(1, 3),
				}
            });
            PlayAnimation("Idle");

            // Update never advances this strip; it writes CurrentFrame directly from the
            // countdown, and the starting frame (3, 1) is the one the formula yields when no time
            // remains.
            _timerAnimation = new AnimationStrip(_timer, 256, 256, "Timer")
            {
                FramePositions = new List<FramePosition>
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
					new FramePosition(3, 0)
				},
                CurrentFrame = new FramePosition(3, 1)
            };

            _alienDeathTexture = content.Load<Texture2D>(@"Sprites\Effects\AlienCollectParticleDeath");
            _alienDeathEffect = new CollectEffect(content.Load<Texture2D>(@"Sprites\Effects\AlienCollectParticleDeath"));

            //Randomize the starting frame
            var frameNumber = _rand.Next(0, Animations["Idle"].FrameCount - 1);
            // Starts the idle loop on a random frame so aliens placed together do not blink and
            // breathe in unison.
            Animations["Idle"].CurrentFrame = Animations["Idle"].FramePositions[frameNumber];

            //Create the new collision Rectangle
            CollisionRectangle = new Rectangle(0,0,FrameWidth, FrameHeight);

            Enabled = true;

            _fadingEffect = new FadingEffect(this)
            {
                StartOpacity = 0.7f
            };

			_floatRadius = new Vector2(5, 5);
			// With _floatSpeed 0.5 the float angle advances 0.005 rad per update, so one full
			// circle takes about 1257 updates.
			_floatIncrement = _rand.Next(5000, 1000000);
        }

        /// <summary>
        /// Starts or restarts the hide countdown; a value of zero leaves the countdown off.
        /// </summary>
        public void SetHideTime(int seconds)
        {
            HideSecond = seconds;
            _remaingHideSeconds = seconds;
            // Starting half a second negative delays the first tick. Example: the first second is
            // removed after more than 1.5 s, and later seconds after each further 1 s.
            SecondsTime = -TimeSpan.FromSeconds(AnimationDuration);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Reports the tile as passable to both player and bullets, located at the cell under its
        /// world position.
        /// </summary>
        public TileParameters GetParameters()
        {
            return new TileParameters
            {
                PlayerPassable = true,
                BulletPassable = true,
                Cell = TileMap.GetCellByPixel(WorldLocation),
            };
        }

        /// <summary>
        /// Collection by the player: clears Enabled first so a repeated call does nothing and the
        /// score is counted once.
        /// </summary>
        public void PlayerActive()
        {
            if (!Enabled)
            {
                return;
            }
            Enabled = false;

            LevelScreen.CurrentLevel.Player.CollectEffect(false);
            ScoreManager.CollectAlien();

            AnalyticsTracker.Instance.TrackCollectedAlien();

            AudioManager.PlaySound("Collect");
        }

        /// <summary>
        /// False lets the player keep moving through the cell after collecting.
        /// </summary>
        public bool NeedStopPlayer
        {
            get { return false; }
        }

        /// <summary>
        /// Per-frame step. It turns with the camera, bobs and may blink, then settles or slides the
        /// side offset and rebuilds the antenna. It then advances the hide countdown and the death
        /// effect. Nothing runs once the alien is disabled.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            if (!Enabled)
            {
                return;
            }

            Angle = -MathHelper.ToRadians(Camera.Rotation);//rotate tile with camera
            ProccessFloating();

            // Roughly a one in 200 chance per update, and only from Idle, so a blink already
            // playing is never restarted.
            if (_rand.Next(0, 200) == 2 && CurrentAnimation == "Idle")
            {
                PlayAnimation("Blink1");
            }

            int width = 30;
            int height = 30;

            // Only the X and Y of the converted rectangle are used, giving the screen position of
            // the tile centre.
            var positionAlien = Camera.WorldToScreen(new Rectangle(WorldRectangle.X + WorldRectangle.Width/2,
                                                                   WorldRectangle.Y + WorldRectangle.Height/2, width,
                                                                   height));

            // Starts a slide when the player's angle differs from the settled angle and the player
            // is alive. The camera end rotation is recorded here for the next comparison. Example:
            // last end rotation 0 and new end rotation 180 give a difference of 180, so the slide
            // goes to the opposite side.
            if (Math.Abs(_lastAngle - LevelScreen.CurrentLevel.Player.Angle) > 0.01 && !_isAlienMoveAnimation && LevelScreen.CurrentLevel.Player.Alive)
            {
               //проверка на поворот на 180
                _isRotation180 = Math.Abs(Math.Abs(Math.Abs(Camera.EndRotation) - Math.Abs(_lastEndRotation)) -
                                          180) < 0.01 ||
                                 Math.Abs(Math.Abs(Math.Abs(Camera.EndRotation) - Math.Abs(_lastEndRotation)) -
                                          0) < 0.01;
                _lastEndRotation = Camera.EndRotation;

                _isAlienMoveAnimation = true;
                _time = 0;
            }

            if (_isAlienMoveAnimation)
            {
                // Each branch below ramps one offset axis linearly from 0 to ±15 over
                // AnimationDuration. Example: 0.25 s into a slide the moving axis is at ±7.5. When
                // the time is up, the branch sets _lastAngle to the new side, which ends the
                // slide.
                float deltaT = (float)gameTime.ElapsedGameTime.TotalSeconds;
                _time += deltaT;

                // The four side blocks run in sequence rather than as else-if. The
                // _isAlienMoveAnimation check stops a later block from acting in the same frame
                // after an earlier one finished and changed _lastAngle.
                if (Math.Abs(_lastAngle - 0) < 0.01 && _isAlienMoveAnimation)
                {

                    if (Math.Abs(_lastAngle - LevelScreen.CurrentLevel.Player.Angle) < 0.01)
                    {
                        _isAlienMoveAnimation = false;
                    }
                    else
                    {
                        if (!_isRotation180)
                        {
                            // Example: settled at angle 0 with offset (0, 15), the player turns to
                            // π/2, so X ramps to -15 and Y drops to 0. That matches the settled
                            // offset for π/2.
                            if (LevelScreen.CurrentLevel.Player.Angle > _lastAngle)
                            {
                                _offsetX = (-15f*_time)/AnimationDuration;
                                _offsetY = 0;
                                if (_time >= AnimationDuration)
                                {
                                    _isAlienMoveAnimation = false;
                                    _lastAngle = MathHelper.PiOver2;
                                }
                            }
                            if (LevelScreen.CurrentLevel.Player.Angle < _lastAngle)
                            {
                                _offsetX = (15f * _time) / AnimationDuration;
                                _offsetY = 0;
                                if (_time >= AnimationDuration)
                                {
                                    _isAlienMoveAnimation = false;
                                    _lastAngle = -MathHelper.PiOver2;
                                }
                            }
                        }
                        else
                        {
                            _offsetX = 0;
                            _offsetY = (-15f*_time)/AnimationDuration;
                            if (_time >= AnimationDuration)
                            {
                                _isAlienMoveAnimation = false;
                                _lastAngle = (float) Math.PI;
                            }
                        }

                    }
                }
                if (Math.Abs(_lastAngle - MathHelper.PiOver2) < 0.01 && _isAlienMoveAnimation)
                {
                    if (Math.Abs(_lastAngle - LevelScreen.CurrentLevel.Player.Angle) < 0.01)
                    {
                        _isAlienMoveAnimation = false;
                    }
                    else
                    {

                        if (!_isRotation180)
                        {
                            if (LevelScreen.CurrentLevel.Player.Angle > _lastAngle)
                            {
                                _offsetX = 0;
                                _offsetY = (-15f*_time)/AnimationDuration;
                                if (_time >= AnimationDuration)
                                {
                                    _isAlienMoveAnimation = false;
                                    _lastAngle = (float) Math.PI;
                                }
                            }
                            if (LevelScreen.CurrentLevel.Player.Angle < _lastAngle)
                            {
                                _offsetX = 0;
                                _offsetY = (15f*_time)/AnimationDuration;
                                if (_time >= AnimationDuration)
                                {
                                    _isAlienMoveAnimation = false;
                                    _lastAngle = 0;
                                }
                            }
                        }
                        else
                        {
                            _offsetX = (15*_time)/AnimationDuration;
                            _offsetY = 0;
                            if (_time >= AnimationDuration)
                            {
                                _isAlienMoveAnimation = false;
                                _lastAngle = -MathHelper.PiOver2;
                            }
                        }
                    }
                }
                // From angle π, negative player angles slide to -π/2, and angles between 0 and π
                // slide to π/2.
                if (Math.Abs(_lastAngle - Math.PI) < 0.01 && _isAlienMoveAnimation)
                {
                    if (Math.Abs(_lastAngle - LevelScreen.CurrentLevel.Player.Angle) < 0.01 )
                    {
                        _isAlienMoveAnimation = false;
                    }
                    else
                    {
                        if (!_isRotation180)
                        {
                            if (LevelScreen.CurrentLevel.Player.Angle < 0)
                            {
                                _offsetX = (15f*_time)/AnimationDuration;
                                _offsetY = 0;
                                if (_time >= AnimationDuration)
                                {
                                    _isAlienMoveAnimation = false;
                                    _lastAngle = -MathHelper.PiOver2;
                                }
                            }
                            if (LevelScreen.CurrentLevel.Player.Angle < _lastAngle && LevelScreen.CurrentLevel.Player.Angle > 0)
                            {
                                _offsetX = (-15f*_time)/AnimationDuration;
                                _offsetY = 0;
                                if (_time >= AnimationDuration)
                                {
                                    _isAlienMoveAnimation = false;
                                    _lastAngle = MathHelper.PiOver2;
                                }
                            }
                        }
                        else
                        {
                            _offsetX = 0;
                            _offsetY = (15f*_time)/AnimationDuration;
                            if (_time >= AnimationDuration)
                            {
                                _isAlienMoveAnimation = false;
                                _lastAngle = 0;
                            }
                        }
                    }
                }
                if (Math.Abs(_lastAngle - (-MathHelper.PiOver2)) < 0.01 && _isAlienMoveAnimation)
                {
                    if (Math.Abs(_lastAngle - LevelScreen.CurrentLevel.Player.Angle) < 0.01 )
                    {
                        _isAlienMoveAnimation = false;
                    }
                    else
                    {
                        if (!_isRotation180)
                        {
                            // From -π/2, angles up to 3.14 slide to 0, and larger angles or angles
                            // below -π/2 slide to π.
                            if (LevelScreen.CurrentLevel.Player.Angle > _lastAngle && LevelScreen.CurrentLevel.Player.Angle < 3.14)
                            {
                                _offsetX = 0;
                                _offsetY = (15f*_time)/AnimationDuration;
                                if (_time >= AnimationDuration)
                                {
                                    _isAlienMoveAnimation = false;
                                    _lastAngle = 0;
                                }
                            }
                            if (LevelScreen.CurrentLevel.Player.Angle > 3.14)
                            {
                                _offsetX = 0;
                                _offsetY = (-15f*_time)/AnimationDuration;
                                if (_time >= AnimationDuration)
                                {
                                    _isAlienMoveAnimation = false;
                                    _lastAngle = (float) Math.PI;
                                }
                            }
                            if (LevelScreen.CurrentLevel.Player.Angle < _lastAngle)
                            {
                                _offsetX = 0;
                                _offsetY = (-15f*_time)/AnimationDuration;
                                if (_time >= AnimationDuration)
                                {
                                    _isAlienMoveAnimation = false;
                                    _lastAngle = (float) Math.PI;
                                }
                            }
                        }
                        else
                        {
                            _offsetX = (-15*_time)/AnimationDuration;
                            _offsetY = 0;
                            if (_time >= AnimationDuration)
                            {
                                _isAlienMoveAnimation = false;
                                _lastAngle = MathHelper.PiOver2;
                            }
                        }
                    }
                }

            }
            else
            {
                // When no slide is running, each of the four exact player angles has a fixed
                // offset: 0 → (0, 15), π/2 → (-15, 0), π → (0, -15) and -π/2 → (15, 0). Any other
                // angle keeps the previous offset.
                if (Math.Abs(LevelScreen.CurrentLevel.Player.Angle - 0) < 0.01 && LevelScreen.CurrentLevel.Player.Alive)
                {
                    _offsetX = 0;
                    _offsetY = 15;
                }

                if (Math.Abs(LevelScreen.CurrentLevel.Player.Angle - MathHelper.PiOver2) < 0.01 && LevelScreen.CurrentLevel.Player.Alive)
                {
                    _offsetX = -15;
                    _offsetY = 0;
                }

                if (Math.Abs(LevelScreen.CurrentLevel.Player.Angle - Math.PI) < 0.01 && LevelScreen.CurrentLevel.Player.Alive)
                {
                    _offsetX = 0;
                    _offsetY = -15;
                }

                if (Math.Abs(LevelScreen.CurrentLevel.Player.Angle - (-MathHelper.PiOver2)) < 0.01 && LevelScreen.CurrentLevel.Player.Alive)
                {
                    _offsetX = 15;
                    _offsetY = 0;
                }

                // Tracking the live player angle here means the next difference test in this
                // method compares against the angle seen this frame.
                _lastAngle = LevelScreen.CurrentLevel.Player.Angle;
            }

            // The antenna must be rebuilt after this so it follows the new sprite position.
            _alienPosition = new Vector2(positionAlien.X, positionAlien.Y) + new Vector2(_offsetX, _offsetY);
            UpdateAntennaParts(gameTime);

            // Example: with HideSecond 10 and 5 seconds left, number = 13 − floor(6.5) = 7, which
            // selects timer frame (1, 3). Full time gives frame (0, 0) and zero time gives (3, 1).
            // The countdown is frozen while the editor is active.
            if (HideSecond > 0 && !EditorManager.IsActive)
            {
                SecondsTime = SecondsTime.Add(gameTime.ElapsedGameTime);
                if (SecondsTime.TotalSeconds > 1)
                {
                    SecondsTime = TimeSpan.Zero;
                    _remaingHideSeconds--;
                    // Disabling stops both Update and Draw, so the alien vanishes when the count
                    // hits zero.
                    if (_remaingHideSeconds == 0)
                    {
                        Enabled = false;
                    }
                }
                int number = 13 - (int)Math.Floor(_remaingHideSeconds / (float)HideSecond * 13);
                _timerAnimation.CurrentFrame = new FramePosition(number / 4, number % 4);
            }
            // The burst is placed at the collision rectangle's centre and updated every frame, so
            // particles created by ShotInPixel move on while the alien is still enabled.
            var effectPositionCoordinate = new Vector2(CollisionRectangle.Center.X, CollisionRectangle.Center.Y);
            _alienDeathEffect.Position = effectPositionCoordinate;
            _alienDeathEffect.Angle = 1.57f;//90 degree

            _alienDeathEffect.Update(gameTime);

            base.Update(gameTime);
        }

        /// <summary>
        /// Rebuilds the antenna as a chain of four 2-pixel segments hanging from the top of the
        /// alien. Each segment starts where the previous one ends, and all bend by a shared sway
        /// value t.
        /// </summary>
        private void UpdateAntennaParts(GameTime gameTime)
        {
            var totalMillisecond = gameTime.TotalGameTime.TotalMilliseconds;

            const int lineWidth = 2;
            const int lineHeight = 2;

            // Sway value t stays between -1 and 1 with a 1600 ms time scale; its sign chooses the
            // bend direction and which edge each segment pivots on.
            double t = Math.Sin(totalMillisecond / 1600.0 + _antennaStartPos);
            // Dot opacity oscillates between 0.6 and 1.0 on a 1300 ms time scale.
            _dotOpacity = (float)(Math.Sin(gameTime.TotalGameTime.TotalMilliseconds / 1300.0 + _antennaStartPos) * 0.2 + 0.8);

            // The base sits on the top edge of the sprite as drawn: half the scaled texture height
            // above the sprite centre, plus one pixel.
            _lineCoordinate[0] = new Vector2(_alienPosition.X, _alienPosition.Y - (float)(_alien.Height * AlienScale / 2) + 1);
            // The first segment points up and leans by up to π/6 either way.
            _lineAngle[0] = (float)(-Math.PI / 2.0 - Math.PI / 6.0 * t);
            _lineOrigin[0] = new Vector2(0, lineHeight / 2);

            // The end of the first segment is found by stepping along its direction by the line
            // width. Because its pivot is at mid-height, the step is then corrected perpendicular
            // to it by that half height. The sign of the correction flips with the new pivot edge.
            if (t < 0)
            {
                var x = _lineCoordinate[0].X + (float)(lineWidth * Math.Cos(_lineAngle[0]) + _lineOrigin[0].Y * Math.Sin(_lineAngle[0]));
                var y = _lineCoordinate[0].Y + (float)(lineWidth * Math.Sin(_lineAngle[0]) - _lineOrigin[0].Y * Math.Cos(_lineAngle[0]));
                _lineCoordinate[1] = new Vector2(x, y);
                _lineOrigin[1] = new Vector2(0, 0);
            }
            else
            {
                var x = _lineCoordinate[0].X + (float)(lineWidth * Math.Cos(_lineAngle[0]) - _lineOrigin[0].Y * Math.Sin(_lineAngle[0]));
                var y = _lineCoordinate[0].Y + (float)(lineWidth * Math.Sin(_lineAngle[0]) + _lineOrigin[0].Y * Math.Cos(_lineAngle[0]));
                _lineCoordinate[1] = new Vector2(x, y);
                _lineOrigin[1] = new Vector2(0, lineHeight);
            }

            // Lean factors grow toward the tip: π/6·t, then 1.25·π/6·t, 1.75·π/6·t and 2.125·π/6·t
            // for segments 0 to 3, so the antenna curls more at its end.
            _lineAngle[1] = (float)(-Math.PI / 2.0 - 3.75 * Math.PI / 18.0 * t);

            // Segments 2 and 3 start exactly at the previous segment's far end; both branches
            // compute the same point and differ only in the pivot edge.
            for (int i = 2; i < 4; i++)
            {
                float x;
                float y;
                if (t < 0)
                {
                    x = _lineCoordinate[i - 1].X + (float)(lineWidth * Math.Cos(_lineAngle[i - 1]));
                    y = _lineCoordinate[i - 1].Y + (float)(lineWidth * Math.Sin(_lineAngle[i - 1]));
                    _lineOrigin[i] = new Vector2(0, 0);
                }
                else
                {
                    x = _lineCoordinate[i - 1].X + (float)(lineWidth * Math.Cos(_lineAngle[i - 1]));
                    y = _lineCoordinate[i - 1].Y + (float)(lineWidth * Math.Sin(_lineAngle[i - 1]));
                    _lineOrigin[i] = new Vector2(0, lineHeight);
                }
                _lineCoordinate[i] = new Vector2(x, y);
                _lineAngle[i] = (float)(-Math.PI / 2.0 - Math.PI / 6.0 * (1.0 + i * 3.0 / 2.0 / 4.0) * t);
            }

            // The dot sits past the end of the last segment, pushed half a line height sideways,
            // with the side set by the sign of t. It uses segment 1's angle for that sideways
            // push.
            if (t < 0)
            {
                var x = _lineCoordinate[3].X + (float) (lineWidth*Math.Cos(_lineAngle[3]) -
                                                        lineHeight*0.5*Math.Sin(_lineAngle[1]));
                var y = _lineCoordinate[3].Y + (float) (lineWidth*Math.Sin(_lineAngle[3]) +
                                                        lineHeight*0.5*Math.Cos(_lineAngle[1]));
                _dotCoordinate = new Vector2(x + 0.5f, y + 0.5f);
            }
            else
            {
                var x = _lineCoordinate[3].X + (float) (lineWidth*Math.Cos(_lineAngle[3]) +
                                                        lineHeight*0.5*Math.Sin(_lineAngle[1]));
                var y = _lineCoordinate[3].Y + (float) (lineWidth*Math.Sin(_lineAngle[3]) -
                                                        lineHeight*0.5*Math.Cos(_lineAngle[1]));
                _dotCoordinate = new Vector2(x + 0.5f, y + 0.5f);
            }

            // The dot tilts opposite to the sway, up to 17π/48 radians.
            _dotAngle = -(float)(17.0 * Math.PI / 48.0 * t);
        }


        /// <summary>
        /// Moves DrawOffset around a circle of radius 5 by one step per call. Draw adds DrawOffset
        /// to the timer's origin, so the timer sprite appears to float.
        /// </summary>
        private void ProccessFloating()
        {
			DrawOffset.X = -_floatRadius.X * (float)Math.Cos(_floatIncrement * _floatSpeed * 0.01f);
			DrawOffset.Y = _floatRadius.Y * (float)Math.Sin(_floatIncrement * _floatSpeed * 0.01f);
			_floatIncrement++;
        }

        #endregion

        #region Abstract Methods

        /// <summary>
        /// Writes one XML element with the cell, the rotation in degrees and the hide seconds.
        /// Example: &lt;alien cellX="3" cellY="7" rotate="0" hide="10"  /&gt;.
        /// </summary>
        public override string SerializeState()
        {
            return
                String.Format("<alien cellX=\"{0}\" cellY=\"{1}\" rotate=\"{2}\" hide=\"{3}\"  />", GetCellInMap().X,
                              GetCellInMap().Y, AngleInDegrees(Angle), HideSecond);
        }

        /// <summary>
        /// Draws the timer, the alien sprite and the antenna until the alien is shot. After a hit
        /// only the particle burst is drawn, until the delayed disable stops drawing altogether.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch, float alpha = 255.0f)
        {
            if (!Enabled)
            {
                return;
            }

            if(!_isShoted)
            {
                var position = Camera.WorldToScreen(CenterOriginOffset(WorldRectangle, FrameWidth, FrameHeight));
                // The timer takes the object's colour channels and opacity, each scaled from 0–1
                // to 0–255.
                spriteBatch.Draw(_timer, position, _timerAnimation.FrameRectangle, Color.FromNonPremultiplied((int)(255 * RedChannel), (int)(255 * GreenChannel), (int)(255 * BlueChannel), (int)(255 * Opacity)), Angle, Origin + DrawOffset, SpriteEffects.None, DrawDepth);

                // A 100×100 region is cut from each 256×256 animation frame and drawn at quarter
                // scale at the offset position, rotated with the camera.
                var rect = new Rectangle(Animations[CurrentAnimation].FrameRectangle.X + 77, Animations[CurrentAnimation].FrameRectangle.Y + 86, 100, 100);
                spriteBatch.Draw(Animations[CurrentAnimation].Texture, _alienPosition, rect,
                                 Color.White,
                                 Angle,
                                 new Vector2(_alien.Width / 2f, _alien.Height / 2f), AlienScale, SpriteEffects.None, 0.0f);
                DrawAntennaParts(spriteBatch);
            }
            _alienDeathEffect.Draw(spriteBatch);
        }

        /// <summary>
        /// The antenna points are computed unrotated around _alienPosition. Each one is rotated
        /// about that centre by the camera angle, and each segment's own angle is added to it, so
        /// the antenna turns with the sprite.
        /// </summary>
        private void DrawAntennaParts(SpriteBatch spriteBatch)
        {
            Vector2 rotationPositionPart;
            for (int i = 0; i < LineNum; i++)
            {
                rotationPositionPart = Vector2.Transform(_lineCoordinate[i] - _alienPosition,
                                                                    Matrix.CreateRotationZ(Angle));
                spriteBatch.Draw(_line, _alienPosition + rotationPositionPart, null,
                                                    Color.White,
                                                    Angle + _lineAngle[i],
                                                    _lineOrigin[i],
                                                    1, SpriteEffects.None, 1);
            }
            rotationPositionPart = Vector2.Transform(_dotCoordinate- _alienPosition,
                                                                    Matrix.CreateRotationZ(Angle));
            // The dot's alpha is _dotOpacity from UpdateAntennaParts. It pivots at half width and
            // height divided by 1.6 and is drawn at the sprite's scale.
            spriteBatch.Draw(_dot, _alienPosition + rotationPositionPart, null,
                                                 new Color(1f, 1f, 1f, _dotOpacity),
                                                 Angle + _dotAngle,
                                                 new Vector2(_dot.Width / 2f, (float)(_dot.Height / 1.6)), AlienScale, SpriteEffects.None, 0.0f);
        }

        /// <summary>
        /// Editor controls act on key release: releasing LeftShift adds 5 seconds of hide time and
        /// releasing LeftControl removes 5. Each change shows the new value and restarts the
        /// countdown.
        /// </summary>
        public override void EditorHandleInput(InputState input)
        {
            base.EditorHandleInput(input);

            if (input.CurrentKeyboardStates[0].IsKeyUp(Keys.LeftShift) && input.LastKeyboardStates[0].IsKeyDown(Keys.LeftShift))
            {
                HideSecond += 5;
                EditorManager.DebugText.Text = HideSecond + " sec";
                SetHideTime(HideSecond);
            }
            if (input.CurrentKeyboardStates[0].IsKeyUp(Keys.LeftControl) && input.LastKeyboardStates[0].IsKeyDown(Keys.LeftControl))
            {
                HideSecond -= 5;
                // Clamps at zero. Example: at 5 seconds one release gives 0, and a further release
                // stays at 0, which turns the countdown off.
                HideSecond = Math.Max(HideSecond, 0);
                EditorManager.DebugText.Text = HideSecond + " sec";
                SetHideTime(HideSecond);
            }
        }

        #endregion

        #region Implementation of IShotRespond

        /// <summary>
        /// A bullet hit: the first hit hides the sprite, plays the sound for this alien's id and
        /// emits 40 particles. It then schedules Enabled to turn false after 0.2 s, which is how
        /// long the burst stays visible. The method returns false on every path.
        /// </summary>
        public bool ShotInPixel(Weapon.Bullet bullet, Vector2 collision)
        {
            // The flag makes this run once, so a second bullet during the 0.2 s delay adds no
            // sound or particles.
            if (_isShoted)
            {
                return false;
            }

            _isShoted = true;
            switch (_alienId)
            {
                case 1:
                    AudioManager.PlaySound("AlienDeath");
                    break;
                case 2:
                    AudioManager.PlaySound("AlienDeath1");
                    break;
                case 3:
                    AudioManager.PlaySound("AlienDeath2");
                    break;
            }

            _alienDeathEffect.ParticleTexture = _alienDeathTexture;
            for (int i = 0; i < 40; i++)
            {
                _alienDeathEffect.CreateRandomParticle();
            }
            Engine.GameTimer.Timer.Instance.AddTimer(TimeSpan.FromSeconds(0.2), () =>
            {
                Enabled = false;
            }, "");

            return false;
        }

        #endregion
    }
}

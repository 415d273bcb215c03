/*
 * A score star that, when earned, lights up after a delay based on its index. Lighting it throws
 * particles, and then the star either fires a burst of collect particles on the game screen or
 * plays its lamp sound elsewhere. Stars that are not earned just show an off texture, with a
 * white, 40 % opaque variant on the game screen. A collect effect follows the star's centre each
 * frame and is drawn over it.
 */
using SpaceKitty.Engine.Audio;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.UI;
using SpaceKitty.Objects.Effects;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace SpaceKitty.Objects.UI
{
    class ScoreStar : UISpriteControl
    {
        private readonly bool _on;
        private readonly int _index;
        /// <summary>
        /// Measured in units that Update multiplies by Speed to get seconds.
        /// </summary>
        private readonly float _startDelay;
        private const float Speed = 0.5f;
        private readonly bool _isGameScreen;
        private bool _starSoundPlayed;
        private bool _winSoundPlayed;
        private bool _collectAnimationPlayed;
        private readonly Texture2D _collectTexture;
        private readonly Texture2D _starTexture;
        private CollectEffect _collectEffect;
        private float _time;

        /// <summary>
        /// Optional. When set, it receives a particle throw at the star's centre as the star
        /// lights.
        /// </summary>
        public Effects.AchievementsParticleSystem.ParticleController StarController
        {
            get; set;
        }

        public ScoreStar(ContentManager content, int index, bool on, bool isGameScreen = false)
        {
            _on = on;
            _index = index;
            _isGameScreen = isGameScreen;
            // Delay scaled by Speed: index 2 lights at (2*0.46+0.5)*0.5=0.71 s after
            // creation; on the game screen all stars start at once.
            _startDelay = _isGameScreen ? 0 : index * 0.46f + 0.5f;
            Opacity = 1;
            var onTexture = content.Load<Texture2D>("Sprites\\ScoreBoard\\StarOn" + SpaceKitty.ResourceSuff);
            var offTexture = isGameScreen ? content.Load<Texture2D>("Sprites\\ScoreBoard\\WhiteStar" + SpaceKitty.ResourceSuff) : content.Load<Texture2D>("Sprites\\ScoreBoard\\StarOff" + SpaceKitty.ResourceSuff);
            if (on)
            {
                // Earned stars start Off and switch to On once Update's timeline reaches them.
                Animations.Add("Off", new AnimationStrip(offTexture, offTexture.Width, offTexture.Height, "Off"));
                Animations.Add("On", new AnimationStrip(onTexture, onTexture.Width, onTexture.Height, "On"));
                PlayAnimation("Off");
            }
            else
            {
                if (isGameScreen)
                    Opacity = .4f;
                Animations.Add("Off", new AnimationStrip(offTexture, offTexture.Width, offTexture.Height, "Off"));
                PlayAnimation("Off");
            }

            _collectTexture = content.Load<Texture2D>(@"Sprites\Effects\AlienCollectParticle");
            _collectEffect = new CollectEffect(content.Load<Texture2D>(@"Sprites\Effects\AlienCollectParticle"));
            _starTexture = content.Load<Texture2D>("Sprites/Achievements/star");


            Size = new Vector2(264, 264);
            Enabled = true;
        }

        public override void Update(GameTime gameTime)
        {
            // Star centre in screen pixels: layout position plus half the size, times the
            // resolution scale.
            var starGlobalPosition = (LayoutLocation + (Size / 2)) * Camera.ResolutionScale;
            _collectEffect.Position = starGlobalPosition;
            _collectEffect.Angle = 1.57f;
            // The collect effect is updated before the early return, so its particles keep moving
            // even for stars that are not earned.
            _collectEffect.Update(gameTime);
            if (!_on)
            {
                base.Update(gameTime);
                return;
            }
            float seconds = (float)gameTime.ElapsedGameTime.TotalSeconds;
            _time += seconds;
            // Window-based timeline in units of Speed; each window is only entered once as _time
            // increases, but a long frame can skip a narrow one, e.g. the 0.05-wide particle
            // throw.
            if (_time > _startDelay*Speed && _time <= ((_startDelay + 0.05f) * Speed))
            {
                PlayAnimation("On");
                if (StarController != null)
                    StarController.ThrowParticlesFromPosition((LayoutLocation + (Size / 2)) * Camera.ResolutionScale, 15);
            }
            if (_time > ((_startDelay + 0.05f) * Speed) && _time <= ((_startDelay + 0.45f) * Speed))
            {
                PlayAnimation("On");
            }
            if (_time > ((_startDelay + 0.45) * Speed) && _time <= ((_startDelay + 0.5f) * Speed))
            {
                PlayAnimation("On");
            }
            if (_time > ((_startDelay + 0.5f) * Speed) && _time <= ((_startDelay + 0.6f) * Speed))
            {
                PlayAnimation("On");
            }
            if (_time > ((_startDelay + 0.6f) * Speed) && _time <= ((_startDelay + 0.7f) * Speed))
            {
                PlayAnimation("On");
            }
            if (_time > ((_startDelay + 0.7f) * Speed) && _time <= ((_startDelay + 0.8f) * Speed))
            {
                PlayAnimation("Off");
            }
            // From 0.4 units on, the star stays On. For index 0 off the game screen the delay is
            // 0.5, so this starts once more than 0.45 s have passed.
            if (_time > ((_startDelay + 0.4f) * Speed))
            {
                if (!_collectAnimationPlayed && _isGameScreen)
                {
                    _collectEffect.ParticleTexture = _starTexture;
                    // Reuses the collect effect with the star texture and emits 50 particles once.
                    // The flag stops it from repeating.
                    for (int i = 0; i < 50; i++)
		            {
		                 _collectEffect.CreateRandomBasicParticle();
			        }
                    _collectAnimationPlayed = true;
                }
                if (!_starSoundPlayed && !_isGameScreen)
                {
                    // The first star also plays Complete. Every star plays a lamp sound numbered
                    // from 1, e.g. index 1 plays Lamp2, and only once.
                    if (_index == 0)
                        AudioManager.PlaySound("Complete");
                    AudioManager.PlaySound("Lamp" + (_index + 1));
                    _starSoundPlayed = true;
                }
                PlayAnimation("On");
            }
            if (_time > ((_startDelay + 1.5f) * Speed) && _index == 2 && _on && !_winSoundPlayed)
            {
                _winSoundPlayed = true;
            }
            base.Update(gameTime);
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
            _collectEffect.Draw(spriteBatch);
        }
    }
}

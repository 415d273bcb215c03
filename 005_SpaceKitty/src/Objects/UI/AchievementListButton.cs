/*
 * One row of the achievement list: a background strip with the achievement's icon, title and a
 * share button, in one of two layouts. With showDescription the row is 786x128, scaled down on
 * non-wide screens, and adds a description; without it the row is a fixed 691.75x96 with an
 * unlocked caption instead. Locked achievements show a placeholder icon and get no share button,
 * and Unlock later swaps in the real icon. Sharing sends the title as plain text through an
 * Android send intent.
 */
using System.ComponentModel;
using Android.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SpaceKitty.Analytics;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.UI;
using SpaceKitty.Engine.UI.Button;
using SpaceKitty.Entity.Progress;
using SpaceKitty.Managers;

namespace SpaceKitty.Objects.UI
{
    internal class AchievementListButton : UIButton
    {
        private readonly AchievementIcon _icon;
        private readonly IAchievement _achievement;
        private readonly UIText _title;
        private readonly UIText _unlockText;
        private readonly UIText _description;
        private readonly SimpleButton _twitter;
        private readonly Texture2D _texture;

        public AchievementListButton(ContentManager content, Texture2D texture, IAchievement achievement, bool unlock, bool showDescription = true)
        {
            _achievement = achievement;

            _texture = content.Load<Texture2D>("Sprites\\Buttons\\AchievementBack" + SpaceKitty.ResourceSuff);
            // Cell (4,1) of the icon sheet is the placeholder shown for every locked achievement.
            var framePosition = unlock ? _achievement.IconPosition : new FramePosition(4, 1);

            if (showDescription)
            {
                // On non-wide screens every size and position in this layout is multiplied by this
                // factor, e.g. 786 x 0.8015267 is about 630 and 128 becomes about 102.6.
                var scale = Camera.IsNotWideScreen ? 0.8015267f : 1f;

                Size = new Vector2(786f * scale, 128f*scale);

                Animations.Add("Back", new AnimationStrip(_texture, _texture.Width, _texture.Height, "Back"));
                PlayAnimation("Back");

                _icon = new AchievementIcon(texture, framePosition) {Size = new Vector2(128f * scale, 128f * scale)};
                // Title and description both start at x 165 (about 132 when scaled), right of the
                // icon, at y 30 and 70.
                _title = new UIText(content, "AchievementTitleFont"+ SpaceKitty.FontSuff, _achievement.Title,
                    new Rectangle((int) (165f*scale), (int) (30f * scale), (int) (300f*scale), (int) (30f*scale)),
                    Alignment.Left) {Opacity = 0.9f, Scale = new Vector2(scale, scale)};
                _description = new UIText(content, "AchievementFont" + SpaceKitty.FontSuff, _achievement.Description,
                    new Rectangle((int) (165f*scale), (int) (70f*scale), (int) (300f*scale), (int) (30f*scale)),
                    Alignment.Left) {Opacity = 0.5f, Scale = new Vector2(scale, scale)};

                var tw = content.Load<Texture2D>("Sprites/Buttons/Social/Twitter");
                _twitter = new SimpleButton(tw, () =>
                {
                    SharingAchievements();
                    AnalyticsTracker.Instance.TrackBadgeSharing(achievement.Title);
                })
                {
                    Align = Alignment.Right | Alignment.Top,
                    Size = new Vector2(118, 118),
                    Margin = new Offset(0, 10f, 12, 0)
                };
            }
            else
            {
                // This layout uses fixed sizes with no widescreen scaling.
                Size = new Vector2(691.75f, 96f);

                Animations.Add("Back", new AnimationStrip(_texture, _texture.Width, _texture.Height, "Back"));
                PlayAnimation("Back");

                _icon = new AchievementIcon(texture, framePosition){Size = new Vector2(96f, 96f)};
                _title = new UIText(content, "AchievementFont" + SpaceKitty.FontSuff, _achievement.Title,
                    new Rectangle(130, 54, 300, 30), Alignment.Left);

                _unlockText = new UIText(content, "AchievementFontMini" + SpaceKitty.FontSuff,
                    LocalizationManager.Instance["AchievementUnlocked"],
                    new Rectangle(130, 15, 300, 30), Alignment.Left);

                var tw = content.Load<Texture2D>("Sprites/Buttons/Social/Twitter");
                _twitter = new SimpleButton(tw, () =>
                {
                    AnalyticsTracker.Instance.TrackBadgeSharing(achievement.Title);
                    SharingAchievements();
                }) { Align = Alignment.Right | Alignment.Top, Size = new Vector2(94, 94), Margin = new Offset(0,4,6,0) };

                // _unlockText exists only in this layout and _description only in the other, which
                // is why the description is added under a check below.
                Childrens.Add(_unlockText);
            }

            Childrens.Add(_icon);
            Childrens.Add(_title);

            if (showDescription)
                Childrens.Add(_description);

            // The share button is attached only if unlocked at construction; Unlock does not add
            // it later.
            if (unlock)
                Childrens.Add(_twitter);

            Enabled = true;
        }

        public void Unlock()
        {

            // Only the icon frame changes; the text and children stay as built.
            _icon.FramePosition = _achievement.IconPosition;
        }

        public void SharingAchievements()
        {
            // ACTION_SEND with a text/plain type lets Android resolve which app receives the
            // hashtag, title and smiley text.
            var sendIntent = new Intent();
            sendIntent.SetAction(Intent.ActionSend);
            sendIntent.PutExtra(Intent.ExtraText, "#SpaceKitty - " + _achievement.Title + " :)");
            sendIntent.SetType("text/plain");
            Game.Activity.StartActivity(sendIntent);
        }
    }
}

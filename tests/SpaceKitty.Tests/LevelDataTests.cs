using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using SpaceKitty.Engine;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Managers;
using SpaceKitty.Objects;
using SpaceKitty.Objects.Tile;
using Xunit;

namespace SpaceKitty.Tests
{
    /// <summary>
    /// A game with a graphics device and its screen manager, so level objects can load their
    /// textures from the shipped content.
    /// </summary>
    public class LevelContent : IDisposable
    {
        public readonly Game Game = new Game();
        public readonly ContentManager Content;

        public LevelContent()
        {
            ((IGraphicsDeviceManager)new GraphicsDeviceManager(Game)).CreateDevice();
            // Only constructed; the reference is not kept here.
            new ScreenManager(Game);
            Content = new ContentManager(Game.Services, "Content");
            Game.Activity = new AndroidGameActivity();
            var loaded = new TaskCompletionSource();
            LevelManager.LoadLevelStruct(@"Content\Levels\LevelStruct.xml", () => loaded.SetResult());
            // Fails after 10 s rather than blocking the fixture for good.
            Assert.True(loaded.Task.Wait(TimeSpan.FromSeconds(10)));
        }

        public void Dispose()
        {
            Game.Dispose();
        }
    }

    public class LevelDataTests : IClassFixture<LevelContent>
    {
        private readonly ContentManager _content;

        public LevelDataTests(LevelContent content)
        {
            _content = content.Content;
        }

        /// <summary>
        /// Reads the level as LevelManager.LoadLevelAsync does, but parses it on this thread, which
        /// owns the graphics device (the game's loop is not running to take textures made elsewhere).
        /// </summary>
        private Level Load(string path)
        {
            // Asset paths use '/', while the level struct paths use '\'.
            using (var reader = new StreamReader(Game.Activity.Assets.Open(path.Replace(@"\", "/"))))
            {
                var level = LevelManager.Parse(_content, reader.ReadToEnd());
                level.Path = path;
                return level;
            }
        }

        [Fact]
        public void EveryLevelTheStructNamesLoadsWithItsNumbersFromThePathThreeAliensAPlayerAndADoor()
        {
            // The struct holds five chapters.
            Assert.Equal(5, LevelManager.LevelStruct.Count);
            // Three aliens per level, so MaxAliens is the level count × 3; for example, 100 levels
            // give 300.
            Assert.Equal(LevelManager.LevelStruct.Sum(chapter => chapter.Levels.Count) * 3, LevelManager.MaxAliens);
            foreach (var chapter in LevelManager.LevelStruct)
            {
                for (var i = 0; i < chapter.Levels.Count; i++)
                {
                    var level = Load(chapter.Levels[i].Path);
                    Assert.Equal(chapter.Name, level.Chapter);
                    // Level numbers are one-based strings, while GetLevelNumber is zero-based.
                    Assert.Equal((i + 1).ToString(), level.Number);
                    Assert.Equal(LevelManager.LevelStruct.IndexOf(chapter), LevelManager.GetChapterNumber(level));
                    Assert.Equal(i, LevelManager.GetLevelNumber(level));
                    Assert.Equal(3, level.Objects.OfType<Alien>().Count());
                    Assert.Single(level.Objects.OfType<Door>());
                    // The player must be the last object, so it is drawn last.
                    Assert.Same(level.Player, level.Objects.Last());
                }
            }
        }

        [Fact]
        public void TheParserClampsZoomReadsItWithADotSkipsUnknownTagsAndDrawsAliensThenThePlayerLast()
        {
            var culture = CultureInfo.CurrentCulture;
            // de-DE uses a comma as the decimal separator, yet "0.5" must still read as 0.5.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var level = LevelManager.Parse(_content,
                    "<level name=\"t\" zoom=\"0.5\" rotate=\"90\">\n<player cellX=\"2\" cellY=\"3\" direction=\"right\" />\n" +
                    "<alien cellX=\"1\" cellY=\"1\" />\n<comet cellX=\"0\" cellY=\"0\" />\n<block cellX=\"4\" cellY=\"5\" />\n<alien cellX=\"2\" cellY=\"1\" />\n</level>");
                Assert.Equal(0.5f, level.StartZoom);
                Assert.Equal(90, level.CameraRotate);
                // The unknown comet tag is skipped; the block comes first, the aliens follow in
                // file order and the player is last.
                Assert.Equal(new[] { typeof(Block), typeof(Alien), typeof(Alien), typeof(Player) }, level.Objects.Select(o => o.GetType()));
                // World location is 1000 + cell × 64 on each axis: the alien at (2, 1) lands at
                // (1128, 1064).
                Assert.Equal(new Vector2(1000 + 2 * 64, 1000 + 1 * 64), level.Objects[1].WorldLocation);
                Assert.Equal(new Vector2(1000 + 4 * 64, 1000 + 5 * 64), level.Objects[0].WorldLocation);

                // A zoom above 2 is clamped: 3.5 becomes 2.
                Assert.Equal(2f, LevelManager.Parse(_content, "<level name=\"t\" zoom=\"3.5\" rotate=\"0\" />").StartZoom);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void OnlyAWinAddsAProgressEntryForTheNextLevelAndTheLastLevelOfAChapterOpensTheNextChapter()
        {
            var chapters = LevelManager.LevelStruct;
            var progress = ProgressManager.Instance.Summary.LevelsProgress;

            // A loss on the second level adds no entry for the third.
            ProgressManager.Instance.AddResultAsync(chapters[0].Levels[1].Path, false, TimeSpan.FromSeconds(5), 2, 0);
            Assert.DoesNotContain(progress, entry => entry.LevelPath == chapters[0].Levels[2].Path);

            ProgressManager.Instance.AddResultAsync(chapters[0].Levels[1].Path, true, TimeSpan.FromSeconds(5), 2, 0);
            Assert.Contains(progress, entry => entry.LevelPath == chapters[0].Levels[2].Path);

            ProgressManager.Instance.AddResultAsync(chapters[0].Levels.Last().Path, true, TimeSpan.FromSeconds(5), 3, 0);
            // A win on a chapter's last level adds the first level of the next chapter.
            Assert.Contains(progress, entry => entry.LevelPath == chapters[1].Levels[0].Path);
        }
    }
}

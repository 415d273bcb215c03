/*
 * Plays level 1-5 through LevelPlay's helpers and checks what follows: the walk to the door and
 * its score board, a gravity block's turn, and a shut door with a spike death and restart. Each
 * test reaches the level through LevelPlay.Start, which first returns to the start menu, and every
 * read of game state goes through RunningGame.OnGame so it runs on the game's thread between
 * frames.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using SpaceKitty.Engine.Graphics;
using SpaceKitty.Engine.ScreenManager;
using SpaceKitty.Managers;
using SpaceKitty.Objects.Tile;
using SpaceKitty.Objects.UI;
using SpaceKitty.Objects.Weapon;
using SpaceKitty.Screens;
using SpaceKitty.Screens.Popup;
using Xunit;

namespace SpaceKitty.JobTests
{
    public class LevelPlayTests : IDisposable
    {
        /// <summary>
        /// xUnit calls Dispose after each test, passed or failed, so the next test starts from the
        /// start menu.
        /// </summary>
        public void Dispose()
        {
            LevelPlay.BackToStart();
        }

        [Fact]
        public void TheCatWalksPastEachKindOfObjectToTheDoorAndTheScoreBoardShowsThreeStarsAndItsCoins()
        {
            // Level 1-5 holds every kind of object; its bottom row leads past aliens, a key, a
            // button that opens a gate and a portal to the door.
            LevelPlay.Start(1, 5);
            // The coin total is read before play so the reward can be checked as a difference.
            var coins = RunningGame.OnGame(() => ProgressManager.Instance.CoinsCount);
            LevelPlay.Tap(17, 6);
            LevelPlay.WaitCell(15, 6);
            // This second tap goes out only once the cat is seen at cell (15,6); Tap itself then
            // waits until the cat stands ready to shoot again.
            LevelPlay.Tap(17, 6);

            // The level is won when the score board comes on top.
            RunningGame.WaitUntil(() => ScreenManager.CurrentInstance.CurrentTopScreen is ScoreBoardScreen);
            Assert.Equal(3, RunningGame.OnGame(() => ScoreManager.AlienCount));
            // A star that lights has an "On" look.
            Assert.Equal(3, RunningGame.OnGame(() => LevelPlay.Controls<ScoreStar>(ScreenManager.CurrentInstance.CurrentTopScreen).Count(star => star.Animations.ContainsKey("On"))));
            Assert.Equal(4, ScoreManager.LastCoinReward);
            // The reward of 4 must have been added to the total read before the level.
            Assert.Equal(coins + 4, RunningGame.OnGame(() => ProgressManager.Instance.CoinsCount));
            // Levels[5] is the sixth level of chapter 1, the one after 1-5, since the indexes
            // start at zero as in Start's number - 1.
            var next = RunningGame.OnGame(() => LevelManager.LevelStruct[0].Levels[5].Path);
            Assert.Contains(RunningGame.OnGame(() => ProgressManager.Instance.Summary.LevelsProgress.ToList()), entry => entry.LevelPath == next);
        }

        [Fact]
        public void AGravityBlockTurnsTheWorldForTheCatThatReachesItJustAfterAShotCrossedIt()
        {
            LevelPlay.Start(1, 5);
            Assert.True(RunningGame.OnGame(() =>
            {
                var block = LevelScreen.CurrentLevel.Objects.OfType<GBlock>().First();
                var player = LevelScreen.CurrentLevel.Player;
                // What the weapons and the cat's update call, a shot first.
                block.ShotInPixel(new Laser(block.WorldCenter, 0, player, WeaponManager.ShotTexture), block.WorldCenter);
                // The cat is put on the block only after the shot, so PlayerActive sees a cat
                // arriving just after a shot crossed the block.
                player.WorldLocation = block.WorldLocation;
                block.PlayerActive();
                // The test passes only if these calls started a smooth camera turn.
                return Camera.IsSmoothRotation;
            }));
        }

        [Fact]
        public void ADoorStaysShutWhileAKeyIsLeftAndTheCatThatDiesOnASpikeStartsTheLevelAgain()
        {
            LevelPlay.Start(1, 5);
            var path = RunningGame.OnGame(() => LevelScreen.CurrentLevel.Path);
            // The death count is read under the level's path before play, so one more afterwards
            // shows the spike death was recorded there.
            var deaths = RunningGame.OnGame(() => ProgressManager.Instance.GetLevelProgress(path).DeathCount);
            // A layout of the level, started as the editor restarts its level: the door is on the way
            // to a spike and the key out of reach.
            RunningGame.OnGame(() =>
            {
                // Seven blocks, x 0 to 6 on row 6, make the floor. The cat starts at (1,5), the
                // door at (3,5) stands between it and the spike at (5,5), and the key at (3,2) is
                // above them.
                var layout = LevelManager.Parse(LevelScreen.CurrentScreen.Content, "<level name=\"t\" zoom=\"1.2\" rotate=\"0\">\n" +
                    string.Concat(Enumerable.Range(0, 7).Select(x => "<block cellX=\"" + x + "\" cellY=\"6\" />\n")) +
                    "<key cellX=\"3\" cellY=\"2\" rotate=\"0\" />\n<door cellX=\"3\" cellY=\"5\" rotate=\"0\" />\n<spike cellX=\"5\" cellY=\"5\" />\n" +
                    "<player cellX=\"1\" cellY=\"5\" direction=\"right\" />\n</level>");
                // Taking the real level's path makes the death count against the same progress
                // entry read above.
                layout.Path = path;
                LevelScreen.CurrentScreen.StartLevel(layout);
            });
            RunningGame.WaitUntil(LevelPlay.Ready);
            // This level object is kept so that the restart can be seen as a different
            // CurrentLevel.
            var layoutLevel = RunningGame.OnGame(() => LevelScreen.CurrentLevel);
            LevelPlay.Tap(5, 5);

            RunningGame.WaitUntil(() => !LevelScreen.CurrentLevel.Player.Alive);
            // The cat died on the spike's cell, so it went past the door's cell.
            Assert.Equal(new Vector2(5, 5), RunningGame.OnGame(LevelPlay.Cell));
            Assert.False(RunningGame.OnGame(() => layoutLevel.Objects.OfType<Door>().Single().IsUsed));
            Assert.Equal(deaths + 1, RunningGame.OnGame(() => ProgressManager.Instance.GetLevelProgress(path).DeathCount));

            // A restart puts a new level in place, which must be ready before the cat's cell is
            // read.
            RunningGame.WaitUntil(() => LevelScreen.CurrentLevel != layoutLevel && LevelPlay.Ready());
            Assert.True(RunningGame.OnGame(() => LevelScreen.CurrentLevel.Player.Alive));
            Assert.Equal(new Vector2(2, 6), RunningGame.OnGame(LevelPlay.Cell));
        }
    }
}

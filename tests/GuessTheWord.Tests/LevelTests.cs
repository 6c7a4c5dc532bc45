/*
 * Drives the game through scripted DeviceRun commands and checks the text dump of each resulting
 * screen, where screens[0] is the start screen and screens[i] follows command i. The tests open a
 * level package from its dialog, answer levels right and wrong, zoom pictures, restart to see
 * saved progress, and count right answers up to the interstitial ad. Every index into screens is a
 * command count, so changing a script shifts all later indexes.
 */
using System.Linq;
using Xunit;

namespace GuessTheWord.Tests
{
    public class LevelTests
    {
        // Orignal, package 2, its one level: STAR.
        static readonly string[] OpenStar = { "tap 142", "item 1", "item 0" };

        [Fact]
        public void PackageChosenShowsTheGridOfItsLevels()
        {
            using (DeviceRun run = new DeviceRun())
            {
                // Button 142 raises the package dialog, and item 1 picks from it, leaving a grid
                // in the package background with exactly one level tile.
                string[] screens = run.Play("tap 142", "item 1");
                Assert.Contains("dialog \"Select Level Package\"", screens[1]);
                Assert.Contains("TextView \"Level Package 2\"", screens[1]);
                Assert.DoesNotContain("dialog", screens[2]);
                Assert.DoesNotContain("Button 142", screens[2]);
                Assert.Contains("ImageView bg=orignalg", screens[2]);
                Assert.Equal(1, DeviceRun.Count(screens[2], "itemImage bitmap=64x64\n *TextView itemText \"LEVEL 1\""));
            }
        }

        [Fact]
        public void RightAnswerPaysTenPointsAndScoresOnlyTheFirstTime()
        {
            using (DeviceRun run = new DeviceRun())
            {
                // Commands 1–3 open STAR, 4–7 spell it, 8 waits back to the grid and 9 reopens it,
                // so 10–13 spell it again on an already solved level; screen 3 is the fresh level.
                string[] screens = run.Play(OpenStar.Concat(DeviceRun.Star).Append("wait").Append("item 0").Concat(DeviceRun.Star).ToArray());
                Assert.Equal(4, DeviceRun.Count(screens[3], "ImageView 15\\d bitmap=200x200$"));
                Assert.Equal(4, DeviceRun.Count(screens[3], "Button 20\\d bg=alp_btn1 disabled"));
                Assert.Equal(12, DeviceRun.Tiles(screens[3]).Count);
                Assert.Contains("\"Awesome +10 Points\"", screens[7]);
                Assert.Contains("\"POINTS : 10\"", screens[7]);
                // The leaderboard receives 100 for 10 points; the restart test's 200 for 20 points
                // shows the same factor of ten.
                Assert.Contains("heyzap: submitScore 100 (100) to LEADERBOARD_LEVEL_ID", screens[7]);
                Assert.Contains("TextView itemText \"STAR\"", screens[8]);
                Assert.DoesNotContain("dialog", screens[8]);
                Assert.Contains("\"RIGHT GUESS ! \"", screens[13]);
                Assert.Contains("\"POINTS : 10\"", screens[13]);
                // A repeat solve shows a different message and changes neither the points nor the
                // leaderboard.
                Assert.DoesNotContain("submitScore", screens[13]);
            }
        }

        [Fact]
        public void WrongAnswerPaysNothingAndATappedSlotGivesItsLetterBack()
        {
            using (DeviceRun run = new DeviceRun())
            {
                // Commands 4–7 fill the four slots in a wrong order and 8 taps the first slot, so
                // screen 7 shows the verdict and screen 8 the undo.
                string[] screens = run.Play(OpenStar.Concat(new[] { "tap R", "tap A", "tap T", "tap S", "tap 200" }).ToArray());
                int tilesR = DeviceRun.Tiles(screens[3]).Values.Count(v => v == "R");
                Assert.Contains("\"WRONG GUESS !\"", screens[7]);
                Assert.Contains("\"POINTS : 0\"", screens[7]);
                // Placing a letter takes one R tile out of the pool; tapping slot 200 empties and
                // disables it and brings the count back.
                Assert.Equal(tilesR - 1, DeviceRun.Tiles(screens[7]).Values.Count(v => v == "R"));
                Assert.Contains("Button 200 bg=alp_btn1 disabled", screens[8]);
                Assert.Equal(tilesR, DeviceRun.Tiles(screens[8]).Values.Count(v => v == "R"));
            }
        }

        [Fact]
        public void DoubleLevelHasTwoRowsOfSlotsAndSixteenTiles()
        {
            using (DeviceRun run = new DeviceRun())
            {
                // Button 144 is the double-word package; index 3 is the level after the two item
                // picks.
                string level = run.Play("tap 144", "item 0", "item 0")[3];
                Assert.Equal(2, DeviceRun.Count(level, "ImageView 15\\d"));
                Assert.Equal(2, DeviceRun.Count(level, "TableRow\n *Button 20\\d"));
                // Nine slots are split over two rows that each start with a slot button, with two
                // pictures and sixteen tiles instead of twelve.
                Assert.Equal(9, DeviceRun.Count(level, "Button 20\\d"));
                Assert.Equal(16, DeviceRun.Tiles(level).Count);
            }
        }

        [Fact]
        public void OrignalPictureZoomsAndBackWhileASinglePictureDoesNot()
        {
            using (DeviceRun run = new DeviceRun())
            {
                // Two taps on picture 150 scale it to 2x2 and then back to 1x1.
                string[] screens = run.Play(OpenStar.Concat(new[] { "tap 150", "tap 150" }).ToArray());
                Assert.Contains("ImageView 150 bitmap=200x200 anim=scale=2x2 offset=0,0", screens[4]);
                Assert.Contains("ImageView 150 bitmap=200x200 anim=scale=1x1 offset=0,0", screens[5]);
            }
            using (DeviceRun run = new DeviceRun())
            {
                // In the package behind button 143 the picture is disabled, so a tap starts no
                // animation.
                string single = run.Play("tap 143", "item 0", "item 0", "tap 150")[4];
                Assert.Contains("ImageView 150 bitmap=200x200 disabled", single);
                Assert.DoesNotContain("anim", single);
            }
        }

        [Fact]
        public void PointsAndSolvedLevelsAreKeptAcrossStarts()
        {
            using (DeviceRun run = new DeviceRun())
            {
                // The first Play solves STAR; the second starts the game again in the same run, so
                // it reads only what was saved.
                run.Play(OpenStar.Concat(DeviceRun.Star).ToArray());
                // After STAR is reopened (grid at screen 2, level at 3), two backs reach the menu,
                // package 1's first level opens at command 8 and BRUSH is spelled in commands
                // 9–13.
                string[] screens = run.Play(OpenStar.Concat(new[] { "back", "back", "tap 142", "item 0", "item 0", "tap B", "tap R", "tap U", "tap S", "tap H" }).ToArray());
                Assert.Contains("TextView itemText \"STAR\"", screens[2]);
                Assert.Contains("\"POINTS : 10\"", screens[3]);
                // The new total of 20 points is submitted as 200.
                Assert.Contains("heyzap: submitScore 200 (200) to LEADERBOARD_LEVEL_ID", screens[13]);
            }
        }

        [Fact]
        public void FifthRightAnswerShowsTheInterstitialAndWaitLoadsAnother()
        {
            using (DeviceRun run = new DeviceRun())
            {
                string[] round = new[] { "item 0" }.Concat(DeviceRun.Star).Append("wait").ToArray();
                // Each round reopens the solved level, spells STAR and waits back to the grid;
                // after the two opening commands every round takes six commands.
                string[] screens = run.Play(new[] { "tap 142", "item 1" }.Concat(Enumerable.Repeat(round, 5).SelectMany(r => r)).ToArray());
                // The fifth round's "tap R" is command 31, its "wait" command 32.
                Assert.Equal(new[] { 31 }, Enumerable.Range(0, screens.Length).Where(i => screens[i].Contains("ad: interstitial shown")));
                Assert.Contains("ad: interstitial loaded", screens[32]);
            }
        }
    }
}

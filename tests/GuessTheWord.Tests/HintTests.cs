/*
 * Drives the game's hint dialog on a level, with points set beforehand through the preferences
 * file, and checks what each hint does: reveal, remove, skip, too few points and share. Screens
 * are indexed as DeviceRun splits the output, so screens[n] is what the nth command printed. Costs
 * are read from the points line; for example, 500 points less a hundred for a reveal leave 400.
 */
using System.Linq;
using Xunit;

namespace GuessTheWord.Tests
{
    public class HintTests
    {
        /// <summary>
        /// These are four commands, so a hint command appended after them prints into part 5.
        /// </summary>
        static readonly string[] OpenStarHints = { "tap 142", "item 1", "item 0", "tap ?" };

        [Fact]
        public void RevealFillsTheFirstSlotWithTheFirstLetterForAHundredPoints()
        {
            using (DeviceRun run = new DeviceRun().WithPoints(500))
            {
                string screen = run.Play(OpenStarHints.Append("tap reveal_letter").ToArray())[5];
                Assert.Contains("Button 200 \"S\" bg=alp_btn1 disabled", screen);
                Assert.Contains("\"POINTS : 400\"", screen);
            }
        }

        [Fact]
        public void HintWithTooFewPointsOpensTheBuyBoxWhoseBuyPointsOpensBuyPoints()
        {
            using (DeviceRun run = new DeviceRun().WithPoints(99))
            {
                string[] screens = run.Play(OpenStarHints.Concat(new[] { "tap reveal_letter", "tap Buy Points" }).ToArray());
                Assert.Contains("TextView \"Insufficiant Points", screens[5]);
                Assert.Contains("\"POINTS : 99\"", screens[5]);
                Assert.DoesNotContain("Button 200 \"", screens[5]);
                Assert.Contains("dialog \"Buy Points\"", screens[6]);
                Assert.Contains("Button _40_points", screens[6]);
            }
        }

        [Fact]
        public void RemoveHidesATileWhoseLetterIsNotInTheAnswer()
        {
            using (DeviceRun run = new DeviceRun().WithPoints(500))
            {
                string[] screens = run.Play(OpenStarHints.Append("tap remove_letter").ToArray());
                // Part 3 is the level screen printed by the second item 0, before the hint dialog
                // opens. The one tile id that is missing from part 5 is the tile that was hidden.
                var before = DeviceRun.Tiles(screens[3]);
                int hidden = before.Keys.Except(DeviceRun.Tiles(screens[5]).Keys).Single();
                Assert.DoesNotContain(before[hidden], "STAR");
                Assert.Contains("\"POINTS : 400\"", screens[5]);
            }
        }

        [Fact]
        public void SkipShowsTheNextLevelAndAfterTheLastTheFirst()
        {
            // Orignal package 1 holds BRUSH, then KEY.
            using (DeviceRun run = new DeviceRun().WithPoints(1000))
            {
                // Each skip costs 350, so the points go from 1000 to 650 to 300. The count of slot
                // buttons 200 to 209 follows the word length: 3 after the first skip and 5 after
                // the second.
                string[] screens = run.Play("tap 142", "item 0", "item 0", "tap ?", "tap skip_level", "tap ?", "tap skip_level");
                Assert.Contains("\"LEVEL : 2\"", screens[5]);
                Assert.Contains("\"POINTS : 650\"", screens[5]);
                Assert.Equal(3, DeviceRun.Count(screens[5], "Button 20\\d"));
                Assert.Contains("\"LEVEL : 1\"", screens[7]);
                Assert.Contains("\"POINTS : 300\"", screens[7]);
                Assert.Equal(5, DeviceRun.Count(screens[7], "Button 20\\d"));
            }
        }

        [Fact]
        public void SharePaysAHundredPointsOnlyOnce()
        {
            using (DeviceRun run = new DeviceRun())
            {
                // Share starts from 0 points. The first share pays 100, tap ? reopens the dialog
                // with the offer gone from the label, and the second share still opens the chooser
                // but leaves the points at 100.
                string[] screens = run.Play(OpenStarHints.Concat(new[] { "tap share", "tap ?", "tap share" }).ToArray());
                Assert.Contains("Button share \"Share (Get Free 100 POINTS)\"", screens[4]);
                Assert.Contains("intent: {action=android.intent.action.CHOOSER", screens[5]);
                Assert.Contains("{action=android.intent.action.SEND type=text/plain", screens[5]);
                Assert.Contains("\"POINTS : 100\"", screens[5]);
                Assert.Contains("Button share \"Share\"", screens[6]);
                Assert.Contains("intent: {action=android.intent.action.CHOOSER", screens[7]);
                Assert.Contains("\"POINTS : 100\"", screens[7]);
            }
        }
    }
}

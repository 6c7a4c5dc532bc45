/*
 * Checks the main menu and what its buttons reach, by scripting DeviceRun and reading the dumped
 * screens, where screens[0] is the start and screens[i] follows command i. PlayWith passes an
 * option ahead of the commands, used here to run without HeyZap.
 */
using Xunit;

namespace GuessTheWord.Tests
{
    public class MenuTests
    {
        [Fact]
        public void StartShowsHeaderMenuOfTenButtonsAndBanner()
        {
            using (DeviceRun run = new DeviceRun())
            {
                string start = run.Play()[0];
                string[] drawables = { "heyzap1", "checkin", "orignal", "singleword", "doubleword", "logo", "flag", "cars", "cartoons", "help" };
                // Menu buttons are numbered 140 to 149 and drawables lists their backgrounds in
                // that order, so button 140 must use heyzap1 and 149 help.
                for (int i = 0; i < 10; i++)
                    Assert.Contains("Button " + (140 + i) + " bg=" + drawables[i], start);
                Assert.Contains("ImageView bg=menug", start);
                Assert.Contains("AdView ad\n    TextView \"AdMob banner\"", start);
                // At start the banner ad is in place and HeyZap has been loaded with False.
                Assert.Contains("heyzap: load False", start);
            }
        }

        [Fact]
        public void HowToPlayShowsItsText()
        {
            using (DeviceRun run = new DeviceRun())
            {
                string help = run.Play("tap 149")[1];
                Assert.Contains("TextView helptext \"Thank You For Downloading", help);
                Assert.Contains("How To Play:", help);
            }
        }

        [Fact]
        public void BackGoesFromLevelToGridToMenuThenClosesTheGame()
        {
            using (DeviceRun run = new DeviceRun())
            {
                // Three picks reach a level; each back then climbs one screen: grid at 4, menu at
                // 5, closed game at 6.
                string[] screens = run.Play("tap 142", "item 1", "item 0", "back", "back", "back");
                Assert.Contains("GridView", screens[4]);
                Assert.DoesNotContain("Button 200", screens[4]);
                Assert.Contains("Button 142", screens[5]);
                Assert.DoesNotContain("GridView", screens[5]);
                Assert.Contains("the game closed", screens[6]);
            }
        }

        [Fact]
        public void LeaderboardAndCheckInReachHeyZap()
        {
            using (DeviceRun run = new DeviceRun())
            {
                // Button 140 opens the level leaderboard and 141 checks in.
                string[] screens = run.Play("tap 140", "tap 141");
                Assert.Contains("heyzap: showLeaderboards LEADERBOARD_LEVEL_ID", screens[1]);
                Assert.Contains("heyzap: checkin", screens[2]);
            }
        }

        [Fact]
        public void LeaderboardWithoutHeyZapOffersTheDownload()
        {
            using (DeviceRun run = new DeviceRun())
            {
                // Command 1 raises the download dialog, 2 cancels it, 3 raises it again and 4
                // accepts, which sends a market VIEW intent for HeyZap and closes the dialog.
                string[] screens = run.PlayWith("--without-heyzap", "tap 140", "tap Cancel", "tap 140", "tap Download");
                Assert.Contains("TextView \"Download HeyZap to use Leaderboard\"", screens[1]);
                Assert.DoesNotContain("dialog", screens[2]);
                Assert.Contains("intent: {action=android.intent.action.VIEW data=market://details?id=com.heyzap.android}", screens[4]);
                Assert.DoesNotContain("dialog", screens[4]);
            }
        }
    }
}

using System.IO;
using System.Linq;
using Device;
using InAppBilling.Lib;
using Xunit;

namespace GuessTheWord.Tests
{
    public class BillingTests
    {
        static readonly string[] OpenBuyPoints = { "tap 142", "item 1", "item 0", "tap ?", "tap byuse_points" };

        [Fact]
        public void UnpaidPurchaseCreditsNothingAndSaysSo()
        {
            using (DeviceRun run = new DeviceRun())
            {
                // The five opening commands plus the appended tap make six, so part 6 is what tap
                // _40_points printed; part 0 is the start.
                string screen = run.Play(OpenBuyPoints.Append("tap _40_points").ToArray())[6];
                Assert.Contains("billing: REQUEST_PURCHASE coin_item_2 for GuessTheWord.GuessTheWord: RESPONSE_CODE 1", screen);
                Assert.Contains("TextView \"Purchase not completed, no points were added.\"", screen);
                Assert.Contains("\"POINTS : 0\"", screen);
            }
        }

        /// <summary>
        /// The one game started in the test process: only a test's own call makes the billing
        /// stand-in pay.
        /// </summary>
        [Fact]
        public void PaidPurchaseCreditsItsPointsAndKeepsThem()
        {
            using (DeviceRun run = new DeviceRun())
            {
                MarketBillingService.Pays = true;
                Phone.Start(run.Data, true);
                foreach (string command in OpenBuyPoints)
                    Phone.Do(command);
                Assert.Contains("\"POINTS : 40\"", Phone.Do("tap _40_points"));
                // The credit must also be stored in the shared preferences under the run's data
                // folder, the same file that DeviceRun.WithPoints writes.
                string prefs = File.ReadAllText(Path.Combine(run.Data, "shared_prefs", "GuessTheWord.GuessTheWord_preferences.xml"));
                Assert.Contains("<string name=\"point\">40</string>", prefs);
            }
        }
    }
}

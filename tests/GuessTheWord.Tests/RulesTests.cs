/*
 * Checks the word helpers directly, with no device run.
 */
using Xunit;

namespace GuessTheWord.Tests
{
    public class RulesTests
    {
        [Fact]
        public void TilesHoldTheWordThenCapitalsAndTheFilterMarksTheAnswersLetters()
        {
            // For CAT in eight tiles, the first three spell the word and all eight are capitals.
            char[] tiles = WordProcessor.GenerateRandomCharArrayForButtons("CAT", 8);
            Assert.Equal("CAT", new string(tiles, 0, 3));
            Assert.All(tiles, c => Assert.InRange(c, 'A', 'Z'));
            // Letters of BD found in ABCD become '@': positions 1 and 3 give A@C@.
            Assert.Equal("A@C@", new string(WordProcessor.FilterMainString("ABCD", "BD")));
        }
    }
}

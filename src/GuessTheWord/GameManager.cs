/*
 * Holds the state and helpers of a word-guessing game: each level's word, the letter buttons, the
 * player's points, the completed level names and the current level. InitiateGame loads the stored
 * points and done levels from shared preferences, loads the font, has LayoutManager build the
 * header and menu, writes the values back and creates the purchaser. GetAllLevel turns the entries
 * of an asset folder into Levels, and the image loaders read images from folders under that same
 * path. Hints spend points and act on buttons found by numeric id in LayoutManager's layout;
 * UpdateStatus then refreshes the header and saves. The static assets field reads
 * LayoutManager.activityLayout when the class is first used, so that activity must already be set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.OS;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Android.Runtime;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Preferences;

namespace GuessTheWord
{
    /// <summary>
    /// One level: a 1-based id, the word (the name of its asset folder in GetAllLevel) and whether
    /// that name is among the completed ones.
    /// </summary>
    class Levels
    {
        public int levelID { get; set; }
        public string word { get; set; }
        public bool isCompleted { get; set; }
        public Levels(int id, string word, bool isComp)
        {
            this.levelID = id;
            this.word = word;
            this.isCompleted = isComp;
        }
    }
    class WordProcessor
    {
        /// <summary>
        /// This is an ordinal, case-sensitive comparison, and it throws if usertyped is null.
        /// </summary>
        public static bool IsEqual(string usertyped, string word)
        {
            return usertyped.Equals(word);
        }

        /// <summary>
        /// Builds size letters in A–Z: 26 * NextDouble() lies in [0, 26), and adding 65 then
        /// flooring gives 65..90. The result is then turned into the requested case.
        /// </summary>
        private static string RandomString(int size, bool lowerCase)
        {
            StringBuilder builder = new StringBuilder();
            Random random = new Random();

            char c;
            // The loop runs size times, so a size of 0 or less gives an empty string.
            for (int i = 1; i < size + 1; i++)
            {
                c = Convert.ToChar(Convert.ToInt32(Math.Floor(26 * random.NextDouble() + 65)));
                builder.Append(c);
            }

            if (lowerCase)
                return builder.ToString().ToLower();
            else
                return builder.ToString().ToUpper();
        }
        /// <summary>
        /// Puts the word's letters in order into the first word.Length slots and random uppercase
        /// letters into the rest. numBtn must be at least word.Length, or button[i] throws. For
        /// example, "CAT" with 5 buttons gives C, A, T and two random letters. The word's own
        /// letters keep their case.
        /// </summary>
        public static char[] GenerateRandomCharArrayForButtons(string word, int numBtn)
        {
            char[] button = new char[numBtn];
            char[] Word = word.ToCharArray();

            for (int i = 0; i < Word.Length; i++)
            {
                button[i] = Word[i];
            }

            int numOfRandom = numBtn - Word.Length;
            string random = RandomString(numOfRandom, false);
            Word = random.ToCharArray();
            int a = 0;
            // j runs over the slots after the word, and a steps through the random letters from 0.
            for (int j = word.Length; j < numBtn; j++)
            {
                button[j] = Word[a++];
            }
            return button;
        }
        public static char[] FilterMainString(String array, String word)
        {
            char[] result = array.ToCharArray();
            for (int i = 0; i < array.Length; i++)
            {
                for (int j = 0; j < word.Length; j++)
                {
                    if (array[i] == word[j])
                    {
                        result[i] = '@';
                    }
                }
            }
            return result;
        }
    }
    class GameManager
    {
        #region global
        public static int levelCounter = 0;
        public static Levels currentLevel;
        /// <summary>
        /// This is read when the type is first initialized, so a null activityLayout here makes the
        /// first use of GameManager fail.
        /// </summary>
        public static AssetManager assets = LayoutManager.activityLayout.Assets;
        /// <summary>
        /// The answer position of the next revealed letter; the slot button for that position has
        /// id 200 plus this value.
        /// </summary>
        public static int revealLetterCount = 0;
        /// <summary>
        /// The next index into LayoutManager.ExtraButtons for RemoveLetter.
        /// </summary>
        public static int removeLetterCount = 0;
        /// <summary>
        /// Set only by GetValuesFromString in this class, at 100 per completed name.
        /// </summary>
        public static long totalScore = 0L;
        /// <summary>
        /// The balance spent on hints, stored as a string under "point".
        /// </summary>
        public static long points = 0L;
        public static ISharedPreferences prefs;
        public static LevelType currentLevelType;
        public static GameState currentGameState;
        public static List<string> levelsDone;
        public static List<Levels> levelList;
        public static int productID = 0;
        public static InAppPurchase purchaser;
        #endregion
        public GameManager()
        {
            InitiateGame();
        }
        /// <summary>
        /// GetPrefrences must run first, because SavePreferences dereferences prefs and levelsDone,
        /// which it sets.
        /// </summary>
        public static void InitiateGame()
        {
            GetPrefrences();
            LoadFonts();
            LayoutManager.InitiateHeader();
            LayoutManager.InitiateMenuLayout();
            SavePreferences();
            purchaser = new InAppPurchase();
        }

        /// <summary>
        /// Finds the level and points header labels by fixed view ids and rewrites both.
        /// </summary>
        private static void UpdateHeader(int id, long points)
        {
            TextView levelheaderText = LayoutManager.activityLayout.FindViewById<TextView>(754);
            levelheaderText.SetText("LEVEL : " + id, TextView.BufferType.Spannable);
            TextView pointsHaderText = LayoutManager.activityLayout.FindViewById<TextView>(757);
            pointsHaderText.SetText("POINTS : " + points, TextView.BufferType.Spannable);
        }
        /// <summary>
        /// Returns true only when "share_again" is exactly "true"; a missing key reads as "false".
        /// </summary>
        public static bool isGotSharedPoints()
        {
            string shareAgain = prefs.GetString("share_again", "false");
            if (shareAgain.Equals("true"))
                return true;
            else
                return false;
        }
        /// <summary>
        /// "none" marks that nothing is stored and comes back as a one-item list holding "none".
        /// Otherwise the dot-separated names are split, and totalScore is set as a side effect to
        /// 100 per solved name, the "none" marker not counted, so "none.a.b" gives 200.
        /// </summary>
        private static List<string> GetValuesFromString(string val)
        {
            if (val.Equals("none"))
            {
                // PutValuesFromString writes this list back as "none", so the marker survives a
                // save and reload.
                List<string> none = new List<string>();
                none.Add("none");
                return none;
            }
            else
            {
                string[] strResult = val.Split('.');
                totalScore = strResult.LongCount(str => !str.Equals("none")) * 100;
                return strResult.ToList<string>();
            }
        }
        public static bool IsCompletedBefore(string val)
        {
            foreach (string str in levelsDone)
            {
                if (str.Equals(val))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Joins the names with '.' and no trailing dot, so ["none","a"] gives "none.a" and an
        /// empty list gives an empty string. Names must not contain '.', or GetValuesFromString
        /// would split them apart.
        /// </summary>
        private static string PutValuesFromString(List<string> listStr)
        {
            string val = string.Empty;
            if (listStr.Count > 0)
            {
                for (int i = 0; i < listStr.Count; i++)
                {
                    if (i == listStr.Count - 1)
                    {
                        val += listStr[i];
                    }
                    else
                    {
                        val = val + listStr[i] + ".";
                    }
                }
            }
            return val;
        }
        public static void NextLevel()
        {
            // Saving here stores points and levelsDone before the next level's layout is built.
            LayoutManager.ClearLayout();
            SavePreferences();
            // levelID is 1-based, so it indexes the level after the current one; the last level
            // is followed by the first.
            LayoutManager.DeployLevelLayout(levelList[currentLevel.levelID % levelList.Count], true, currentLevelType);
        }
        /// <summary>
        /// Reveal and remove cost 100 points and skip costs 350. The action runs first and the
        /// points are deducted after it. With too few points, only the buy box is shown and the
        /// balance stays the same. For a skip, NextLevel saves the balance before the deduction,
        /// and UpdateStatus then saves the reduced value.
        /// </summary>
        public static void UsePoints(LevelHelp help)
        {
            switch (help)
            {
                case LevelHelp.reveal_letter:
                    if (points >= 100)
                    {
                        RevealLetter();
                        points = points - 100;
                    }
                    else
                    {
                        LayoutManager.BuyPointBox("Insufficiant Points...click buy button to buy points or wait evey hour to get 10 points");
                    }
                    break;
                case LevelHelp.remove_letter:
                    if (points >= 100)
                    {
                        RemoveLetter();
                        points = points - 100;
                    }
                    else
                    {
                        LayoutManager.BuyPointBox("Insufficiant Points...click buy button to buy points or wait evey hour to get 10 points");
                    }
                    break;
                case LevelHelp.skip_level:
                    if (points >= 350)
                    {
                        NextLevel();
                        points = points - 350;
                    }
                    else
                    {
                        LayoutManager.BuyPointBox("Insufficiant Points...click buy button to buy points or wait evey hour to get 10 points");
                    }
                    break;
            }
            UpdateStatus();//refresh header status
        }
        /// <summary>
        /// Does nothing until a level is loaded, which also means no save happens before then.
        /// </summary>
        public static void UpdateStatus()
        {
            if (currentLevel != null)
            {
                UpdateHeader(currentLevel.levelID, points);

                SavePreferences();
            }
        }
        /// <summary>
        /// Commit writes the values at once. Both keys are read back by GetPrefrences.
        /// </summary>
        public static void SavePreferences()
        {
            ISharedPreferencesEditor editor = prefs.Edit();
            editor.PutString("point", points.ToString());
            editor.PutString("levels_done", PutValuesFromString(levelsDone));
            editor.Commit();
        }
        /// <summary>
        /// Reveals answer letters from left to right. If the slot held a chosen letter button, that
        /// button is enabled and shown again. spellCount goes up only when the slot was empty, so
        /// filled slots are not counted twice. The slot gets the uppercase answer letter and is
        /// disabled. For the answer "CAT", the third call brings the count to 3, which equals the
        /// length, so the answer check and alert run. Further calls would index past the answer.
        /// </summary>
        public static void RevealLetter()
        {
            Button ansButton = LayoutManager.activityLayout.FindViewById<Button>(200 + revealLetterCount);
            if (LayoutManager.Alphabets[revealLetterCount].alphabetBtnId != 0)
            {
                Button disable = LayoutManager.activityLayout.FindViewById<Button>(LayoutManager.Alphabets[revealLetterCount].alphabetBtnId);
                disable.Enabled = true;
                disable.Visibility = ViewStates.Visible;
            }
            if (string.IsNullOrEmpty(ansButton.Text))
                LayoutManager.spellCount++;
            LayoutManager.Alphabets[revealLetterCount].val = LayoutManager.currentLevelAnswer.ToUpper()[revealLetterCount];
            ansButton.SetText(LayoutManager.Alphabets[revealLetterCount].val.ToString(), TextView.BufferType.Normal);
            ansButton.Enabled = false;
            revealLetterCount++;
            if (revealLetterCount == LayoutManager.currentLevelAnswer.Length)
            {
                LayoutManager.ShowAlert(LayoutManager.IsCorrect(LayoutManager.currentLevelAnswer));
            }
        }
        /// <summary>
        /// The post-increment makes each call hide the next extra button in order.
        /// </summary>
        public static void RemoveLetter()
        {
            Button Removed = LayoutManager.activityLayout.FindViewById<Button>(LayoutManager.ExtraButtons[removeLetterCount++]);
            Removed.Enabled = false;
            Removed.Visibility = ViewStates.Invisible;
        }
        public static void GetPrefrences()
        {
            levelsDone = new List<string>();
            // With false, the XML defaults are applied only if they have never been applied
            // before.
            PreferenceManager.SetDefaultValues(LayoutManager.activityLayout, Resource.Xml.Preference, false);
            prefs = PreferenceManager.GetDefaultSharedPreferences(LayoutManager.activityLayout);
            // Convert.ToInt64 throws if the stored value is not numeric.
            points = Convert.ToInt64(prefs.GetString("point", "0"));
            levelsDone = GetValuesFromString(prefs.GetString("levels_done", "none"));
            foreach (string str in levelsDone)
            {
                Console.WriteLine(str);
            }
        }
        /// <summary>
        /// Each entry under Levels/{lType}/package{index} becomes a level whose word is the entry
        /// name and whose id is its 1-based position. For example, ["cat","dog"] gives ids 1 and 2.
        /// The order is whatever assets.List returns.
        /// </summary>
        public static void GetAllLevel(LevelType lType, int index)
        {
            levelList = new List<Levels>();
            int i = 0;
            string[] levels = assets.List("Levels/" + lType + "/package" + index.ToString());
            foreach (string str in levels)
            {
                bool iscmp = false;
                if (IsCompletedBefore(levels[i]))
                    iscmp = true;
                Levels lvl = new Levels(i + 1, levels[i], iscmp);
                levelList.Add(lvl);
                i++;
            }
        }
        public static void LoadFonts()
        {
            Typeface typeFace = Typeface.CreateFromAsset(assets, "Fonts/Chunk.otf");
            LayoutManager.font = typeFace;
        }
        /// <summary>
        /// Fills at most four slots with every entry except "thumb". More than four image files
        /// would overflow the array, and with fewer the remaining slots stay null. The path uses
        /// LayoutManager.packageIndex, which must match the package passed to GetAllLevel.
        /// </summary>
        public static Bitmap[] GetImagesFromFolder(string word, LevelType lType)
        {
            Bitmap[] images = new Bitmap[4];
            string[] imgnames = assets.List("Levels/" + lType + "/package" + LayoutManager.packageIndex.ToString() + "/" + word);
            Console.WriteLine(imgnames.Length);
            foreach (string s in imgnames)
                Console.WriteLine(s);
            int j = 0;
            for (int i = 0; i < imgnames.Length; i++)
            {
                if (!imgnames[i].Equals("thumb"))
                {
                    using (var stream = assets.Open("Levels/" + lType.ToString() + "/package" + LayoutManager.packageIndex.ToString() + "/" + word + "/" + imgnames[i]))
                        images[j] = BitmapFactory.DecodeStream(stream);
                    j++;
                }
            }
            return images;
        }
        /// <summary>
        /// Decodes the files in the word's thumb folder into the first slots; any unused slots of
        /// the four stay null.
        /// </summary>
        public static Bitmap[] GetThumbnailFromAssets(string word, LevelType lType)
        {
            Bitmap[] images = new Bitmap[4];
            string[] imgnames = assets.List("Levels/" + lType + "/package" + LayoutManager.packageIndex.ToString() + "/" + word + "/thumb");
            for (int i = 0; i < imgnames.Length; i++)
                using (var stream = assets.Open("Levels/" + lType + "/package" + LayoutManager.packageIndex.ToString() + "/" + word + "/thumb/" + imgnames[i]))
                    images[i] = BitmapFactory.DecodeStream(stream);
            return images;
        }
    }
}

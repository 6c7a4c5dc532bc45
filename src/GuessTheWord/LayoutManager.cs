/*
 * Builds and swaps the game's screens inside one vertical LinearLayout: a menu of category
 * buttons, a grid of levels for a category, and a level screen with pictures, answer boxes and
 * letter buttons. A menu tap opens a package dialog. A grid tap goes to DeployLevelLayout, which
 * sizes and builds the level tables and fills them. A completed answer goes to ShowAlert, which on
 * a win tears the level down and rebuilds the grid. All state lives in static fields shared by
 * these methods: Alphabets ties each answer box to the letter button that filled it, spellCount
 * counts filled boxes, and views are found again by fixed id ranges (100+ letters, 140+ menu, 150+
 * images, 200+ boxes). InitiateHeader must run before the other builders, because HideLevelItems
 * and the menu use the header views it creates.
 */
using System;
using System.Linq;
using System.IO.IsolatedStorage;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Android.OS;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

using InAppBilling.Lib;
using GuessTheWord;
using Com.Google.Ads;
using Android.Preferences;

namespace GuessTheWord
{
    static class LayoutManager
    {
        /* Predefined variable declaration  - Start   */
        public static string currentLevelAnswer = "";
        public static Button[] wordBtns = new Button[12];
        /// <summary>
        /// Number of answer boxes currently filled. Letter clicks raise it, box clicks lower it and
        /// DeployLevelLayout resets it; when it reaches the answer length the guess is checked.
        /// </summary>
        public static int spellCount = 0;

        /// <summary>
        /// Static initializers run in textual order when the class is first touched, so
        /// activityLayout is set before layout reads it. Activity1.MainlayoutActivity must already
        /// hold an activity whose content view contains linearLayout1 by then.
        /// </summary>
        public static Activity1 activityLayout = Activity1.MainlayoutActivity;
        public static LinearLayout layout = activityLayout.FindViewById<LinearLayout>(Resource.Id.linearLayout1);
        /// <summary>
        /// The level screen's three tables: imgTable holds pictures, wordlayout the answer boxes
        /// and wordButtonLayout the letter buttons. InitiateLevelLayout creates them and
        /// ClearLevelLayout detaches them and sets them to null.
        /// </summary>
        public static TableLayout wordButtonLayout, wordlayout, imgTable;

        /// <summary>
        /// Ids of letter buttons whose entry in the filtered array from
        /// WordProcessor.FilterMainString is not '@'. The array holds randomCount minus the answer
        /// length entries.
        /// </summary>
        public static int[] ExtraButtons;
        /// <summary>
        /// Index into tempImages of the picture that is currently zoomed in, so the zoom-out tap
        /// can reverse it.
        /// </summary>
        public static int imageNumber;

        /// <summary>
        /// Per level, tempImages holds the picture views by index (id 150 + index).
        /// SavedImageStates holds the four translate values used to undo a zoom, and isZoomedOut
        /// chooses between zoom in and zoom out on a tap.
        /// </summary>
        public static View[] tempImages;
        public static int[] SavedImageStates;
        public static bool isZoomedOut = true;

        public static Typeface font;

        public static bool Once = true;
        public static bool advertiseOnce = true;
        /// <summary>
        /// Package whose levels ShowAlert reloads after a win.
        /// </summary>
        public static int packageIndex = 0;

        public static AdView advert;

        public static GridView gv;
        public static TableLayout menu;
        public static ScrollView sv;
        public static TextView txt, txt2;

        public static Button help;
        /// <summary>
        /// Screen-fraction sizes in percent. Widths use screen width and heights use screen height,
        /// through SetUIWidthInPercent and SetUIHeightInPercent. DeployLevelLayout overwrites
        /// imgtable, img, imgw, word and wordTable per level type, and the values stay set for
        /// later screens.
        /// </summary>
        public static int word = 10, //Letters
                                guesWords = 12,  //Guess Words
                                imgtable = 46, //image table height.
                                img = 23, //image height
                                imgw = 23, //image width
                                wordfont = 5, //Guess word font size
                                smallfont = 5, //word box font size
                                header = 8, //Header
                                ad = 10, //Ad Percent
                                guesWordTable = 18, //Guess word table height
                                wordTable = 8; //word box height

        public static ImageView imgView;
        public static Dialog dialogX;

        /// <summary>
        /// Correct guesses since the last interstitial. IsCorrect raises it and shows an ad on the
        /// fifth, then resets it to 0.
        /// </summary>
        public static int correctguess = 0;

        public static bool isFull = false;

        /// <summary>
        /// One entry per answer box, indexed by box id minus 200. DeployLevelLayout rebuilds it for
        /// each level.
        /// </summary>
        public static Alphabet[] Alphabets;

        public static InterstitialAd interstitial;

        /// <summary>
        /// Created when the class initializes, so it posts to the looper of the thread that first
        /// touched LayoutManager. Loadad is reused for every delayed reload of the interstitial.
        /// </summary>
        static Handler mHandler = new Handler();
        static Java.Lang.Runnable Loadad = new Java.Lang.Runnable(() => LayoutManager.loadinterstitial());

        /// <summary>
        /// Records what fills one answer box. alphabetBtnId is the letter button's id, with 0
        /// meaning none, and val is the letter, with a space meaning empty.
        /// </summary>
        public struct Alphabet
        {
            public int alphabetBtnId;
            public char val;
        }

        /* Predefined variable declaration  - End   */
        
        /*Menu Layout - Start */
        public static void InitiateMenuLayout()
        {
            // Menu shows the title image and hides the level texts and help button.
            HideLevelItems(true);
            GameManager.currentGameState = GameState.Menu;
            
            /*Initiate AD Layout*/
            advert = activityLayout.FindViewById<AdView>(Resource.Id.ad);
            // The ad view is taken out here and added back after the menu, so it stays the last
            // child at the bottom of the vertical layout.
            layout.RemoveView(advert);

            imgView.SetBackgroundResource(Resource.Drawable.menug);

            menu = new TableLayout(activityLayout);
            menu.SetGravity(GravityFlags.Center);

            sv = new ScrollView(Activity1.MainlayoutActivity);
            sv.SmoothScrollingEnabled = true;

            // The two arrays hold normal and pressed images. Index c pairs with button id 140 + c,
            // so the order here decides what each id does in the click handler below.
            int[] id = new int[] { Resource.Drawable.heyzap1, Resource.Drawable.checkin, Resource.Drawable.orignal, Resource.Drawable.singleword, Resource.Drawable.doubleword, Resource.Drawable.logo, Resource.Drawable.flag, Resource.Drawable.cars, Resource.Drawable.cartoons, Resource.Drawable.help };
            int[] id2 = new int[] { Resource.Drawable.heyzap2, Resource.Drawable.checkin, Resource.Drawable.orignal2, Resource.Drawable.singleword2, Resource.Drawable.doubleword2, Resource.Drawable.logo2, Resource.Drawable.flag2, Resource.Drawable.cars2, Resource.Drawable.cartoons2, Resource.Drawable.help2 };

            int c = 0;

            // Five rows of two buttons make ten buttons with ids 140 to 149, which uses exactly
            // the ten entries of id and id2.
            for (int i = 0; i < 5; i++)
            {
                TableRow row = new TableRow(activityLayout);
                row.SetGravity(GravityFlags.Center);
                // Resets imgw to its starting value, because DeployLevelLayout can leave it at 46,
                // 48 or 55.
                imgw = 23;
                menu.AddView(row, new TableRow.LayoutParams(LinearLayout.LayoutParams.FillParent, LinearLayout.LayoutParams.FillParent));
                int mlimit = 0;
                if (i == 4)
                    mlimit = 2;
                
                else
                    mlimit = 2;
                for (int j = 0; j < mlimit; j++)
                {
                    // Each menu button is 45% of screen width by 14% of height; on a 720 by 1280
                    // screen that is 324 by 179 pixels.
                    int widthx = SetUIWidthInPercent(45);
                    int heightx = SetUIHeightInPercent(14);

                    TableRow.LayoutParams llp_images = new TableRow.LayoutParams(widthx, heightx);
                    Button b = new Button(Activity1.MainlayoutActivity);
                    b.Id = 140 + c;
                    Selector(b, id[c], id2[c], Resource.Drawable.words_bg);
                    c += 1;

                    // b is a fresh local each iteration, so every handler reads its own button's
                    // id.
                    b.Click += delegate
                    {
                        if (b.Id == 140)
                        {
                            /*Leaderboard*/
                            HeyZap.LoadLeaderBoard(activityLayout, "LEADERBOARD_LEVEL_ID");
                        }
                        else if (b.Id == 141)
                        {
                            /*Daily Checkin*/
                            HeyZap.CheckIn(activityLayout);
                        }
                        else if (b.Id == 149)
                        {
                            /*Help*/
                            ViewHelp();
                        }
                        /*Read Only Levels*/
                        else
                        {
                            // Ids 142 to 148 map to the level types in the same order as the image
                            // arrays; 140, 141 and 149 are handled above.
                            switch (b.Id)
                            {
                                case 142:
                                    GameManager.currentLevelType = LevelType.Orignal;
                                    break;
                                case 143:
                                    GameManager.currentLevelType = LevelType.Single;
                                    break;
                                case 144:
                                    GameManager.currentLevelType = LevelType.Double;
                                    break;
                                case 145:
                                    GameManager.currentLevelType = LevelType.Logos;
                                    break;
                                case 146:
                                    GameManager.currentLevelType = LevelType.Flags;
                                    break;
                                case 147:
                                    GameManager.currentLevelType = LevelType.Cars;
                                    break;
                                case 148:
                                    GameManager.currentLevelType = LevelType.Cartoons;
                                    break;
                            }
                            // The package count is the number of entries in the assets folder
                            // named after the level type; for Cars that is the folder
                            // "Levels/Cars".
                            ShowPackageList(GameManager.assets.List("Levels/" + GameManager.currentLevelType).Length);
                        }
                    };
                    row.AddView(b, llp_images);
                }
            }
            // Menu height is (imgtable + guesWordTable + wordTable - 5)% of screen height; with
            // the starting values that is 46 + 18 + 8 - 5 = 67%.
            layout.AddView(menu, new LinearLayout.LayoutParams(LinearLayout.LayoutParams.FillParent, SetUIHeightInPercent(imgtable + guesWordTable + wordTable - 5)));
            // Called after the menu was just created and added. Its position values are zero until
            // layout runs, so the background's own padding is replaced with zeros.
            RemoveLayoutExtraPaddingsAfterBackground(menu, Resource.Drawable.words_bg);
            advert.LoadAd(new AdRequest());
            // FillParent height lets the ad take whatever height is left below the menu.
            layout.AddView(advert, new LinearLayout.LayoutParams(LinearLayout.LayoutParams.FillParent, LinearLayout.LayoutParams.FillParent));            
        }
        /*Menu Layout - End */

        /*Show Level type list - Start */
        public static void InitiateLevelSelectionLayout(List<Levels> lvls, LevelType ltype){
            HideLevelItems(true);
            // Each level type shows its own title picture in the header.
            switch (ltype)
            {
                case LevelType.Orignal:
                    imgView.SetBackgroundResource(Resource.Drawable.orignalg);
                    break;
                case LevelType.Single:
                    imgView.SetBackgroundResource(Resource.Drawable.singleg);
                    break;
                case LevelType.Double:
                    imgView.SetBackgroundResource(Resource.Drawable.doubleg);
                    break;
                case LevelType.Logos:
                    imgView.SetBackgroundResource(Resource.Drawable.logosg);
                    break;
                case LevelType.Flags:
                    imgView.SetBackgroundResource(Resource.Drawable.flagsg);
                    break;
                case LevelType.Cars:
                    imgView.SetBackgroundResource(Resource.Drawable.carsg);
                    break;
                case LevelType.Cartoons:
                    imgView.SetBackgroundResource(Resource.Drawable.cartoonsg);
                    break;
            }
            GameManager.currentGameState = GameState.Selection;
            advert = activityLayout.FindViewById<AdView>(Resource.Id.ad);
            layout.RemoveView(advert);
            // Three columns; the stretch mode widens the 40-pixel nominal columns to fill the
            // screen width.
            gv = new GridView(activityLayout);
            gv.SetColumnWidth(40);
            gv.SetNumColumns(3);
            gv.SetVerticalSpacing(5);
            gv.SetHorizontalSpacing(5);
            gv.StretchMode = Android.Widget.StretchMode.ColumnWidth;
            gv.SetGravity(GravityFlags.Center);
            gv.Adapter = new ProductListAdapter(activityLayout,lvls,ltype);

            // The adapter is built from lvls, but the click reads GameManager.levelList at the
            // same position, so both lists must hold the same levels in the same order. ShowAlert
            // passes GameManager.levelList itself.
            gv.ItemClick += delegate(object sender, AdapterView.ItemClickEventArgs e)
            {
                Console.WriteLine(e.Position + " " + ltype);
                // isInitiate is false, so DeployLevelLayout removes this grid and builds fresh
                // level tables.
                DeployLevelLayout(GameManager.levelList[e.Position],false, ltype);
            };
            layout.AddView(gv, new LinearLayout.LayoutParams(LinearLayout.LayoutParams.FillParent, SetUIHeightInPercent(imgtable + guesWordTable + wordTable - 5)));
            advert.LoadAd(new AdRequest());
            layout.AddView(advert, new LinearLayout.LayoutParams(LinearLayout.LayoutParams.FillParent, LinearLayout.LayoutParams.FillParent));
        }
        /*Show Level type list - End */

        /*Initiate Level Layout - Start */
        public static void InitiateLevelLayout()
        {
            // Level screens show the score texts and help button instead of the title image.
            HideLevelItems(false);
            advert = activityLayout.FindViewById<AdView>(Resource.Id.ad);
            layout.RemoveView(advert);
            {
                wordButtonLayout = new TableLayout(activityLayout);
                wordButtonLayout.Id = 444;
                wordlayout = new TableLayout(activityLayout);

                RemoveLayoutExtraPaddingsAfterBackground(wordButtonLayout, Resource.Drawable.words_bg);

                imgTable = new TableLayout(activityLayout);
                imgTable.Id = 88;
                RemoveLayoutExtraPaddingsAfterBackground(imgTable, Resource.Drawable.words_bg);

                wordlayout.SetGravity(GravityFlags.Center);
                wordButtonLayout.SetGravity(GravityFlags.Center);

                // Clipping is off so a picture scaled to double size by AnimateZoom can draw past
                // its own cell and the table's padding.
                imgTable.SetClipChildren(false);
                imgTable.SetClipToPadding(false);

                // Three tables are stacked: pictures at (imgtable - 5)%, answer boxes at
                // wordTable% and letters at guesWordTable% of screen height. These sizes depend on
                // DeployLevelLayout setting the values first; for Double that gives 35%, 16% and
                // 18%.
                layout.AddView(imgTable, new TableLayout.LayoutParams(TableLayout.LayoutParams.FillParent, SetUIHeightInPercent(imgtable - 5)));
                layout.AddView(wordlayout, new TableLayout.LayoutParams(TableLayout.LayoutParams.FillParent, SetUIHeightInPercent(wordTable)));
                layout.AddView(wordButtonLayout, new TableLayout.LayoutParams(TableLayout.LayoutParams.FillParent, SetUIHeightInPercent(guesWordTable)));
            }

            advert.LoadAd(new AdRequest());
            layout.AddView(advert, new LinearLayout.LayoutParams(LinearLayout.LayoutParams.FillParent, LinearLayout.LayoutParams.FillParent));
        }
        /*Initiate Level Layout - End */

        /* Update Level Layout - Start   */
        public static void DeployLevelLayout(Levels level, bool isInitiate, LevelType lvlType)
        {
            GameManager.currentGameState = GameState.Level;
            GameManager.currentLevel = level;

            // Four slots cover the largest picture grid, the 2 by 2 Orignal layout.
            tempImages = new View[4];
            SavedImageStates = new int[4];
            spellCount = 0;
            GameManager.revealLetterCount = 0;
            GameManager.removeLetterCount = 0;

            // When isInitiate is true the level tables must already exist, because the builders
            // below add rows to them.
            if (!isInitiate)
            {
                 layout.RemoveView(gv);
                 gv = null;

                // Picture sizes are chosen to fill the table. Orignal uses 2 by 2 pictures of 46%
                // width and 23% height, so two columns take 92% of the width and two rows 46% of
                // the height. Double gets wordTable 16 because its answer boxes use two rows.
                switch (lvlType)
                {
                    case LevelType.Orignal:
                       imgtable = 46;
                       img = 23;
                       imgw = 46;
                       word = 11;
                       wordTable = 8;
                       break;
                    case LevelType.Double:
                        imgtable = 40;
                        img = 48;
                        imgw = 48;
                        word = 11;
                        wordTable = 16;
                        break;
                    case LevelType.Single:
                    case LevelType.Logos:
                    case LevelType.Flags:
                    case LevelType.Cars:
                    case LevelType.Cartoons:
                        imgtable = 46;
                        img = 55;
                        imgw = 55;
                        word = 11;
                        wordTable = 8;
                        break;
                }
                InitiateLevelLayout();
            }

            // Double answers hold two words joined by '_'. "HOT_DOG" becomes ["HOT", "DOG"], and
            // the six boxes are filled against "HOTDOG".
            string val = level.word;
            string[] vals = new string[2];
            switch (lvlType)
            {
                case LevelType.Orignal:
                case LevelType.Single:
                case LevelType.Logos:
                case LevelType.Flags:
                case LevelType.Cars:
                case LevelType.Cartoons:
                    vals[0] = val;
                    vals[1] = string.Empty;
                    break;
                case LevelType.Double:
                    // A Double word needs at least one underscore, because vals[1] is read below;
                    // parts after a second underscore are left out of the answer.
                    vals = val.Split('_');
                    break;
            }

            currentLevelAnswer = vals[0] + vals[1];

            // Every slot starts as a space with alphabetBtnId 0. IsCorrect and the box click
            // handlers rely on that meaning "empty".
            Alphabets = new Alphabet[(vals[0] + vals[1]).Length];
            for (int j = 0; j < (vals[0] + vals[1]).Length; j++)
            {
                Alphabets[j].val = ' ';
            }

            GameManager.UpdateStatus();            
            // Pictures come first, then the answer boxes and last the letters. Letter clicks find
            // boxes by id, so the boxes must exist before anyone can tap. The builders get the raw
            // word with its underscore.
            CreateImageButton(GameManager.GetImagesFromFolder(level.word, lvlType), lvlType);
            GenerateEmptyButtons(val, lvlType);
            GenerateButtonsArray(val, lvlType);
        }
        /* Update Level Layout - End   */

        public static void RemoveLayoutExtraPaddingsAfterBackground(View v, int drawableID)
        {
            // These are the view's position in its parent, not its padding. SetBackgroundResource
            // replaces padding with the drawable's own, and the next line writes these four
            // positions over it; before layout they are all zero.
            int bottom = v.Bottom;
            int top = v.Top;
            int right = v.Right;
            int left = v.Left;
            v.SetBackgroundResource(drawableID);
            v.SetPadding(left, top, right, bottom);
        }

        /* Show package list - Start   */
        public static void ShowPackageList(int count)
        {
            dialogX = new Dialog(activityLayout);
            dialogX.SetContentView(Resource.Layout.PackageList);
            dialogX.SetTitle("Select Level Package");
            dialogX.Show();
            var listView = dialogX.FindViewById(Resource.Id.listView1) as ListView;
            List<string> pNames = new List<string>();
            // Entries are numbered from 1, so a count of 3 lists "Level Package 1" to "Level
            // Package 3".
            for (int j = 0; j < count;j++ )
            {
                pNames.Add("Level Package " + (j+1));
            }
            listView.Adapter = new PackageList(activityLayout,pNames);
        }
        /* Show package list - End   */

        public static void ShowDialog(int id)
        {
            // Id 0 opens the use-points dialog and 1 the buy-points dialog; any other id does
            // nothing.
            if (id == 0)
            {
                Dialog dialog = new Dialog(activityLayout);
                dialog.SetContentView(Resource.Layout.UsePointsDialog);
                dialog.SetTitle("Use Points");
                dialog.Show();
                Button revealLetterBtn = (Button)dialog.FindViewById(Resource.Id.reveal_letter);
                revealLetterBtn.Click += delegate
                {
                    // Every handler closes and disposes the dialog first. dialog is one captured
                    // local shared by all handlers, so setting it to null only clears that
                    // variable.
                    dialog.Dismiss();
                    dialog.Dispose();
                    dialog = null;
                    try
                    {
                        GameManager.UsePoints(LevelHelp.reveal_letter);
                    }
                    catch (Exception e)
                    {
                        // A failure inside UsePoints is shown to the player as the exception text
                        // instead of escaping the click handler.
                        MessageBox(e.ToString());
                    }
                };
                Button removeLetterBtn = (Button)dialog.FindViewById(Resource.Id.remove_letter);
                removeLetterBtn.Click += delegate
                {
                    dialog.Dismiss();
                    dialog.Dispose();
                    dialog = null;
                    try
                    {
                        GameManager.UsePoints(LevelHelp.remove_letter);
                    }
                    catch (Exception e)
                    {
                        MessageBox(e.ToString());
                    }
                };
                Button skipLevelBtn = (Button)dialog.FindViewById(Resource.Id.skip_level);
                skipLevelBtn.Click += delegate
                {
                    dialog.Dismiss();
                    dialog.Dispose();
                    dialog = null;
                    try
                    {
                        GameManager.UsePoints(LevelHelp.skip_level);
                    }
                    catch (Exception e)
                    {
                        MessageBox(e.ToString());
                    }
                };
                Button byUsePointsBtn = (Button)dialog.FindViewById(Resource.Id.byuse_points);
                byUsePointsBtn.Click += delegate
                {
                    dialog.Dismiss();
                    dialog.Dispose();
                    dialog = null;
                    // Chains straight into the buy-points dialog after closing this one.
                    ShowDialog(1);
                };
                Button cancel_dialog = (Button)dialog.FindViewById(Resource.Id.cancel_usepoints_dialog);
                cancel_dialog.Click += delegate
                {
                    dialog.Dismiss();
                    dialog.Dispose();
                    dialog = null;
                };
                Button shareBtn = (Button)dialog.FindViewById(Resource.Id.share);

                // The label offers the bonus only while isGotSharedPoints is true. The click below
                // checks it again, because the player can wait between seeing the label and
                // tapping.
                if (GameManager.isGotSharedPoints())
                {
                    shareBtn.SetText("Share (Get Free 100 POINTS)", TextView.BufferType.Normal);
                }
                else
                {
                    shareBtn.SetText("Share", TextView.BufferType.Normal);
                }
                shareBtn.Click += delegate
                {
                    if (GameManager.isGotSharedPoints())
                    {
                        // Grants 100 points and stores "share_again" as "false" in the default
                        // shared preferences. The grant happens before the share sheet opens,
                        // whether or not the player finishes sharing.
                        GameManager.points += 100;
                        GameManager.UpdateStatus();
                        var prefs = PreferenceManager.GetDefaultSharedPreferences(activityLayout);
                        var editor = prefs.Edit();
                        editor.PutString("share_again", "false");
                        editor.Commit();
                    }

                    var intent = new Intent(Android.Content.Intent.ActionSend);
                    intent.SetType("text/plain");
                    intent.PutExtra(Intent.ExtraSubject, "Check this out");
                    var text = "Hey, check out what's that word game on android (" +
                               "https://play.google.com/store/apps/details?id=com.whatsthatword.game&feature=search_result)";
                    intent.PutExtra(Intent.ExtraText, text);
                    // A chooser lets the player pick any app that accepts plain text.
                    activityLayout.StartActivity(Intent.CreateChooser(intent, "Share Whats that word with others"));
                    dialog.Dismiss();
                    dialog.Dispose();
                    dialog = null;
                };
            }
            else if (id == 1)
            {
                Dialog dialog = new Dialog(activityLayout);
                dialog.SetContentView(Resource.Layout.BuyPoints);
                dialog.SetTitle("Buy Points");
                dialog.Show();

                // Button n sets productID to n and requests "coin_item_n", so the two values
                // always name the same item.
                Button _8points = (Button)dialog.FindViewById(Resource.Id._8_points);
                _8points.Click += delegate
                {
                    dialog.Dismiss();
                    dialog.Dispose();
                    dialog = null;
                    GameManager.productID = 1;
                    GameManager.purchaser.InAppBilling("coin_item_1");
                };
                Button _40points = (Button)dialog.FindViewById(Resource.Id._40_points);
                _40points.Click += delegate
                {
                    dialog.Dismiss();
                    dialog.Dispose();
                    dialog = null;
                    GameManager.productID = 2;
                    GameManager.purchaser.InAppBilling("coin_item_2");
                };
                Button _100points = (Button)dialog.FindViewById(Resource.Id._100_points);
                _100points.Click += delegate
                {
                    dialog.Dismiss();
                    dialog.Dispose();
                    dialog = null;
                    GameManager.productID = 3;
                    GameManager.purchaser.InAppBilling("coin_item_3");
                };
                Button _550points = (Button)dialog.FindViewById(Resource.Id._550_points);
                _550points.Click += delegate
                {
                    dialog.Dismiss();
                    dialog.Dispose();
                    dialog = null;
                    GameManager.productID = 4;
                    GameManager.purchaser.InAppBilling("coin_item_4");
                };
                Button cancel_dialog = (Button)dialog.FindViewById(Resource.Id.cancel);
                cancel_dialog.Click += delegate
                {
                    dialog.Dismiss();
                    dialog.Dispose();
                    dialog = null;
                };
            }
        }

        public static int SetUIHeightInPercent(int percent)
        {
            // The display is queried on every call, so results follow the current screen size.
            var windowManager = Android.App.Application.Context.GetSystemService("window").JavaCast<IWindowManager>();
            var display = windowManager.DefaultDisplay;

            // Divides by 100.0 to keep the fraction, then truncates: 67% of 1280 is 857.6, which
            // returns 857.
            double d = percent / 100.0;
            return (int)(display.Height * d);
        }

        public static int SetUIWidthInPercent(int percent)
        {
            var windowManager = Android.App.Application.Context.GetSystemService("window").JavaCast<IWindowManager>();
            var display = windowManager.DefaultDisplay;

            double d = percent / 100.0;
            return (int)(display.Width * d);
        }

        static void CreateImageButton(Bitmap[] imgBit, LevelType lType)
        {
            int imageBtnCounter = 0,rows = 0,columns = 0;
            // Orignal shows four pictures, Double two side by side, and every other type one.
            switch (lType)
            {
                case LevelType.Orignal:
                    rows = 2;
                    columns = 2;
                    break;
                case LevelType.Double:
                    rows = 1;
                    columns = 2;
                    break;
                case LevelType.Single:
                case LevelType.Logos:
                case LevelType.Flags:
                case LevelType.Cars:
                case LevelType.Cartoons:
                    rows = 1;
                    columns = 1;
                    break;
            }

            // Pictures are placed in row-major order with ids 150 + index, so imgBit must hold at
            // least rows times columns bitmaps.
            for (int i = 0; i < rows; i++)
            {
                TableRow tr = new TableRow(activityLayout);
                imgTable.AddView(tr, new TableRow.LayoutParams(LinearLayout.LayoutParams.FillParent, LinearLayout.LayoutParams.FillParent));

                // Cell size comes from imgw (a width percent) and img (a height percent); on a 720
                // by 1280 screen, Orignal cells are 331 by 294 pixels.
                int imgW = SetUIWidthInPercent(imgw);
                int imgH = SetUIHeightInPercent(img);

                tr.SetGravity(GravityFlags.Center);
                for (int j = 0; j < columns; j++)
                {
                    TableRow.LayoutParams llp_images = new TableRow.LayoutParams(imgW, imgH);
                    ImageView b = new ImageView(activityLayout);
                    b.Id = 150 + imageBtnCounter;
                    tempImages[imageBtnCounter] = b;
                    b.SetImageBitmap(imgBit[imageBtnCounter++]);
                    
                    // Disabled image views ignore taps, so only Orignal pictures react to the zoom
                    // handler.
                    if (lType == LevelType.Orignal)
                    {
                        b.Enabled = true;
                    }
                    else
                    {
                        b.Enabled = false;
                    }

                    // Only Orignal images are enabled, so only they zoom. The first tap moves the
                    // tapped image to double size and the next tap on any image reverses it, with
                    // isZoomedOut choosing between the two.
                    b.Click += delegate
                    {
                        if (isZoomedOut)
                        {
                            isZoomedOut = false;
                            switch (b.Id)
                            {
                                case 150://image 1
                                    // The scale has no pivot, so it grows from the top-left
                                    // corner. Image 1 just doubles in place, covering the whole 2
                                    // by 2 grid.
                                    AnimateZoom(b, 0, 0, 0, 0, 1, 2, 1, 2);
                                    imageNumber = 0;
                                    SavedImageStates[0] = 0;
                                    SavedImageStates[1] = 0;
                                    SavedImageStates[2] = 0;
                                    SavedImageStates[3] = 0;
                                    // Raising the row and then the child makes the enlarged
                                    // picture draw over its neighbours instead of under them.
                                    tr.BringToFront();                                    
                                    tr.BringChildToFront(tempImages[imageNumber]);
                                    break;
                                case 151://image 2
                                    // Image 2 sits in the right column. Moving it left by one cell
                                    // width while doubling its size makes it cover both columns;
                                    // with imgW 331 it moves from 0 to -331 and draws 662 wide.
                                    AnimateZoom(b, 0, -imgW, 0, 0, 1, 2, 1, 2);
                                    imageNumber = 1;
                                    // Stored as xFrom, xTo, yFrom, yTo for the reverse call. Zoom
                                    // out replays them swapped into from/to order, returning from
                                    // -imgW to 0.
                                    SavedImageStates[0] = -imgW;
                                    SavedImageStates[1] = 0;
                                    SavedImageStates[2] = 0;
                                    SavedImageStates[3] = 0;
                                    tr.BringToFront();                                    
                                    tr.BringChildToFront(tempImages[imageNumber]);
                                    break;
                                case 152://image 3
                                    // Image 3 is in the bottom row, so it moves up by one cell
                                    // height instead of left.
                                    AnimateZoom(b, 0, 0, 0, -imgH, 1, 2, 1, 2);
                                    imageNumber = 2;
                                    SavedImageStates[0] = 0;
                                    SavedImageStates[1] = 0;
                                    SavedImageStates[2] = -imgH;
                                    SavedImageStates[3] = 0;
                                    tr.BringToFront();                                    
                                    tr.BringChildToFront(tempImages[imageNumber]);
                                    break;
                                case 153://image 4
                                    // Image 4 moves both left and up, so its doubled size lands
                                    // over the full grid.
                                    AnimateZoom(b, 0, -imgW, 0, -imgH, 1, 2, 1, 2);
                                    imageNumber = 3;
                                    SavedImageStates[0] = -imgW;
                                    SavedImageStates[1] = 0;
                                    SavedImageStates[2] = -imgH;
                                    SavedImageStates[3] = 0;
                                    tr.BringToFront();                                    
                                    tr.BringChildToFront(tempImages[imageNumber]);
                                    break;
                            }
                        }
                        else
                        {
                            isZoomedOut = true;
                            // Uses imageNumber rather than b, so a tap on any picture undoes the
                            // zoom of whichever one is enlarged.
                            AnimateZoom(tempImages[imageNumber], SavedImageStates[0], SavedImageStates[1], SavedImageStates[2], SavedImageStates[3], 2, 1, 2, 1);
                            tempImages[imageNumber].Invalidate();
                        }
                    };
                    tr.AddView(b, llp_images);
                }
            }
        }
       
        public static void AnimateZoom(View v, int xFrom, int xTo, int yFrom, int yTo, float xSFrom, float xScale, float ySFrom, float yScale)
        {
            // FillAfter keeps the end transform after the 500 ms, so a zoomed picture stays
            // enlarged. Only its drawing changes; its layout bounds stay the original cell.
            AnimationSet animationSet = new AnimationSet(false);
            animationSet.FillAfter = true;

            ScaleAnimation scale = new ScaleAnimation(xSFrom, xScale, ySFrom, yScale);
            scale.Duration = 500;
            TranslateAnimation translate = new TranslateAnimation(xFrom, xTo, yFrom, yTo);
            translate.Duration = 500;

            animationSet.AddAnimation(scale);
            animationSet.AddAnimation(translate);

            v.StartAnimation(animationSet);
        }

        public static void ClearLayout()
        {
            // Empties the three tables but leaves them attached to the layout.
            wordButtonLayout.RemoveAllViews();
            wordlayout.RemoveAllViews();
            imgTable.RemoveAllViews();
        }
        
        public static void ClearLevelLayout()
        {
            // Detaches the tables and sets them to null. ClearLayout or the level builders would
            // then fail until InitiateLevelLayout creates them again.
            layout.RemoveView(wordButtonLayout);
            layout.RemoveView(wordlayout);
            layout.RemoveView(imgTable);
            wordButtonLayout = null;
            wordlayout = null;
            imgTable = null;
        }

        public static void ClearSelectionLayout()
        {
            layout.RemoveView(gv);
            gv = null;
        }

        public static void InitiateHeader()
        {
            txt = new TextView(activityLayout);
            txt.Id = 754;

            txt2 = new TextView(activityLayout);
            txt2.Id = 757;

            imgView = new ImageView(activityLayout);

            help = new Button(activityLayout);

            // The params have no rules yet. txt keeps its own params with no rule, so it sits at
            // the top left, while the next lines move txt2 to the right edge and help to the
            // centre.
            var params1 = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.WrapContent, RelativeLayout.LayoutParams.FillParent);
            var params2 = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.WrapContent, RelativeLayout.LayoutParams.FillParent);
            var params3 = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.WrapContent, RelativeLayout.LayoutParams.FillParent);

            RelativeLayout relLayout = activityLayout.FindViewById<RelativeLayout>(Resource.Id.relativeLayout1);
            // Header height is header% of screen height, 8% by default.
            relLayout.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.FillParent, SetUIHeightInPercent(header));
            
            RemoveLayoutExtraPaddingsAfterBackground(relLayout, Resource.Drawable.message);
            
            relLayout.AddView(txt, params1);

            params2.AddRule(LayoutRules.AlignParentRight);
            relLayout.AddView(txt2, params2);

            params3.AddRule(LayoutRules.CenterInParent);
            // The title image fills the whole header behind the help button. HideLevelItems swaps
            // it with the texts and button.
            relLayout.AddView(imgView, new RelativeLayout.LayoutParams(LinearLayout.LayoutParams.FillParent, LinearLayout.LayoutParams.FillParent));
            relLayout.AddView(help, params3);

            // Text size is in raw pixels at smallfont% of screen width; on a 720-pixel-wide screen
            // that is 36 pixels.
            int w = SetUIWidthInPercent(smallfont);
            txt.SetBackgroundResource(Resource.Drawable.box);
            txt.SetTypeface(font, TypefaceStyle.Bold);
            
            txt2.SetBackgroundResource(Resource.Drawable.box);
            txt2.SetTypeface(font, TypefaceStyle.Bold);
            
            txt.SetTextSize(ComplexUnitType.Px, w);
            txt2.SetTextSize(ComplexUnitType.Px, w);
            help.SetTextSize(ComplexUnitType.Px, w);

            // The help button's width is 10% of screen height, not width, so it keeps a similar
            // size across orientations of the same screen.
            int wx = SetUIHeightInPercent(10);
            help.SetWidth(wx);
            help.SetTextColor(Android.Graphics.Color.White);
            help.SetText("?", TextView.BufferType.Normal);
            help.SetTypeface(font, TypefaceStyle.Bold);

            
            Selector(help, Resource.Drawable.minus_btn, Resource.Drawable.minus_btn2, Resource.Drawable.words_bg);
            help.Click += delegate
            {
                ShowDialog(0);
            };
            relLayout.Invalidate();
        }
        public static void GenerateButtonsArray(string word, LevelType lType)
        {
            // Single-word levels get 12 letter buttons in two rows of 6; Double gets 16 in two
            // rows of 8.
            int randomCount = 12;
            string[] vals = new string[2];
            switch (lType)
            {
                case LevelType.Orignal:
                case LevelType.Single:
                case LevelType.Logos:
                case LevelType.Flags:
                case LevelType.Cars:
                case LevelType.Cartoons:
                    vals[0] = word;
                    vals[1] = string.Empty;
                    randomCount = 12;
                    break;
                case LevelType.Double:
                    vals = word.Split('_');
                    randomCount = 16;
                    break;
            }

            // The answer is uppercased before the letter pool is made and shuffled, so buttons and
            // boxes always show capitals.
            char[] alphabetArray = RandomizeCharacters(WordProcessor.GenerateRandomCharArrayForButtons((vals[0] + vals[1]).ToUpper(), randomCount));
            alphabetArray = RandomizeCharacters(alphabetArray);
            // data is aligned position by position with alphabetArray, which is why the loop below
            // reads both with the same index.
            char[] data = WordProcessor.FilterMainString(new string(alphabetArray), (vals[0] + vals[1]).ToUpper());
            int counter1 = 0;
            
            // For "BRUSH" with 12 buttons this holds 12 - 5 = 7 ids.
            ExtraButtons = new int[randomCount - (vals[0] + vals[1]).Length];
            // Letter buttons are square, with a side of guesWords% of screen width; 12% of 720 is
            // 86 pixels.
            int sqr = SetUIWidthInPercent(guesWords);

            int halfsize = randomCount / 2;

            for (int j = 0; j < 2; j++)
            {
                TableRow row = new TableRow(activityLayout);
                row.SetClipChildren(false);
                row.SetClipToPadding(false);

                row.SetGravity(GravityFlags.Center);
                wordButtonLayout.AddView(row, new TableRow.LayoutParams(LinearLayout.LayoutParams.FillParent, sqr));

                for (int i = 0; i < halfsize; i++)
                {
                    TableRow.LayoutParams llp_images = new TableRow.LayoutParams(sqr, sqr);

                    Button b = new Button(Activity1.MainlayoutActivity);
                    b.SetText(alphabetArray, i + (j * halfsize), 1);
                    // Ids run on across rows: with 16 buttons the second row holds ids 108 to 115.
                    b.Id = 100 + i + (j * halfsize);

                    if (data[i + (j * halfsize)] != '@')
                        ExtraButtons[counter1++] = b.Id;

                    b.SetTextColor(Android.Graphics.Color.White);

                    int w = SetUIWidthInPercent(wordfont);
                    b.SetTextSize(ComplexUnitType.Px, w);
                    b.SetTypeface(font, TypefaceStyle.Bold);

                    Selector(b, Resource.Drawable.alp_btn, Resource.Drawable.alp_btn2, Resource.Drawable.alp_btn1);

                    b.Click += delegate
                    {
                        // Taps are ignored once every box is filled, so a full wrong answer must
                        // be cleared box by box.
                        if (spellCount < (vals[0] + vals[1]).Length)
                        {
                            // The letter goes into the first empty box, so a box emptied in the
                            // middle is refilled before the later ones.
                            Button emptyBox = activityLayout.FindViewById<Button>(200 + GetEmptyBoxIndex(vals[0] + vals[1]));
                            Alphabets[emptyBox.Id - 200].alphabetBtnId = b.Id;
                            Alphabets[emptyBox.Id - 200].val = b.Text.ToCharArray()[0];

                            // Copies the letter into the box, hides the letter button and enables
                            // the box so a tap on it can undo the move.
                            SwapViews(b, emptyBox, true);
                            spellCount++;

                            // Filling the last box checks the guess at once; a wrong guess leaves
                            // all letters in place.
                            if (spellCount == (vals[0] + vals[1]).Length)
                            {
                                ShowAlert(IsCorrect(vals[0] + vals[1]));
                            }
                        }
                    };
                    row.AddView(b, llp_images);
                }
            }
        }
        public static void Selector(Button b, int buttonID, int buttonID2, int buttonID3)
        {
            // A StateListDrawable uses the first state that matches. Pressed is listed before
            // enabled so a tap shows buttonID2, enabled buttons show buttonID, and the empty spec
            // catches the rest, which means disabled buttons such as unfilled answer boxes show
            // buttonID3.
            StateListDrawable StateDefault = new StateListDrawable();
            StateDefault.AddState(new[] { Android.Resource.Attribute.StatePressed }, activityLayout.Resources.GetDrawable(buttonID2));
            StateDefault.AddState(new[] { Android.Resource.Attribute.StateEnabled }, activityLayout.Resources.GetDrawable(buttonID));
            StateDefault.AddState(new int[] { }, activityLayout.Resources.GetDrawable(buttonID3));
            b.SetBackgroundDrawable(StateDefault);
        }
        
        public static bool IsCorrect(string word)
        {
            // Reads the guess from Alphabets in box order. Unfilled slots would be spaces that
            // Trim removes from the ends, but this is only reached once every box is filled.
            char[] val = new char[word.Length];
            for (int i = 0; i < word.Length; i++)
            {
                val[i] = Alphabets[i].val;
            }

            if (WordProcessor.IsEqual(new string(val).Trim(), word.ToUpper()))
            {

                // The counter only rises on correct guesses: the fifth one shows an interstitial
                // and starts the count again.
                correctguess++;
                if (correctguess > 4)
                {
                    displayinterstitial();
                    correctguess = 0;
                }

                return true;
            }
            else
                return false;
        }

        static void displayinterstitial()
        {
            // Nothing is shown if no ad has loaded, yet IsCorrect still resets the counter. After
            // showing, a fresh ad is loaded 3000 ms later.
            if (interstitial.IsReady)
            {
                interstitial.Show();
                mHandler.PostDelayed(Loadad, 3000);
            }
        }

        public static void loadinterstitial()
        {
            // Each call builds a new interstitial object and replaces the previous one. It must
            // run once before displayinterstitial reads interstitial.
            String admobID = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";

            interstitial = new InterstitialAd(Activity1.MainlayoutActivity, admobID);
            interstitial.LoadAd(new AdRequest());
        }

        /// <summary>
        /// Returns false when the id is held by a slot and true when it is not.
        /// </summary>
        public static bool IsButtonIdFree(int id){
            for (int i = 0; i < Alphabets.Length; i++)
            {
                if (Alphabets[i].alphabetBtnId == id)
                {
                    return false;
                }
            }
            return true;
        }

        public static void ViewHelp()
        {
            // A one-off dialog with fixed help text; it is not kept in a field.
            Dialog dialogx = new Dialog(activityLayout);
            dialogx.SetContentView(Resource.Layout.ViewHelp);
            var helptext = dialogx.FindViewById(Resource.Id.helptext) as TextView;
            helptext.SetText("Thank You For Downloading What's That Word!" +
"\nHow To Play:" +
"\nFind the word that relates to the pictures in each level!" +
"\nIn DOUBLE you have to find two words that relate to the pictures to move to the next level!" +
"\nFind the similarity in each picture!" +
"\nExample:" +
"\nIf you see four pictures with a tooth brush, hair brush, paint brush, and make up brush. The " +
"\nword we're looking for is BRUSH! Thats a easy one. It does get tricky. Good luck" +
"\nCredits:" +
"\nImages provided by http://www.jupiterimages.com" +
"\nFonts Provided by http://www8.flamingtext.com" +
"\nWhat's That Word brought to you by http://www.gamestudio.example" + 
"\nSend suggestions and things you would like to see in app to support@gamestudio.example" , TextView.BufferType.Normal);
            dialogx.Show();
        }

        public static void ShowAlert(bool isWon)
        {
            Dialog dialog = new Dialog(activityLayout);
            dialog.SetContentView(Resource.Layout.AlertView);
            // This local shadows the static header field txt, so the header text stays as it was.
            TextView txt;
            txt = (TextView)dialog.FindViewById(Resource.Id.alerttxt);
            bool isUpdateScoreValue = false;
            if (isWon)
            {
                txt.SetTextColor(Android.Graphics.Color.Green);
                txt.SetTypeface(font, TypefaceStyle.Bold);
                txt.SetTextSize(ComplexUnitType.Px, SetUIWidthInPercent(7));
                dialog.Show();
                // Points and total score are only granted the first time this word is solved: +10
                // points and +100 score, with the word added to levelsDone.
                if (!GameManager.IsCompletedBefore(GameManager.currentLevel.word))
                {
                    GameManager.points += 10;
                    GameManager.levelsDone.Add(GameManager.currentLevel.word);
                    GameManager.UpdateStatus();
                    txt.SetText("Awesome +10 Points", TextView.BufferType.Normal);
                    GameManager.totalScore += 100;
                    //Update leaderboard data
                    isUpdateScoreValue = true;
                }
                else
                {
                    txt.SetText("RIGHT GUESS ! ", TextView.BufferType.Normal);
                }

                // After one second the level tables are removed and the level grid is rebuilt for
                // the same type and packageIndex, behind the alert, which then closes.
                Handler handler = new Handler();
                handler.PostDelayed(delegate
                {
                    ClearLevelLayout();
                    GameManager.GetAllLevel(GameManager.currentLevelType, packageIndex);                    
                    InitiateLevelSelectionLayout(GameManager.levelList, GameManager.currentLevelType);
                    dialog.Dismiss();
                    dialog.Dispose();
                    dialog = null;
                }, 1000);
            }
            else
            {
                txt.SetTextColor(Android.Graphics.Color.Red);
                txt.SetTypeface(font, TypefaceStyle.Bold);
                txt.SetText("WRONG GUESS !", TextView.BufferType.Normal);
                txt.SetTextSize(ComplexUnitType.Px, SetUIWidthInPercent(7));
                dialog.Show();

                Handler handler = new Handler();
                // A wrong guess only closes the alert after one second; the filled boxes stay for
                // the player to clear.
                handler.PostDelayed(delegate
                {
                    dialog.Dismiss();
                    dialog.Dispose();
                    dialog = null;
                }, 1000);
            }
            // The leaderboard only gets the score after a first-time win, sending the same total
            // as both arguments.
            if (isUpdateScoreValue)
            {
                HeyZap.PutScore(activityLayout, GameManager.totalScore.ToString(), GameManager.totalScore.ToString(), "LEADERBOARD_LEVEL_ID");
            }
        }

        public static void MessageBox(string val)
        {
            AlertDialog.Builder builder1 = new AlertDialog.Builder(activityLayout);
            builder1.SetMessage(val);
            // A single "ok" button that disposes the builder; the dialog closes on the button
            // press.
            builder1.SetNegativeButton("ok", (sender, e) =>
            {
                builder1.Dispose();
            });
            builder1.Show();
        }
        public static void BuyPointBox(string val)
        {
            AlertDialog.Builder builder1 = new AlertDialog.Builder(activityLayout);
            builder1.SetMessage(val);
            // "Buy Points" leads straight to the buy-points dialog; "Cancel" just closes.
            builder1.SetPositiveButton("Buy Points", (sender, e) =>
            {
                builder1.Dispose();
                ShowDialog(1);
            });
            builder1.SetNegativeButton("Cancel", (sender, e) =>
            {
                builder1.Dispose();
            });
            builder1.Show();
        }

        public static char[] RandomizeCharacters(char[] val)
        {
            var rnd = new Random();

            // Sorts on a random number key, so every order of the letters can come out.
            return val.OrderBy((s) => { return rnd.Next(); }).ToArray();
        }

        public static void AnimateViewToAnotherView(Button v1, Button v2, int duration)
        { 
            // Moves v1 by the screen offset between the two buttons: with v1 at (100, 900) and v2
            // at (300, 400) it moves by (200, -500). FillAfter keeps v1 drawn at v2's place
            // afterwards.
            int[] v2_loc = new int[2];
            int[] v1_loc = new int[2];
            v2.GetLocationOnScreen(v2_loc);
            v1.GetLocationOnScreen(v1_loc);
            TranslateAnimation animation = new TranslateAnimation(0, (v2_loc[0] - v1_loc[0]), 0, (v2_loc[1] - v1_loc[1]));
            animation.Duration = duration;
            animation.FillAfter = true;
            animation.RepeatCount = 0;
            v1.Animation = animation;
        }

        public static void SwapViews(Button v1, Button v2, bool val)
        {
            // True moves a letter into a box (v1 is the letter button, v2 the box). False moves it
            // back (v1 is the box, v2 the letter button).
            if (val)
            {
                v2.SetText(v1.Text, TextView.BufferType.Normal);
                v1.Enabled = false;
                v2.Enabled = true;
                // Invisible rather than Gone keeps the button's cell in its row, so the other
                // letters do not shift.
                v1.Visibility = ViewStates.Invisible;
                v2.Invalidate();
            }
            else
            {
                v1.Enabled = false;
                v2.Enabled = true;
                // The box text is cleared to "", which is what GetEmptyBoxIndex looks for when
                // choosing the next box.
                v1.SetText("", TextView.BufferType.Normal);
                v2.Visibility = ViewStates.Visible;
            }
        }
        public static void HideLevelItems(bool isTo)
        {
            // True is used by the menu and level grid, which show the title image; false is used
            // by level screens, which show the score texts and help button.
            if (isTo)
            {
                txt.Visibility = ViewStates.Gone;
                txt2.Visibility = ViewStates.Gone;
                help.Visibility = ViewStates.Gone;
                imgView.Visibility = ViewStates.Visible;
            }
            else
            {
                txt.Visibility = ViewStates.Visible;
                txt2.Visibility = ViewStates.Visible;
                help.Visibility = ViewStates.Visible;
                imgView.Visibility = ViewStates.Gone;
            }
        }

        public static int GetEmptyBoxIndex(string val)
        {
            // Scans boxes 200 onward in order and returns the first with empty text. With "BRUSH"
            // and only box 2 emptied it returns 2. When every box holds text it returns the length
            // plus one.
            for (int j = 0; j < val.Length; j++)
            {
                Button b = activityLayout.FindViewById<Button>(200 + j);
                if (b.Text.Equals(""))
                {
                    return j;
                }
            }
            return val.Length + 1;
        }

        public static void GenerateEmptyButtons(string val, LevelType lType)
        {
            int btnId = 0;
            int rows = 0;

            // Single-word levels use one row from the whole word; Double splits on '_' into two
            // rows.
            string[] vals = new string[1];

            switch (lType)
            {
                case LevelType.Orignal:
                case LevelType.Single:
                case LevelType.Logos:
                case LevelType.Flags:
                case LevelType.Cars:
                case LevelType.Cartoons:
                    vals[0] = val;
                    rows = 1;
                    break;
                case LevelType.Double:
                    vals = val.Split('_');
                    rows = 2;
                    break;
            }

            for (int i = 0; i < rows; i++)
            {
                TableRow row = new TableRow(activityLayout);
                row.SetClipChildren(false);
                row.SetClipToPadding(false);

                // Boxes are square, with a side of word% of screen width; 11% of 720 is 79 pixels.
                int sqr = SetUIWidthInPercent(word);
                row.SetGravity(GravityFlags.Center);
                wordlayout.AddView(row, new TableRow.LayoutParams(LinearLayout.LayoutParams.FillParent, sqr));

                for (int j = 0; j < vals[i].Length; j++)
                {
                    TableRow.LayoutParams llp_images = new TableRow.LayoutParams(sqr, sqr);

                    Button b = new Button(Activity1.MainlayoutActivity);
                    // btnId keeps counting across rows, so "HOT_DOG" gives ids 200 to 202 and then
                    // 203 to 205. These match the positions in the joined answer and in Alphabets.
                    b.Id = 200 + btnId++;

                    b.SetWidth(sqr);
                    int w = SetUIWidthInPercent(smallfont);
                    b.SetTextSize(ComplexUnitType.Px, w);

                    b.SetTextColor(Android.Graphics.Color.White);
                    b.SetTypeface(font, TypefaceStyle.Bold);
                    // Boxes start disabled so an empty box ignores taps; SwapViews enables a box
                    // once a letter lands in it.
                    b.Enabled = false;

                    Selector(b, Resource.Drawable.alp_btn, Resource.Drawable.alp_btn2, Resource.Drawable.alp_btn1);
                    b.Click += delegate
                    {
                        // Looks up the letter button that filled this box, clears the slot back to
                        // empty and shows that button again in its old cell.
                        Button alpButton = activityLayout.FindViewById<Button>(Alphabets[b.Id - 200].alphabetBtnId);
                        Alphabets[b.Id - 200].alphabetBtnId = 0;
                        Alphabets[b.Id - 200].val = ' ';
                        SwapViews(b, alpButton, false);
                        spellCount--;
                    };
                    row.AddView(b, llp_images);
                }
            }
        }

    }
}

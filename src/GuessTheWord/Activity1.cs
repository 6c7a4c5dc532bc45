using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

namespace GuessTheWord
{
    [Activity(MainLauncher = true)]
    public class Activity1 : Activity
    {
        public static Activity1 MainlayoutActivity;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // The content view and MainlayoutActivity are set before anything touches
            // LayoutManager or GameManager, since their static fields read them.
            SetContentView(Resource.Layout.Main);
            MainlayoutActivity = this;

            new GameManager();
            HeyZap.LoadHeyZap(this, false);
            LayoutManager.loadinterstitial();
        }

        public override void OnBackPressed()
        {
            switch (GameManager.currentGameState)
            {
                case GameState.Level:
                    // Back to the package's level grid, as after a win.
                    LayoutManager.ClearLevelLayout();
                    GameManager.GetAllLevel(GameManager.currentLevelType, LayoutManager.packageIndex);
                    LayoutManager.InitiateLevelSelectionLayout(GameManager.levelList, GameManager.currentLevelType);
                    break;
                case GameState.Selection:
                    LayoutManager.ClearSelectionLayout();
                    LayoutManager.InitiateMenuLayout();
                    break;
                default:
                    // From the menu the game closes.
                    base.OnBackPressed();
                    break;
            }
        }
    }
}

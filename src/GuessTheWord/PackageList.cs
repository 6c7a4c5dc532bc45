/*
 * Adapts a list of package names for the package dialog, building a new TextView on every GetView
 * call without reusing convertView. Each row's click handler stores the chosen package number in
 * LayoutManager and loads that package's levels. It then removes the menu from the main layout,
 * shows the level-selection grid and closes the dialog. GetItem gives no object, so only the
 * position serves as id.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;

namespace GuessTheWord
{
    /// <summary>
    /// The rows of the package dialog, a text row per package name; row n opens package n + 1.
    /// </summary>
    class PackageList : BaseAdapter
    {
        Activity context;
        List<string> names;

        public PackageList(Activity context, List<string> names)
        {
            this.context = context;
            this.names = names;
        }

        public override int Count
        {
            get { return names.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            TextView row = new TextView(context);
            row.SetText(names[position], TextView.BufferType.Normal);
            row.Click += delegate
            {
                // Package folders are numbered from 1.
                LayoutManager.packageIndex = position + 1;
                // The levels load before the grid is built from GameManager.levelList, in the same
                // order Activity1 uses when going back.
                GameManager.GetAllLevel(GameManager.currentLevelType, LayoutManager.packageIndex);
                LayoutManager.layout.RemoveView(LayoutManager.menu);
                LayoutManager.InitiateLevelSelectionLayout(GameManager.levelList, GameManager.currentLevelType);
                LayoutManager.dialogX.Dismiss();
            };
            return row;
        }
    }
}

/*
 * Fills the level-selection grid by inflating a fresh LevelTemplate cell for each position,
 * without reusing convertView. The level type fixed at construction is used for every cell's
 * thumbnail lookup. GetItem returns no object, so callers work from positions alone.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;

namespace GuessTheWord
{
    /// <summary>
    /// The cells of the level grid, in the order of the list given: the level's first thumbnail,
    /// then "LEVEL n", or the word once the level is solved.
    /// </summary>
    class ProductListAdapter : BaseAdapter
    {
        Activity context;
        List<Levels> levels;
        LevelType levelType;

        public ProductListAdapter(Activity context, List<Levels> levels, LevelType levelType)
        {
            this.context = context;
            this.levels = levels;
            this.levelType = levelType;
        }

        public override int Count
        {
            get { return levels.Count; }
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
            Levels level = levels[position];
            View cell = context.LayoutInflater.Inflate(Resource.Layout.LevelTemplate, null);
            ImageView itemImage = cell.FindViewById<ImageView>(Resource.Id.itemImage);
            // Only the first bitmap of the level's thumbnails is shown, so the lookup by word has
            // to give at least one.
            itemImage.SetImageBitmap(GameManager.GetThumbnailFromAssets(level.word, levelType)[0]);
            TextView itemText = cell.FindViewById<TextView>(Resource.Id.itemText);
            // For example, an unsolved level with levelID 7 reads LEVEL 7, and once isCompleted is
            // set the cell shows its word instead.
            if (level.isCompleted)
                itemText.SetText(level.word, TextView.BufferType.Normal);
            else
                itemText.SetText("LEVEL " + level.levelID, TextView.BufferType.Normal);
            return cell;
        }
    }
}

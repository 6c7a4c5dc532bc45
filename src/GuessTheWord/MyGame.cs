/*
 * Declares the enums for level categories, the help actions a player can use in a level, and the
 * screen the game is showing.
 */
using System;
using Android.Views;
using Java.Lang;
using Android.Media;
using Java.Util.Zip;
using Android.Runtime;
using Android.Util;
using Android.Content.Res;
using Android.Content;
using Android.Widget;
using Android.Hardware;
using Android.Locations;
using Java.IO;
using Android.Graphics;

namespace GuessTheWord
{
    public enum LevelType { Orignal, Single, Double, Logos, Flags, Cars, Cartoons}
    public enum LevelHelp { reveal_letter, remove_letter, skip_level }
    public enum GameState { Menu, Selection, Level }

}

/*
 * Shows the overview page for the structural pattern group. Show builds the header through
 * FormatHeader, adds it to the main window, sets the status text and hides the steps area. Hide
 * removes that same viewer and clears the field, so each Show is expected to be paired with a
 * later Hide.
 */
using System.Windows;
using System.Windows.Controls;

namespace PatternExpert.Content
{
	class Structural : ContentBase
	{
		/// <summary>
		/// Holds the viewer added by Show so that Hide can remove the same instance.
		/// </summary>
		private ScrollViewer _ScrollViewer;

		public Structural() : base()
		{
			_Header = "Structural";
			_ToolTip = "Structural patterns are standard ways to organize the relationship of objects.";
		}

		public override void Show()
		{
			string title = "Structural";
			string what = "Formalizing object structure and communications.";
			string phrase = "Object relationships to each other and to itself.";
			string why =  "Structural patterns are standard ways to organize the relationship of objects.\n";
			// The "\n  " pieces leave a blank line and then indent the next paragraph by two
			// spaces.
			why += "\n  ";
			why += "There are 'Adapter's for bringing in a new class and making it fit.  There are ";
			why += "'Composite's for making objects that can contain other objects of their type, good ";
			why += "for tree structures.\n";
			why += "\n  ";
			why += "The Decorator pattern allows us to use an existing class unchanged and add new ";
			why += "functionality on top of it without changing the original code.\n";
			why += "\n  ";
			why += "Other patterns allow us to create very light weight objects, that have their ";
			why += "state and local variables passed in on each call.";
			_ScrollViewer = FormatHeader.CreateHeader(title, what, phrase, why);
			// The cast throws InvalidCastException if the application's main window is not a
			// MainWindow.
			MainWindow mw = (MainWindow)Application.Current.MainWindow;
			mw.Add(_ScrollViewer);
			mw.SetStatusText("Structural group of patterns");
			mw.ShowSteps(false);
		}

		public override void Hide()
		{
			MainWindow mw = (MainWindow)Application.Current.MainWindow;
			mw.Remove(_ScrollViewer);
			// Clearing the field drops the removed viewer, and the next Show builds a new one.
			_ScrollViewer = null;
		}
	}
}

using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace PatternExpert.Content
{
    /// <summary>
    /// Page for the instance-limiting pattern; Show builds its explanation panel and Hide takes it
    /// down again, so the two are expected to be called in pairs.
    /// </summary>
    class Singleton : ContentBase
    {
        /// <summary>
        /// Holds the panel made by the most recent Show, so that Hide can remove that same panel.
        /// It is null before Show and again after Hide.
        /// </summary>
        private ScrollViewer _ScrollViewer = null;

        public Singleton()
        {
            // Set the tree item header and tooltip.
            _Header = "Singleton";
            _ToolTip = "Singleton - Limit instance creation, to 1 or a limited number (as a variation).";
        }

        /// <summary>
        /// Each call creates a new panel and overwrites the field, so calling Show twice without
        /// Hide in between leaves the first panel displayed with no way to remove it.
        /// </summary>
        public override void Show()
        {
            string subTitle = "Singleton";
            string caption = "Singleton - Only one.";
            string summary = "Allow only 1 instance of a class and provide a single creation point for it.";
            // The "\n  " pieces leave a blank line between paragraphs and start the next line with
            // two spaces of indent.
            string details = "A Singleton pattern is there to limit the number of instances of an object that ";
            details += "can be made at any one time.\n";
            details += "\n  ";
            details += "We have two (2) types of singleton patterns.\n";
            details += "\n  ";
            details += "Singleton - reference counted\n";
            details += "Only one instance of an object is allowed. We also reference count all 'getInstance' ";
            details += "calls and all 'releaseInstance' calls.  This allows us to delete it when it is no ";
            details += "longer referenced by anyone.\n";
            details += "\n  ";
            details += "Singleton - limited number\n";
            details += "When we want only a specific number of a certain object created at any one time ";
            details += "then we count the ones being made and only allow a certain number.";

            // Setup a "ScrollViewer" to appear as the window that will be added to the client display in
            // the document window area.
            _ScrollViewer = FormatHeader.CreateHeader(subTitle, caption, summary, details);

            // Reference MainWindow, so that we can use it's supplied helper functions to set up the display,
            // instead of doing it here.
            MainWindow p = (MainWindow)Application.Current.MainWindow;

            // Add the ScrollView to the window where you see it displayed.
            p.Add(_ScrollViewer);

            // Set the initial status bar text.
            p.SetStatusText("Singleton - Only one.");

            // Hide the steps expander, since there are no steps for this application.
            p.ShowSteps(false);
        }

        // This hide option will get called whenever the tree item being shown needs to be hidden, due to a different
        // tree item being selected.  Make sure we remove the ScrollViewer output.
        public override void Hide()
        {
            // Remove our output.
            MainWindow p = (MainWindow)Application.Current.MainWindow;
            // This relies on Show having run first; if Hide comes first, the field is still null
            // and that null is what gets handed to Remove.
            p.Remove(_ScrollViewer);

            // Clear the scroll viewer variable, since we are done with out ScrollViewer.
            _ScrollViewer = null;
        }
    }
}

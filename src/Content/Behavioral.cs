/*
 * Supplies the "Behavioral" category page. The constructor sets the header and tooltip fields
 * inherited from ContentBase. Show builds a scrolling header panel through
 * FormatHeader.CreateHeader and adds it to the application's main window, and Hide removes that
 * same panel. Show and Hide share the _ScrollViewer field, so Hide removes only the panel added by
 * the most recent Show.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace PatternExpert.Content
{
    class Behavioral : ContentBase
    {
        /// <summary>
        /// Holds the panel between Show and Hide; it is null before the first Show and after each
        /// Hide.
        /// </summary>
        ScrollViewer _ScrollViewer;

        public Behavioral()
        {
            _Header   = "Behavioral";
            _ToolTip  = "Behavioral patterns are standard ways to have communications between objects.";
        }

        public override void Show()
        {
            string header, subject, brief, description;
            header  = "Behavioral";
            subject  = "Patterns are solutions to general problems that have a standardized way to solve them.";
            brief    = "Standard solutions to common problems.";
            description = "Behavioral patterns are standard ways to have communications between objects, it also ";
            description += "has to do with other relationships between objects and a lot more.\n";
            // Each "\n  " ends the previous paragraph with a blank line and indents the next one
            // by two spaces.
            description += "\n  ";
            description += "'Chain of Responsibility' pattern is a prime example of how to handle ";
            description += "a communication problem between objects. And leads us to a standard way ";
            description += "to handle this problem.\n";
            description += "\n  ";
            description += "'Observer' pattern is a way for other objects to be notified of any ";
            description += "changes in another object that they care about.\n";
            description += "\n  ";
            description += "'Mediator' pattern reduces the knowledge that instances of classes need ";
            description += "to know about other instances. The knowledge is centeralize in the Mediator ";
            description += "class and this reduces dependancies of other objects on each other.";
            _ScrollViewer = FormatHeader.CreateHeader(header, subject, brief, description);
            // The cast assumes the application's main window is a PatternExpert.MainWindow; any
            // other window type makes it throw InvalidCastException.
            PatternExpert.MainWindow window = (PatternExpert.MainWindow)Application.Current.MainWindow;
            window.Add(_ScrollViewer);
            window.SetStatusText("Behavioral group of patterns");
            window.ShowSteps(false);
        }

        public override void Hide()
        {
            MainWindow window = (MainWindow)Application.Current.MainWindow;
            window.Remove(_ScrollViewer);
            // Clearing the reference drops this page's hold on the removed panel, and the next
            // Show builds a new one.
            _ScrollViewer = null;
        }
    }
}

/*
 * Builds and removes the Factory explanation page. Show creates a scrollable header view from
 * fixed text, adds it to the main window and updates the status. Hide removes that same view, so
 * Show must run first.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace PatternExpert.Content
{
    class Factory : ContentBase
    {
        /// <summary>
        /// Holds the view added by Show so that Hide can remove the same instance; it is null after
        /// Hide.
        /// </summary>
        private ScrollViewer _ScrollViewer;

        public Factory()
        {
            _Header = "Factory";
            _ToolTip = "Factory - Centralized object creation, standardize their creation.";
        }
 
        public override void Show()
        {
            string header         = "Factory";
            string description    = "Factory - Centralized object creation.";
            string bullet         = "One place to create new objects.";

            string body           = "A factory is a central place where object creation happens.\n";
            // Each "\n  " adds a blank line and indents the following line by two spaces.
            body            += "\n  ";
            body            += "We have two (2) types of factory organizations.\n";
            body            += "\n  ";
            body            += "Factory - Product\n";
            body            += "This factory object creates all the other objects, called 'products', directly itself.\n";
            body            += "\n  ";
            body            += "Factory - Creator\n";
            body            += "This factory object uses other 'creator' objects to create all the other objects, ";
            body            += "called 'products'.  To add a new class of objects we make a new 'creator' object.";

            _ScrollViewer = FormatHeader.CreateHeader(header, description, bullet, body);;

            // The cast throws if the application's main window is not a MainWindow.
            MainWindow window = (MainWindow) Application.Current.MainWindow;
            window.Add(_ScrollViewer);
            window.SetStatusText("Factory - Centralized object creation.");
            window.ShowSteps(false);
        }
 
        public override void Hide()
        {
            MainWindow window = (MainWindow) Application.Current.MainWindow;
            window.Remove(_ScrollViewer);
            // Cleared so that the next Show builds and stores a new view.
            _ScrollViewer = null;
        }
    }
}

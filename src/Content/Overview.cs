/*
 * Shows the design-patterns overview page in the application's main window. Show builds the page
 * text, turns it into a scroll viewer through FormatHeader and adds it to the window; Hide removes
 * that same viewer. Show must come before Hide, because Hide acts on the viewer that Show stored.
 */
namespace PatternExpert.Content
{
    using System.Windows;
    using System.Windows.Controls;

    internal class Overview : ContentBase
    {
        #region Constructors

        public Overview()
        {
            // These fields are inherited from ContentBase, because this class does not declare
            // them.
            _Header = "Overview";
            _ToolTip = "Patterns are solutions to general problems that have a standardized way to solve them.";
        }

        #endregion

        #region ContentBase

        /// <summary>
        /// Each call builds a new viewer and overwrites the stored one, so calling Show twice
        /// without Hide leaves the first viewer in the window with no reference kept to it.
        /// </summary>
        public override void Show()
        {
            string title = "Overview";
            string listTitle = "Patterns are solutions to general problems that have a standardized way to solve them.";
            string listNumbered = "Standard solutions to common problems.";
            string message;

            message = "What patterns are not:\n";
            message += "\tThey are not a set of libraries.\n";
            message += "\tThey are not a framework.\n";
            message += "\tThey are not any specific source code.\n";
            // The newline plus space ends the section and leaves a near-blank separator line
            // before the next heading.
            message += "\n ";

            message += "What patterns are:\n";
            message += "\tThey are a procedure or method to apply a standard solution to a ";
            message += "specific type of problem in your code.\n";
            message += "\tThey are guidelines, not hard and fast rules.\n";
            message += "\tSome are applied to existing code and others to new code.\n";
            message += "\n ";

            message += "A lot of programmers run across the same types of problems, ";
            message += "and they have developed some good methods to handle those problems. ";
            message += "These are called Patterns.\n";
            message += "\n ";

            message += "Patterns are a way to create a common set of solutions that can be shared and ";
            message += "talked about in a common way.\n";
            message += "\n ";

            message += "When programmers hear a specific pattern being talked about then they instantly ";
            message += "have an idea of how the program is organized and implemented.  They know by the ";
            message += "pattern how a specific programming problem in the program was addressed.\n";
            message += "\n ";

            message += "As more programmers know about the most common patterns, the code being written ";
            message += "will become more and more readable and understandable over time. ";
            message += "When a new programmer looks at existing code, they should be able to see ";
            message += "that a specific pattern has been used and from that get a better understanding ";
            message += "of the code's functionality.";

            // The result is kept so that Hide can remove this exact instance later.
            _ScrollViewer = FormatHeader.CreateHeader(title, listTitle, listNumbered, message);

            // The cast throws InvalidCastException if the application's main window is not a
            // MainWindow.
            MainWindow mainWindow = (MainWindow)Application.Current.MainWindow;
            mainWindow.Add(_ScrollViewer);
            mainWindow.SetStatusText("Overview");
            mainWindow.ShowSteps(false);
        }

        public override void Hide()
        {
            MainWindow mainWindow = (MainWindow)Application.Current.MainWindow;
            mainWindow.Remove(_ScrollViewer);

            // Clearing the field drops the reference, so the next Show starts from a new viewer.
            _ScrollViewer = null;
        }

        #endregion

        /// <summary>
        /// Holds the viewer currently on screen. It is null before Show and after Hide.
        /// </summary>
        ScrollViewer _ScrollViewer;
    }
}

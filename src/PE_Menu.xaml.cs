/*
 * Menu control whose handlers show an about box and send the side code window's visible source to
 * the main window for printing or preview. Each print handler picks the C# box when the first
 * source tab is selected and the C++ box otherwise, passes it to PrintTextBox, then calls
 * PrintPreview or PrintDocument.
 */
using System.Windows;
using System.Windows.Controls;

namespace PatternExpert
{
    /// <summary>
    /// Interaction logic for PE_Menu.xaml
    /// </summary>
    public partial class PE_Menu : UserControl
    {
        public PE_Menu()
        {
            InitializeComponent();
        }

        private void About_Click(object sender, RoutedEventArgs e)
        {
            // Lines are appended with explicit newline breaks and shown in a modal message box.
            string msg = "PatternExpert V2\n\n";
            msg += "Free tutorial about software Patterns\n";
            msg += "written in C# and WPF\n\n";
            msg += "by John Smith\n\n";
            msg += "Send suggestions, bug reports, or recommendations to\n";
            msg += "email:   feedback@tutorial.example";
            MessageBox.Show(msg, "About PatternExpert");
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
           
        }

        private void MenuItem_PrintPreview(object sender, RoutedEventArgs e)
        {
            // The cast throws InvalidCastException if the application's main window is not a
            // MainWindow.
            MainWindow mainWindow = (MainWindow)Application.Current.MainWindow;
            // print the code window
            TextBox tb = mainWindow.sideCodeWindow.CsharpCode; // C#
            // Any tab index other than 0, such as 1, selects the C++ box.
            if (mainWindow.sideCodeWindow.tabControlSource.SelectedIndex != 0)
                tb = mainWindow.sideCodeWindow.CplusplusCode; // C++

            // Passed by ref, so the callee may replace tb; this handler does not read it
            // afterwards.
            mainWindow.PrintTextBox(ref tb);
            mainWindow.PrintPreview(sender, e);
        }

        private void MenuItem_Print(object sender, RoutedEventArgs e)
        {
            MainWindow mainWindow = (MainWindow)Application.Current.MainWindow;
            // print the code window
            TextBox tb = mainWindow.sideCodeWindow.CsharpCode; // C#
            // Same tab rule as the preview handler.
            if (mainWindow.sideCodeWindow.tabControlSource.SelectedIndex != 0)
                tb = mainWindow.sideCodeWindow.CplusplusCode; // C++

            mainWindow.PrintTextBox(ref tb);
            mainWindow.PrintDocument(sender, e);
        }
    }
}

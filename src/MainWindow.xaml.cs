using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PatternExpert.Properties;
using PatternExpert.UserControls;
using PatternExpert.Content.Patterns;

namespace PatternExpert
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Stays null until PrintTextBox is called. Both print commands do nothing while it is
        /// null.
        /// </summary>
        private PrintManager _printManager;

        /// <summary>
        /// Register StatusText as a DependencyProperty.
        /// </summary>
        public static readonly DependencyProperty StatusTextProperty =
                DependencyProperty.Register("StatusText", typeof(string),
                typeof(MainWindow), new FrameworkPropertyMetadata(null,
                FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Constructor for main window
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();

            _printManager = null;

            // hide step box initially
            stepBox.Visibility = Visibility.Hidden;

            // Set window height and width to values saved in settings
            if (Settings.Default.sWindowWidth != 0)
                Width = Settings.Default.sWindowWidth;
            // A stored zero means no size was saved yet, so the size from the XAML stays in place.
            if (Settings.Default.sWindowHeight != 0)
                Height = Settings.Default.sWindowHeight;
        }

        /// <summary>
        /// Saves the window size to the settings
        /// </summary>
        private void MainWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The cast drops the fraction, so a width of 800.6 is saved as 800.
            Settings.Default.sWindowWidth = (long)this.Width;
            Settings.Default.sWindowHeight = (long)this.Height;
            Settings.Default.Save();
        }

        #region [1] Content Area Stuff

        /// <summary>
        /// Add section to the ContentArea
        /// </summary>
        /// <param name="contentArea"></param>
        public void Add(UIElement contentArea)
        {
            ContentWindow.Children.Add(contentArea);
        }

        /// <summary>
        /// Remove a section from the ContentArea
        /// </summary>
        /// <param name="contentArea"></param>
        public void Remove(UIElement contentArea)
        {
            ContentWindow.Children.Remove(contentArea);
        }

        /// <summary>
        /// Show the steps box at the bottom.
        /// </summary>
        /// <param name="show"></param>
        public void ShowSteps(bool show)
        {
            if (show)
            {
                stepBox.Visibility = Visibility.Visible;
                PatternBase pb = (PatternBase)sideBarTree.getCurrentItem();
                // The value is reset before Maximum is changed, so a smaller new Maximum never has
                // to coerce it. If the value really changes, ValueChanged moves the pattern to
                // step 1.
                stepSlider.Value = 1;
                if (pb != null)
                {
                    // Without a selected pattern, the previous Maximum is kept.
                    stepSlider.Maximum = pb.GetNumSteps();
                }
            }
            else
            {
                stepBox.Visibility = Visibility.Hidden;
            }
        }

        #endregion // ContentArea Stuff

        #region [2] Status Bar Stuff

        /// <summary>
        /// Gets and sets the StatusText of the StatusBar
        /// </summary>
        public string StatusText
        {
            get { return (string)GetValue(StatusTextProperty); }
            set
            {
                SetValue(StatusTextProperty, value);
            }
        }

        /// <summary>
        /// Programmatically set the status of the status bar.
        /// </summary>
        /// <param name="str"></param>
        public void SetStatusText(string str)
        {
            StatusText = str;
            // The XAML does not bind ShowStatus to StatusText, so the text block has to be set
            // directly as well.
            ShowStatus.Text = str;
        }

        #endregion // Status Bar Stuff

        #region [3] Steps Area

        private void stepNext_Click(object sender, RoutedEventArgs e)
        {
            PatternBase pb = (PatternBase)sideBarTree.getCurrentItem();
            if (pb != null)
            {
                pb.Step();
            }
        }

        private void stepSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // In the XAML, stepSlider comes before sideBarTree. Its ValueChanged handler can
            // therefore run during InitializeComponent, while this field is still null.
            if (sideBarTree == null) return;
            PatternBase pb = (PatternBase)sideBarTree.getCurrentItem();
            if (pb == null) return;

            int step = pb.GetStep();

            // When the slider already shows the pattern's current step, for example after SetStep,
            // Stepped is not called again. The slider is not snapped to whole numbers, so 2.7
            // counts as different from step 2, yet the cast passes 2.
            if (step != e.NewValue)
            {
                // Step if they're not the same, that means the
                // slider has changed, kinda stupid..
                pb.Stepped((int)e.NewValue);
            }
        }

        private void resetZoom_Click(object sender, RoutedEventArgs e)
        {
            zoomSlider.Value = 1;
        }

        /// <summary>
        /// Set the step in the steps box.
        /// </summary>
        /// <param name="step"></param>
        public void SetStep(int step)
        {
            stepSlider.Value = step;
        }

        /// <summary>
        /// Set up a print manager to print the textbox t
        /// </summary>
        /// <param name="t"></param>
        public void PrintTextBox(ref TextBox t)
        {
            // This replaces any earlier manager, so printing always uses the most recently
            // registered text box.
            _printManager = new PrintManager(t);
        }

        public void PrintDocument(object sender, RoutedEventArgs e)
        {
            if (_printManager == null)
            {
                // no document to print
                return;
            }

            if (_printManager.Print() == true)
            {
                // Only a confirmed dialog updates the status. A cancel leaves the old text in
                // place.
                ShowStatus.Text = "Document sent to printer.";
            }
        }

        /// <summary>
        /// Show print preview of the document.
        /// </summary>
        public void PrintPreview(object sender, RoutedEventArgs e)
        {
            if (_printManager == null)
            {
                // no document to print
                return;
            }
            _printManager.PrintPreview();
        }

        #endregion // Steps Area
    }
}

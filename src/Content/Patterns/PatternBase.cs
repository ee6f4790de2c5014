using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace PatternExpert.Content.Patterns
{
    /// <summary>
    /// One explain or watch page of a lesson, kept as plain text.
    /// </summary>
    public class PatternPage
    {
        public List<string> Headings = new List<string>();
        public string Description = "";
        public List<string> CodeCpp = new List<string>();
        public List<string> CodeCSharp = new List<string>();

        /// <summary>
        /// The full listings for the code tabs, and the line of each that is scrolled into view.
        /// Null until the page sets one; DonePage then takes the listing of the page before it.
        /// </summary>
        public string SrcCpp;
        public string SrcCSharp;
        public int SrcCppLine;
        public int SrcCSharpLine;
    }

    /// <summary>
    /// A lesson. Its constructor builds the explain pages and then the watch pages with the
    /// Create, Add and Done calls below. Step 1 shows the header, steps 2 to N-1 the pages in the
    /// order made, and step N the overview with the lesson's picture.
    /// </summary>
    public abstract class PatternBase : ContentBase
    {
        protected string _title;
        protected string _what;
        protected string _phrase;
        protected string _why;
        protected byte[] _Picture;
        protected int _NumOfSteps;
        protected int _iNumExplainSteps;
        protected int _iNumWatchSteps;

        private List<PatternPage> _pages = new List<PatternPage>();
        private PatternPage _page;
        private int _step;
        private ScrollViewer _ScrollViewer;

        #region Page building

        protected void CreateExplainPage()
        {
            _page = new PatternPage();
        }

        protected void CreateWorkPage()
        {
            _page = new PatternPage();
        }

        protected void DoneExplainPage()
        {
            DonePage();
            _iNumExplainSteps++;
        }

        protected void DoneWorkPage()
        {
            DonePage();
            _iNumWatchSteps++;
        }

        private void DonePage()
        {
            PatternPage before = _pages.Count > 0 ? _pages[_pages.Count - 1] : new PatternPage();
            if (_page.SrcCpp == null)
            {
                _page.SrcCpp = before.SrcCpp;
                _page.SrcCppLine = before.SrcCppLine;
            }
            if (_page.SrcCSharp == null)
            {
                _page.SrcCSharp = before.SrcCSharp;
                _page.SrcCSharpLine = before.SrcCSharpLine;
            }
            _pages.Add(_page);
            _page = null;
        }

        protected void AddClass(string name)
        {
            _page.Headings.Add("class " + name);
        }

        protected void AddInterface(string name)
        {
            _page.Headings.Add("interface " + name);
        }

        protected void AddSubClass(string name, string baseClass, string baseInterface)
        {
            string parents = baseClass == "" ? baseInterface
                           : baseInterface == "" ? baseClass : baseClass + ", " + baseInterface;
            _page.Headings.Add("class " + name + " : " + parents);
        }

        protected void AddDescr1(string text)
        {
            _page.Description += text;
        }

        protected void AddCodeCpp(string line)
        {
            _page.CodeCpp.Add(line);
        }

        protected void AddCodeCSharp(string line)
        {
            _page.CodeCSharp.Add(line);
        }

        protected void AddSrcCpp(string text, int line = 0)
        {
            _page.SrcCpp = text;
            _page.SrcCppLine = line;
        }

        protected void AddSrcCSharp(string text, int line = 0)
        {
            _page.SrcCSharp = text;
            _page.SrcCSharpLine = line;
        }

        #endregion

        #region Steps

        public int GetNumSteps()
        {
            return _NumOfSteps;
        }

        public int GetStep()
        {
            return _step;
        }

        /// <summary>
        /// The page shown at the step, or null for the header and the overview.
        /// </summary>
        public PatternPage GetPage(int step)
        {
            if (step < 2 || step > _pages.Count + 1)
                return null;
            return _pages[step - 2];
        }

        public override void Show()
        {
            _step = 1;
            ShowStep();
            ((MainWindow)Application.Current.MainWindow).ShowSteps(true);
        }

        public override void Hide()
        {
            ((MainWindow)Application.Current.MainWindow).Remove(_ScrollViewer);
            _ScrollViewer = null;
        }

        /// <summary>
        /// Called by the step slider.
        /// </summary>
        public void Stepped(int step)
        {
            _step = step;
            ShowStep();
        }

        /// <summary>
        /// Called by the Next button; the slider is then moved to the new step.
        /// </summary>
        public void Step()
        {
            if (_step < _NumOfSteps)
            {
                _step++;
                ShowStep();
                ((MainWindow)Application.Current.MainWindow).SetStep(_step);
            }
        }

        #endregion

        #region View

        /// <summary>
        /// Replaces the view shown with one built afresh for the current step, and puts the
        /// page's listings into the code tabs.
        /// </summary>
        private void ShowStep()
        {
            MainWindow mainWindow = (MainWindow)Application.Current.MainWindow;
            if (_ScrollViewer != null)
                mainWindow.Remove(_ScrollViewer);

            PatternPage page = GetPage(_step);
            if (_step == 1)
                _ScrollViewer = FormatHeader.CreateHeader(_title, _what, _phrase, _why);
            else if (page == null)
                _ScrollViewer = CreateOverview();
            else
                _ScrollViewer = CreatePageView(page);
            mainWindow.Add(_ScrollViewer);

            // The header and the overview have no page, and so empty code tabs.
            if (page == null)
                page = new PatternPage();
            string cpp = page.SrcCpp ?? "";
            string cSharp = page.SrcCSharp ?? "";
            mainWindow.sideCodeWindow.SetCplusplus(ref cpp);
            mainWindow.sideCodeWindow.SetCsharp(ref cSharp);
            ScrollToLine(mainWindow.sideCodeWindow.CplusplusCode, page.SrcCppLine);
            ScrollToLine(mainWindow.sideCodeWindow.CsharpCode, page.SrcCSharpLine);

            mainWindow.SetStatusText(_title + " - step " + _step + " of " + _NumOfSteps);
        }

        /// <summary>
        /// Scrolls by the line height rather than through TextBox.ScrollToLine, which needs a
        /// laid out text box, and the box of the tab not shown is not.
        /// </summary>
        private static void ScrollToLine(TextBox box, int line)
        {
            box.ScrollToVerticalOffset(line * box.FontSize * box.FontFamily.LineSpacing);
        }

        private ScrollViewer CreatePageView(PatternPage page)
        {
            StackPanel panel = new StackPanel();
            foreach (string heading in page.Headings)
            {
                TextBlock headingBlock = CreateBlock(heading, 14, FontWeights.Bold);
                headingBlock.FontFamily = new FontFamily("Century Gothic");
                panel.Children.Add(headingBlock);
            }
            panel.Children.Add(CreateBlock(page.Description, 12, FontWeights.Normal));

            Grid code = new Grid();
            code.ColumnDefinitions.Add(new ColumnDefinition());
            code.ColumnDefinitions.Add(new ColumnDefinition());
            AddCode(code, 0, "C++", page.CodeCpp);
            AddCode(code, 1, "C#", page.CodeCSharp);
            panel.Children.Add(code);

            ScrollViewer view = new ScrollViewer();
            view.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            view.Content = panel;
            return view;
        }

        private static void AddCode(Grid code, int column, string caption, List<string> lines)
        {
            StackPanel panel = new StackPanel();
            panel.Children.Add(CreateBlock(caption, 12, FontWeights.Heavy));
            TextBlock lineBlock = CreateBlock(string.Join("\n", lines), 12, FontWeights.Normal);
            lineBlock.FontFamily = new FontFamily("Consolas");
            lineBlock.TextWrapping = TextWrapping.NoWrap;
            panel.Children.Add(lineBlock);
            Grid.SetColumn(panel, column);
            code.Children.Add(panel);
        }

        private static TextBlock CreateBlock(string text, double size, FontWeight weight)
        {
            TextBlock block = new TextBlock();
            block.Text = text;
            block.FontSize = size;
            block.FontWeight = weight;
            block.TextWrapping = TextWrapping.Wrap;
            block.Margin = new Thickness(4);
            return block;
        }

        /// <summary>
        /// The header page's title block, with the lesson's picture beneath it.
        /// </summary>
        private ScrollViewer CreateOverview()
        {
            ScrollViewer view = FormatHeader.CreateHeader(_title, "", "", "");

            BitmapImage picture = new BitmapImage();
            picture.BeginInit();
            picture.StreamSource = new MemoryStream(_Picture);
            picture.CacheOption = BitmapCacheOption.OnLoad;
            picture.EndInit();
            Image image = new Image();
            image.Source = picture;
            image.Stretch = Stretch.None;
            ((DockPanel)view.Content).Children.Add(image);
            return view;
        }

        #endregion
    }
}

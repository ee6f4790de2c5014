using System.Linq;
using System.Windows.Documents;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Printing;

namespace PatternExpert
{
    /// <summary>
    /// Responsible for printing a TextBox or RichTextBox, and that's it.
    /// </summary>
    public class PrintManager
    {
        /// <summary>
        /// Exactly one of these two fields is non-null, set by whichever constructor was used.
        /// GetPaginator tests _textBox first and otherwise reads _plainTextBox.
        /// </summary>
        private RichTextBox _textBox;
        private TextBox _plainTextBox;

        /// <summary>
        /// Page sizes from a PrintTicket are already in these units, so they are passed on without
        /// conversion. For example, 8.5 inch Letter paper is 8.5 × 96 = 816 wide.
        /// </summary>
        public static readonly int DPI = 96; // device independent points per inch

        /// <summary>
        /// Constructor, to create an instance of this class.
        /// </summary>
        public PrintManager(RichTextBox textBox)
        {
            _textBox = textBox;
            _plainTextBox = null;
        }

        public PrintManager(TextBox textBox)
        {
            _textBox = null;
            _plainTextBox = textBox;
        }

        /// <summary>
        /// Let the user print the document.
        /// References needed in the project, or the output will be a very simple
        /// font. (Times New Roman is changed to Courier New, for example)
        /// * ReachFramework
        /// * System.Printing
        /// </summary>
        public bool Print()
        {
            // first show the printer dialog so the user can choose the printer
            // and printing properties
            PrintDialog dlg = new PrintDialog();
            // ShowDialog returns a nullable bool, so a null result counts as a cancel, just like
            // false.
            if (dlg.ShowDialog() == true)
            {
                // retrieve the settings from the printer dialog and
                // retrieve a document paginator.
                PrintQueue printQueue = dlg.PrintQueue;
                DocumentPaginator paginator = GetPaginator(printQueue.UserPrintTicket.PageMediaSize.Width.Value,
                                                           printQueue.UserPrintTicket.PageMediaSize.Height.Value);
                // do the actual printing
                dlg.PrintDocument(paginator, "TextEditor Printing");
                return true;
            }
            // False means the user cancelled and nothing was sent to the printer.
            return false;
        }

        /// <summary>
        /// Return a paginator for this document, with the specified page size.
        /// </summary>
        public DocumentPaginator GetPaginator(double pageWidth, double pageHeight)
        {
            TextRange source;

            if (_textBox != null)
            {
                source = new TextRange(_textBox.Document.ContentStart,
                                       _textBox.Document.ContentEnd);
            } else
            {
                // Plain text is wrapped in a TextBlock so that both kinds of text box go through
                // the same TextRange save and load path.
                TextBlock block = new TextBlock();
                block.Inlines.Add(_plainTextBox.Text);
                source = new TextRange(block.ContentStart, block.ContentEnd);
            }

            // first save the document as XAML, and immediately read it back again.
            // why? The document in the RichTextBox must not be used to print
            // it has some unique property that always makes the printer output
            // look like the screen output.
            MemoryStream stream = new MemoryStream();
            source.Save(stream, System.Windows.DataFormats.Xaml);
            // Rewind after saving, or Load would start at the end of the stream and read nothing.
            stream.Position = 0;

            // create a FlowDocument with the contents of the source RichTextBox.
            // create a new TextRange to copy the content of the source into the
            // output document.
            FlowDocument doc = new FlowDocument();
            // This range covers the whole empty document, so Load fills it with all of the saved
            // content.
            TextRange dest = new TextRange(doc.ContentStart, doc.ContentEnd);
            // load the saved XAML and use that as destination, the richtextbox's document
            // would produce images that look exactly like it's output, but the printed
            // text would always be in Courier New.
            dest.Load(stream, System.Windows.DataFormats.Xaml);

            // Based on the FlowDocument, create a paginator which the PrintDialog class
            // can use to split the document in actual 'paper sheets'
            DocumentPaginator paginator = ((IDocumentPaginatorSource)doc).DocumentPaginator;
            return new PrintingPaginator(paginator, new Size(pageWidth, pageHeight), new Size(DPI, DPI));
        }

        /// <summary>
        /// Show the preview of the printed document.
        /// </summary>
        public void PrintPreview()
        {
            PrintPreviewDialog print_preview = new PrintPreviewDialog(this);
            print_preview.ShowDialog();
        }
    }
}

using System;
using System.IO;
using System.IO.Packaging;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Xps.Packaging;

namespace PatternExpert
{
    /// <summary>
    /// Shows the pages of a print manager's document, laid out for Letter paper, in a
    /// DocumentViewer. The pages are written to an XPS document held in memory.
    /// </summary>
    public class PrintPreviewDialog : Window
    {
        public PrintPreviewDialog(PrintManager printManager)
        {
            Title = "Print Preview";

            // The package is registered under a URI of its own, so that the XPS document can find
            // it; it is taken out again when the window closes.
            Uri uri = new Uri("pack://preview" + Guid.NewGuid().ToString("N") + ".xps");
            Package package = Package.Open(new MemoryStream(), FileMode.Create, FileAccess.ReadWrite);
            PackageStore.AddPackage(uri, package);
            XpsDocument xps = new XpsDocument(package, CompressionOption.NotCompressed, uri.AbsoluteUri);

            XpsDocument.CreateXpsDocumentWriter(xps).Write(
                printManager.GetPaginator(8.5 * PrintManager.DPI, 11 * PrintManager.DPI));

            DocumentViewer viewer = new DocumentViewer();
            viewer.Document = xps.GetFixedDocumentSequence();
            Content = viewer;

            Closed += delegate
            {
                xps.Close();
                PackageStore.RemovePackage(uri);
            };
        }
    }
}

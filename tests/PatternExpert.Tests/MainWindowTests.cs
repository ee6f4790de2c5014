/*
 * Parses MainWindow.xaml as plain XML to check that the ContentWindow DockPanel scales both axes
 * with the zoom slider.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace PatternExpert.Tests
{
    /// <summary>
    /// WPF does not run here, so the main window's markup is read as XML.
    /// </summary>
    public class MainWindowTests
    {
        [Fact]
        public void ContentAreaScalesWithTheZoomSlider()
        {
            // Five levels up from the build output folder reach the repository root; a different
            // output layout breaks the load.
            string xaml = Path.Combine(AppContext.BaseDirectory, "../../../../../src/MainWindow.xaml");
            XNamespace wpf = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
            XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";

            XElement content = XDocument.Load(xaml).Descendants(wpf + "DockPanel")
                .Single(e => (string)e.Attribute(x + "Name") == "ContentWindow");
            XElement scale = content.Element(wpf + "DockPanel.LayoutTransform").Element(wpf + "ScaleTransform");
            // Compared as raw attribute text, so an equivalent binding written in another order
            // fails.
            Assert.Equal("{Binding Value, ElementName=zoomSlider}", (string)scale.Attribute("ScaleX"));
            Assert.Equal("{Binding Value, ElementName=zoomSlider}", (string)scale.Attribute("ScaleY"));
        }
    }
}

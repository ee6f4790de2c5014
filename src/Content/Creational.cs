/*
 * Builds the "Creational" content page. The constructor sets the header and tooltip text. Show
 * turns a fixed title, subtitle, short line and description into a scroll viewer through
 * FormatHeader, adds it to the main window, sets the status text and hides the steps. Hide removes
 * that same viewer, so it expects Show to have run first.
 */
using System.Windows;
using System.Windows.Controls;

namespace PatternExpert.Content
  {
  // *------------------------------------------
  // * Show Creational Patterns
  // *------------------------------------------
  class Creational : ContentBase
    {
    /// <summary>
    /// Keeps the viewer added by Show so that Hide can remove that exact instance.
    /// </summary>
    ScrollViewer _ScrollViewer;

    public Creational ()
      {
      _Header = "Creational";
      _ToolTip = "Creational patterns are standard ways to create objects.";
      }

    public override void Show ()
      {
      string Title = "Creational";
      string SubTitle = "Standard creation methods that have been made into Patterns.";
      string Tiny = "Centralized object creation.";
      string Description = "Creational patterns are standard ways to create objects.\n";
      // Each "\n  " piece ends a paragraph with a blank line and indents the next paragraph by two
      // spaces.
      Description += "\n  ";
      Description += "Here the most known patterns are the Singleton, which only allows one ";
      Description += "instance of an object to be made, and a Factory, which centralizes ";
      Description += "the locations for object creation.\n";
      Description += "\n  ";
      Description += "The Builder pattern provides a standard method to create a complex ";
      Description += "object and return it ready to use.\n";
      Description += "\n  ";
      Description += "The Prototype pattern allows for 'cloning' of existing object.";
      _ScrollViewer = FormatHeader.CreateHeader(Title, SubTitle, Tiny, Description);
      // The cast throws if the application's main window isn't a MainWindow.
      MainWindow Main = (MainWindow)Application.Current.MainWindow;
      Main.Add(_ScrollViewer);
      Main.SetStatusText("Creational group of patterns");
      Main.ShowSteps(false);
      }

    public override void Hide ()
      {
      MainWindow Main = (MainWindow)Application.Current.MainWindow;
      Main.Remove(_ScrollViewer);
      _ScrollViewer = null;
      }

   }

  }

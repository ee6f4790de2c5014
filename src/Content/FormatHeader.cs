/*
 * Builds a scrollable header block from up to four strings (title, summary, key phrase and body
 * text). Each non-empty string becomes a TextBlock with its own font styling, and the blocks are
 * stacked in a DockPanel that is wrapped in a ScrollViewer. Every argument must be non-null,
 * because calling Equals on a null string throws a NullReferenceException.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PatternExpert.Content
{
	class FormatHeader
	{

		public static ScrollViewer CreateHeader(string title, string what, string phrase, string why)
		{
			DockPanel hostPanel = new DockPanel();
			// With LastChildFill set, the last child added takes the remaining space. That is the
			// body block when why is non-empty, otherwise the last docked block.
			hostPanel.LastChildFill = true;
			hostPanel.HorizontalAlignment = HorizontalAlignment.Center;
			hostPanel.VerticalAlignment = VerticalAlignment.Top;
			// NaN means automatic width, so the panel sizes to its content.
			hostPanel.Width = Double.NaN;

			if(!title.Equals("")) {
				TextBlock titleElement = new TextBlock();
				titleElement.HorizontalAlignment = HorizontalAlignment.Center;
				titleElement.Text = title;
				titleElement.FontSize = 24;
				titleElement.Margin = new Thickness(6);
				titleElement.Foreground = Brushes.Blue;
				titleElement.Width = Double.NaN;
				// Blocks docked to Top stack in the order they are added, so the title sits above
				// the summary and phrase.
				DockPanel.SetDock(titleElement, Dock.Top);
				hostPanel.Children.Add(titleElement);
			}

			if(!what.Equals("")) {
				TextBlock whatElement = new TextBlock();
				whatElement.HorizontalAlignment = HorizontalAlignment.Center;
				whatElement.Text = what;
				whatElement.FontSize = 14;
				whatElement.FontWeight = FontWeights.Bold;
				whatElement.TextWrapping = TextWrapping.Wrap;
				whatElement.Margin = new Thickness(4);
				whatElement.FontFamily = new FontFamily("Century Gothic");
				DockPanel.SetDock(whatElement, Dock.Top);
				hostPanel.Children.Add(whatElement);
			}

			if(!phrase.Equals("")) {
				TextBlock phraseElement = new TextBlock();
				phraseElement.HorizontalAlignment = HorizontalAlignment.Center;
				phraseElement.Text = phrase;
				phraseElement.FontSize = 12;
				phraseElement.FontWeight = FontWeights.Heavy;
				phraseElement.TextWrapping = TextWrapping.Wrap;
				phraseElement.Margin = new Thickness(4);
				DockPanel.SetDock(phraseElement, Dock.Top);
				hostPanel.Children.Add(phraseElement);
			}

			// The body block gets no Dock setting. As the last child, it fills the space left
			// below the docked blocks.
			if(!why.Equals("")) {
				TextBlock whyElement = new TextBlock();
				whyElement.FontSize = 12;
				whyElement.FontWeight = FontWeights.Normal;
				whyElement.TextWrapping = TextWrapping.Wrap;
				whyElement.Margin = new Thickness(4);
				whyElement.Text = why;
				// A NaN line height lets the line spacing follow the font.
				whyElement.LineHeight = Double.NaN;
				hostPanel.Children.Add(whyElement);
			}

			ScrollViewer header = new ScrollViewer();
			// With Auto, the vertical scrollbar appears only when the text is taller than the
			// viewer.
			header.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
			header.Content = hostPanel;

			return header;
		}
	}
}

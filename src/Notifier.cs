/*
 * Base class that raises PropertyChanged for a named property; the event's backing field is kept
 * out of serialization.
 */
using System.ComponentModel;

namespace PatternExpert
{
	[System.Serializable]
	public abstract class Notifier : INotifyPropertyChanged
	{
		[field : System.NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}

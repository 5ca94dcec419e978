using System.ComponentModel;

namespace BelneLor.Common.Events
{
	/// <summary>
	/// Raises PropertyChanged for the named property.
	/// </summary>
	public class PropertyChangedEventArgsEx
	{
		public static void Invoke(PropertyChangedEventHandler propertyChanged, object sender, string name)
		{
			if (propertyChanged != null)
			{
				propertyChanged(sender, new PropertyChangedEventArgs(name));
			}
		}
	}
}

//===========================================================================
// CLASSES TO ENFORECE DATA BINDING INTERFACE PATTERN
//===========================================================================
namespace BelneLor.Common.DataBinding
{
	/// <summary>
	/// Interface for client to query record/binding state as they know it
	/// </summary>
	public interface IAlwaysWriteBackSupported
	{
		/// <summary>
		/// Tells the binding whether values should be written back always rather than only when
		/// changed.
		/// </summary>
		bool AlwaysWriteBack
		{
			get;
			set;
		}
		/// <summary>
		/// Pushes the current bound values back to the record on request.
		/// </summary>
		void PerformWriteBack();
	}
}

#region

using System.Collections;
using System.Windows.Forms;

#endregion

namespace BelneLor.Common.Integration.Interfaces {
	/// <summary>
	/// This interface defines the contents used to communicate with Integration Objects
	/// </summary>
#pragma warning disable CA1000
	public delegate void SendEventHandler(object oSender, IIntegrationArgs oArgs);

	public interface IIntegrationInterface {
		#region Properties

		/// <summary>
		/// Each Integration object will expose a menu strip that the client can display in any
		/// of its own menus.  If the application supports creating its own Send To... strip then this
		/// property is not required, if the application uses the default strip, then it must assign the
		/// menu strip.
		/// </summary>
		ContextMenu InterfaceMenu { get; }

		#endregion

		#region events

		/// <summary>
		/// When users interact with the Integration Client menu the event below will be raised
		/// to allow the client code to determine how the export should be done.
		/// </summary>
		event SendEventHandler Send;

		#endregion

		#region methods

		/// <summary>
		/// Each field names a public property read from every item. Captions, if given, fill the
		/// first row.
		/// </summary>
		void SendData(ICollection exportList, string[] exportFields, string[] captions);

		/// <summary>
		/// Each inner array becomes one row from row 2 onward, one cell per element.
		/// </summary>
		void SendData(object[][] data, string[] captions);

		#endregion
	}

	#region Event Args

	/// <summary>
	/// Filled in by Send handlers. Setting Cancel stops the export.
	/// </summary>
	public interface IIntegrationArgs {
		RequestType RequestType { get; }

		ICollection ExportItems { get; set; }

		string[] ExportFields { get; set; }

		object[][] ExportData { get; set; }

		string[] Captions { get; set; }

		bool Cancel { get; set; }
	}

	/// <summary>
	/// Tells Send handlers whether to supply every item or only the selected ones.
	/// </summary>
	public enum RequestType {
		ALL_ITEMS,

		SELECTED_ITEMS
	}

	#endregion
#pragma warning restore CA1000
}

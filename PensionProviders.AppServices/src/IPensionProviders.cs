/*
 * Declares shared enums for upload sources, preview field controls, notification severity and
 * export submission status.
 */
namespace PensionProviders.AppServices
{
	#region Enums

	public enum UploadType
	{
		File,
		String,
		Stream
	}

	public enum PreviewFieldType
	{
		DateTimePicker,
		ComboBox,
		TextBox,
		CheckBox
	}

	public enum CsNotificationStatus
	{
		WARNING = 0,
		ERROR = 1,
	}

	public enum ExportStatus
	{
		Pending = 0x0,
		Accepted = 0x1,
		Rejected = 0x2,
	}
	#endregion
}

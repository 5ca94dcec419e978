using QuaviTia.Payroll.UI.Common.Enums;

namespace QuaviTia.Payroll.UI.Common.Interfaces
{
    /// <summary>
    /// When implemented, class should be used for Dialog Parameters
    /// </summary>
    public interface IDialogParams
    {
        /// <summary>
        /// Gets or sets the type of dialog.
        /// </summary>
        /// <value>The type.</value>
        DialogType Type { get; set; }

        /// <summary>
        /// Gets or sets the type of the button.
        /// </summary>
        /// <value>The type of the button.</value>
        DialogButtonType ButtonType { get; set; }

        /// <summary>
        /// Gets or sets the size.
        /// </summary>
        /// <value>The size of the dialog.</value>
        DialogSize Size { get; set; }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>The title.</value>
        string Title { get; set; }

        /// <summary>
        /// Gets or sets the dialog main message.
        /// </summary>
        /// <value>Main message text</value>
        string MainText { get; set; }

        /// <summary>
        /// Gets or sets an additional text below the main message.
        /// Note: This will only be shown if any text is given.
        /// </summary>
        /// <value>Sub message text</value>
        string SubText { get; set; }

        /// <summary>
        /// Gets or sets the text of the Confirm Button.
        /// </summary>
        /// <value>The text of the Confirm Button.</value>
        string ConfirmButtonText { get; set; }

        /// <summary>
        /// Gets or sets the text of the Dismiss Button.
        /// </summary>
        /// <value>The text of the Dismiss Button.</value>
        string DismissButtonText { get; set; }

        /// <summary>
        /// Gets or sets the Sage Redirect identifier.
        /// </summary>
        /// <value>
        /// The Sage Redirect identifier.
        /// </value>
        string SageRedirectId { get; set; }

        /// <summary>
        /// Whether the detailed error button should be displayed on this dialog
        /// </summary>
        bool UseExpander { get; set; }

        /// <summary>
        /// Whether the height and width of the dialog can be dragged to make it larger
        /// </summary>
        bool IsResizable { get; set; }
    }
}

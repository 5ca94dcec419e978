namespace QuaviTia.Payroll.UI.Common.Enums
{
    /// <summary>
    /// Types of Dialog Available
    /// </summary>
    /// <seealso cref="System.Object" />
    public enum DialogType
    {
        /// <summary>
        /// No Dialog Type  should be used to create a blank Dialog
        /// </summary>
        None = 0,

        /// <summary>
        /// Error Dialog Type
        /// </summary>
        Error = 1,

        /// <summary>
        /// Warning Dialog Type
        /// </summary>
        Warning = 2,

        /// <summary>
        /// Confirmation
        /// </summary>
        Confirmation = 3,

        /// <summary>
        /// Information Dialog Type
        /// </summary>
        Information = 4,

        /// <summary>
        /// A document shown for printing (PdfViewerView)
        /// </summary>
        PrintPreview = 5,

        /// <summary>
        /// Success Dialog Type
        /// </summary>
        Success = 6,

        // Other names that callers give to the dialog types above.
        Unknown = None,
        Message = None,
        Info = Information,
        Skip = Confirmation,
        Default = None,
        ConfirmCancel = Confirmation,
        ConfirmationEvent = Confirmation,
        ModalInformationView = Information,
        OK = None,
        Ok = None,
    }
}

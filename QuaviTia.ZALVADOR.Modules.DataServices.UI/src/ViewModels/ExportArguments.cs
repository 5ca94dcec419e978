using PensionProviders.AppServices.Interfaces;

namespace DataServices.UI.ViewModels
{
    /// <summary>What the constraint check before an export works on.</summary>
    public class ExportArguments
    {
        public ExportStatusDTO ExportStatusDTO { get; set; }

        public DriveInfoDTO Connection { get; set; }

        /// <summary>Whether the user uploads the file to the provider (otherwise it is sent automatically).</summary>
        public bool Manual { get; set; }
    }
}

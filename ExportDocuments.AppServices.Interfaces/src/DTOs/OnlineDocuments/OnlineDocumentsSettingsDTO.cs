/*
 * Holds the limits for online documents: a maximum file size and a list of supported extensions,
 * each with a default.
 */
using SDK.API.Interfaces;
using System.Collections.Generic;

namespace ExportDocuments.AppServices.Interfaces.DTOs.OnlineDocuments
{
    public class OnlineDocumentsSettingsDTO : IDTO
    {
        #region Fields
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; } = null;
        public ICollection<IPropertyValidator> Validators { get; set; }

        /// <summary>
        /// 20971520 equals 20 × 1024 × 1024.
        /// </summary>
        public long MaximumFileSize { get; set; } = 20971520L;
        /// <summary>
        /// Each entry includes its leading dot and is in lower case, for example ".pdf". Each
        /// instance gets its own new list.
        /// </summary>
        public List<string> SupportedExtensions { get; set; } = new List<string> { ".pdf", ".csv", ".doc", ".docx", ".xls", ".xlsx", ".ppt", ".pptx", ".pub" };
        #endregion
    }
}

/*
 * Describes a provider's import and export capabilities: its name, the import types, file types
 * and features it supports, its logo, website and upload addresses, extra key-value data and
 * export folder.
 */
using System;
using System.Collections.Generic;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using System.Drawing;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    public class ProviderDTO : IDTO
    {
        /// <summary>
        /// The four collections start as empty lists so readers can enumerate them without a null
        /// check, though a setter can still replace any of them with null.
        /// </summary>
        public ProviderDTO()
        {
            SupportedImports = new List<ImportType>();
            SupportedFileTypes = new List<ImportExportFileType>();
            SupportedFeatures = new List<string>();
            AdditionalDataItems = new List<KeyValuePair<string, string>>();
        }

        #region IDTO
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; }
        public ICollection<IPropertyValidator> Validators { get; set; }
        #endregion
        public string Name { get; set; }
        public bool SupportsImportFileNameIdentification { get; set; }
        public IEnumerable<ImportType> SupportedImports { get; set; }
        public IEnumerable<ImportExportFileType> SupportedFileTypes { get; set; }
        /// <summary>
        /// Uses the System.Drawing Bitmap type and has no default, so it stays null until set.
        /// </summary>
        public Bitmap Logo { get; set; }
        public Uri WebSiteUrl { get; set; }
        public Uri UploadUrl { get; set; }
        public IEnumerable<KeyValuePair<string, string>> AdditionalDataItems { get; set; }
        public IEnumerable<string> SupportedFeatures { get; set; }
        public string ExportFolderPath { get; set; }
    }
}

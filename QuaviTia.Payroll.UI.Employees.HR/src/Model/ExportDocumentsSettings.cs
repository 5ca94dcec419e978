using System.Text.Json.Serialization;

namespace QuaviTia.Payroll.UI.Employees.HR.Model
{
    /// <summary>
    /// The online documents settings of the desktop settings file (Payroll.json): the section
    /// "Documents" and whether the pre-production sign-in is used.
    /// </summary>
    public class ExportDocumentsSettings
    {
        [JsonPropertyName("Documents")]
        public DocumentsSettings Documents { get; set; }

        [JsonPropertyName("PreProdSolviVan")]
        public bool PreProdSolviVan { get; set; }

        public class DocumentsSettings
        {
            /// <summary>DEV, QA, QB, PP or PROD.</summary>
            [JsonPropertyName("Environment")]
            public string Environment { get; set; }

            [JsonPropertyName("CakePortalUrl")]
            public string CakePortalUrl { get; set; }

            [JsonPropertyName("CloudIdAudience")]
            public string CloudIdAudience { get; set; }

            [JsonPropertyName("CloudIdScope")]
            public string CloudIdScope { get; set; }
        }
    }
}

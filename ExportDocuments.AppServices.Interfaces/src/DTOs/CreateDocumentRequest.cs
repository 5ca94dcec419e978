/*
 * Describes a document to be created for one employee: its name, description, MIME type and size.
 * An EmployeeDocumentProperty names the employee by UUID, name and email.
 */
namespace ExportDocuments.AppServices.Interfaces.DTOs
{
    public class CreateDocumentRequest
    {
		#region Fields
		public string Description { get; set; }
        public MimeTypes MimeType { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Size is a double; no unit is fixed here.
        /// </summary>
        public double Size { get; set; }
        public EmployeeDocumentProperty Employee { get;  set; }
		#endregion
	}

    public class EmployeeDocumentProperty
    {
		#region Fields
		public string EmployeeUuid { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
		#endregion
	}
}

/*
 * Classes that error JSON bodies are deserialized into. A generic error has a message and optional
 * detail lines. A conflict error has a message and a data array of strings.
 */
namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.EssUtilities
{
    public class GenericErrorRootObject
    {
        public GenericError error { get; set; }
    }

    public class GenericError
    {
        public string message { get; set; }

        public string[] details { get; set; }
    }

    public class ConflictRootObjectError
    {
        public ConflictError error { get; set; }
    }

    public class ConflictError
    {
        public string message { get; set; } 

        /// <summary>
        /// The conflict handler returns this array as its result.
        /// </summary>
        public string[] data { get; set; }
    }
}

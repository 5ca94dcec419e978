/*
 * Shapes for an error body: one error holding a message and detail strings.
 */
namespace ExportDocuments.AppServices.Service.ESS.Utilities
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
}

/*
 * Holds a single download URL, keyed downloadUrl under default JSON serialisation.
 */
namespace Common.Services
{
    public class Download
    {
        public string downloadUrl { get; set; }
    }
}

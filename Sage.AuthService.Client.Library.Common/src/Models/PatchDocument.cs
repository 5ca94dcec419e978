/*
 * One patch operation made of an op name, a target path and a string value.
 */
namespace Sage.AuthService.Client.Library.Common.Models
{
    public class PatchDocument : IModel
    {
        public string op { get; set; }
        public string path { get; set; }
        public string value { get; set; }
    }
}

/*
 * The internal-side company record, matching ClientCompany member for member. DatabasePath turns
 * Path into a rooted or DataFolder-prefixed location and throws SecurityException for a missing
 * file unless ThrowIfFileMissing is false. SecurePath appends "secure.mdw" to DataFolder.
 * Api.Connect passes one of these to authentication.
 */
using System.IO;
using SDK.CrossCutting;
using SDK.API.Interfaces;

namespace SDK.AppServices
{
	public class InternalCompany : ICompany
    {
        public InternalCompany()
        {
            ThrowIfFileMissing = true;
        }
		public string DataFolder { get; set; }

		public string UniqueId { get; set; }
		public string CompanyId { get; set; }
		public string Name { get; set; }
		public string Path { get; set; }
        public string TaxDistRef { get; set; }

		public bool Synchronised
        {
            get; set;
        }

		public override string ToString()
		{
			return string.Format("{0}, {1}, {2}, {3} {4}", Name, Path, TaxDistRef, CompanyId, Synchronised ? " [Synchronised]" : " [NOT Synchronised]");
		}

        public string SecurePath => $"{DataFolder}secure.mdw";

		public bool ThrowIfFileMissing { get; set; }

        public string DatabasePath
        {
            get {
                string path;
                if (System.IO.Path.IsPathRooted(Path))
                {
                    path = Path;
                }
                else
                {
                    // Uses the same joining rule as ClientCompany's DatabasePath, so the two must
                    // change together. A null DataFolder with a relative Path fails here in
                    // StartsWith with ArgumentNullException.
                    path = Path.StartsWith(DataFolder) ? Path : DataFolder + Path;
                }
                // With ThrowIfFileMissing false, a missing file's path is returned instead of
                // throwing.
                if (!File.Exists(path) && ThrowIfFileMissing)
                {
                    throw new System.Security.SecurityException("You must provide a company with a valid database path.");
                }
                return path;
            }
        }
	}
}

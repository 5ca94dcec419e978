/*
 * A client-side company record. DatabasePath works out the company's file location and, by
 * default, rejects a location with no file behind it; CompanyMapper copies the record to and from
 * InternalCompany.
 */
using System.IO;
using SDK.API.Interfaces;
using SDK.CrossCutting;

namespace SDK.AppServices {
	public class ClientCompany : IClientCompany
	{
	    public ClientCompany()
	    {
	        // Defaults to true, so DatabasePath throws for a missing file unless a caller turns
	        // this off.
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

	    /// <summary>
	    /// This is plain concatenation, so DataFolder needs its trailing separator: "C:\Data\"
	    /// gives "C:\Data\secure.mdw", but "C:\Data" gives "C:\Datasecure.mdw".
	    /// </summary>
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
	                // A relative Path is joined to DataFolder unless it already starts with it.
	                // With DataFolder "Data\", Path "co.mdb" becomes "Data\co.mdb", and Path
	                // "Data\co.mdb" stays as it is; a rooted "C:\co.mdb" is used unchanged.
	                path = Path.StartsWith(DataFolder) ? Path : DataFolder + Path;
	            }
	            // The disk is checked on every read. With ThrowIfFileMissing false, the path of a
	            // missing file is still returned.
	            if (!File.Exists(path) && ThrowIfFileMissing)
	            {
	                throw new System.Security.SecurityException("You must provide a company with a valid database path.");
	            }
	            return path;
	        }
	    }
	}
}

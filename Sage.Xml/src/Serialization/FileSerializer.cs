using System.IO;
using System.Runtime.Serialization;

namespace Sage.Xml.Serialization
{
	/// <summary>
	/// Reads an object graph kept in an XML file. The file names the types of its objects, so the
	/// caller need not know what the file holds.
	/// </summary>
	public class FileSerializer
	{
		public object LoadFromFile(string path)
		{
			using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				return new NetDataContractSerializer().ReadObject(stream);
			}
		}
	}
}

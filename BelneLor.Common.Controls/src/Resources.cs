using System.Resources;

namespace BelneLor.Common.Controls
{
	/// <summary>
	/// The controls' own strings (menu texts, captions), from the embedded resource
	/// "BelneLor.Common.Controls.Controls".
	/// </summary>
	internal class Resources
	{
		private const string RESOURCES = "Controls";

		private static ResourceManager _oResources = new ResourceManager(typeof(Resources).Namespace + "." + RESOURCES, typeof(Resources).Assembly);

		private Resources() {}

		public static string GetString(string id)
		{
			return _oResources.GetString(id);
		}
	}
}

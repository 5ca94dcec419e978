using System.Drawing;

namespace Sage.Query.Engine.DataProvider.TestProvider.Resources
{
	/// <summary>
	/// The images of the test provider, embedded in the assembly beside this class.
	/// </summary>
	internal static class Resources
	{
		private static Image _web;

		/// <summary>
		/// The icon of the custom help menu items.
		/// </summary>
		internal static Image Web
		{
			get
			{
				if (_web == null)
				{
					using (var stream = typeof(Resources).Assembly.GetManifestResourceStream(typeof(Resources).Namespace + ".Web.png"))
						_web = new Bitmap(Image.FromStream(stream));
				}
				return _web;
			}
		}
	}
}

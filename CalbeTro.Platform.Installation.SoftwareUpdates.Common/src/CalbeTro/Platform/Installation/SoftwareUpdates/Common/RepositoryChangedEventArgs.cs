/*
 * Event data for RepositoryChanged, carrying a repository string that can be passed to the
 * constructor or set later.
 */
using System;

using CalbeTro.Platform.Installation.SoftwareUpdates.Common;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
	public class RepositoryChangedEventArgs : System.EventArgs
	{
		# region Private Member Variables

		/// <summary>
		/// Starts empty, so the parameterless constructor yields an empty string rather than null.
		/// </summary>
		private string _strRepository = string.Empty;

		# endregion

		#region Constructors

		public RepositoryChangedEventArgs() 
		{
		}

		public RepositoryChangedEventArgs(string strRepository)
		{
			_strRepository = strRepository;
		}


		#endregion

		# region Public Properties

		public string Repository
		{
			get
			{
				return _strRepository;
			}
			set
			{
				_strRepository = value;
			}	
		}

		# endregion

	}
}

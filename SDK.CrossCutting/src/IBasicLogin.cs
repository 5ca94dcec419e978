namespace SDK.CrossCutting
{
    /// <summary>
    /// Interface for implementing simple username/password criteria.
    /// </summary>
    public interface IBasicLogin : ILogin
	{
		/// <summary>
		/// Holds the company selected at sign-in along with the user's credentials.
		/// </summary>
		ICompany Company { get; set; }

		string UserName { get; set; }

        string Password { get; set; }

        string MdwPath { get; set; }

	}
}

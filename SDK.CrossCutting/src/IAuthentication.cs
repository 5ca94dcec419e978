namespace SDK.CrossCutting
{
    /// <summary>
    /// Interface that describes an instance of an Authentication class
    /// </summary>
	public interface IAuthentication
	{
        /// <summary>
        /// Checks the username/password against the store of credentials returning an IToken.
        /// If authentication fails, return null, else return the token
        /// </summary>
        /// <param name="loginDetails"></param>
        /// <returns></returns>
        IToken AuthenticateUser(ILogin loginDetails);
	}
}

/*
 * Carries the user name, password, company and optional MDW path that Api.Connect fills in for
 * authentication.
 */
using SDK.CrossCutting;

namespace SDK.API
{
	public class BasicLogin : IBasicLogin, ILogin
	{
		public ICompany Company { get; set; }
		public string UserName { get; set; }
		public string Password { get; set; }
		public string MdwPath { get; set; }
	}
}

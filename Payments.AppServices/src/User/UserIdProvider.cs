/*
 * Holds a settable user id that callers assign and later read back.
 */
using Common.Services.Interfaces;

namespace Payments.AppServices.User
{
	public class UserIdProvider : IUserIdProvider
	{
		public UserIdProvider()
		{
		}

		public string UserId { get; set; }
    }
}

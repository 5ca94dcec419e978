/*
 * Declares a contract for an object that carries a readable and writable failure reason.
 */
namespace BelneLor.Common.Rules
{
	public interface IFailureIndicator
	{
		string FailureReason
		{
			get;
			set;
		}
	}
}

/*
 * Declares a rule contract that exposes true and false state, a failure indicator and an
 * identifier, and a method that records a failure reason.
 */
namespace BelneLor.Common.Rules
{
	public interface IRule
	{
		bool IsTrue
		{
			get;
		}

		bool IsFalse
		{
			get;
		}

		IFailureIndicator FailureIndicator
		{
			get;
			set;
		}

		object Identifier
		{
			get;
			set;
		}

		void SetFailureIndicator(string FailureReason);
	}
}

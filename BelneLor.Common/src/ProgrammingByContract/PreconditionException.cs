/*
 * Follows the same forwarding pattern as the other contract exceptions: the IRule overloads hand
 * the rule to ContractException, and internal constructors keep creation inside this assembly
 * while any caller can still catch it.
 */
using System;

namespace BelneLor.Common.ProgrammingByContract
{
	[Serializable]
	public class PreconditionException : ContractException
	{
		#region Constructors
		internal PreconditionException()
		{ }

		internal PreconditionException(string message) : base(message)
		{ }

		internal PreconditionException(string message, Exception inner) : base(message, inner)
		{ }

		internal PreconditionException(BelneLor.Common.Rules.IRule rule) : base(rule)
		{ }

		internal PreconditionException(BelneLor.Common.Rules.IRule rule, string message) : base(rule, message)
		{ }

		internal PreconditionException(BelneLor.Common.Rules.IRule rule, string message, Exception inner) : base(rule, message, inner)
		{ }
		#endregion
	}
}

/*
 * A ContractException subtype with no members of its own: all six constructors forward unchanged
 * to the base, so the type alone lets a handler catch this failure apart from the sibling contract
 * exceptions.
 */
using System;

namespace BelneLor.Common.ProgrammingByContract
{
	[Serializable]
	public class PostconditionException : ContractException
	{
		#region Constructors
		internal PostconditionException()
		{ }

		internal PostconditionException(string message) : base(message)
		{ }

		internal PostconditionException(string message, Exception inner) : base(message, inner)
		{ }

		internal PostconditionException(BelneLor.Common.Rules.IRule rule) : base(rule)
		{ }

		internal PostconditionException(BelneLor.Common.Rules.IRule rule, string message) : base(rule, message)
		{ }

		internal PostconditionException(BelneLor.Common.Rules.IRule rule, string message, Exception inner) : base(rule, message, inner)
		{ }
		#endregion
	}
}

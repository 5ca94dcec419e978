/*
 * Adds a distinct ContractException subtype whose constructors only forward to the base,
 * optionally with an IRule; because they are internal, code outside this assembly can catch the
 * exception but cannot construct it directly.
 */
using System;

namespace BelneLor.Common.ProgrammingByContract
{
	[Serializable]
	public class InvariantException : ContractException
	{
		#region Constructors
		internal InvariantException()
		{ }

		internal InvariantException(string message) : base(message)
		{ }

		internal InvariantException(string message, Exception inner) : base(message, inner)
		{ }

		internal InvariantException(BelneLor.Common.Rules.IRule rule) : base(rule)
		{ }

		internal InvariantException(BelneLor.Common.Rules.IRule rule, string message) : base(rule, message)
		{ }

		internal InvariantException(BelneLor.Common.Rules.IRule rule, string message, Exception inner) : base(rule, message, inner)
		{ }
		#endregion
	}
}

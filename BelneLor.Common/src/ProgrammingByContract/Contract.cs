using System;
using System.Diagnostics;
using BelneLor.Common.Rules;
#region Summary
//
//	The Contract class represents level of support for Programming By Contract.
//
//	In The Domain Layer: 
//		Pre-conditions: To enforce these successfully, classes have been written so
//		  that only valid state can be set on a Business Object. 
//		  Pre-conditions should be checked in a business layer or domain object scenario.
//		Post-Conditions: To enforce these successfully, invalid state cannot be set on a BO.
//		Invariants:	To enforce these successfully, invalid state cannot be set on a BO. 
//		  This technique is commonly called immutability.
//	In the UI LAYER:
//		Pre-conditions can be checked anywhere.
//		Post-conditions should never be checked in the UI layer because we put no real value
//		  on what happens on the UI layer. Why?
//			A. The only real requirement in the UI is trying to relate a BO's state (immutable)
//			  to a UI component. If post-conditions start to fail, then we would call into 
//			  question the BO's ability to obtain an immutable state.
//		  Invariants should never be checked in the UI layer because:
//			A. Similar to post-conditions if an invariant fails the server side BO is being
//			  compromised and not enforcing immutability.
//
//	The checks are compiled in according to the compilation symbols:
//		DBC_CHECK_PRECONDITION = pre-conditions are checked.
//		DBC_CHECK_POSTCONDITION = pre-conditions and post-conditions are checked.
//		DBC_CHECK_INVARIANT = pre-conditions, post-conditions and invariants are checked.
//		DBC_CHECK_ALL = checks everything, including assertions, but can cause performance bottlenecks.
//	When none of these symbols is defined, no calls to the checks are compiled.
//
//	Violations of Conditions:
//		Fail Before - a precondition failure appears at the beginning of the method to indicate
//		  that the non-compliant client is responsible for the problem.
//		Fail After - a postcondition failure appears at the end of the method to indicate
//		  that the supplier did not do its part correctly.
//		Fail Before or After - an invariant failure may appear at the beginning or at the 
//		  end of the method. If it appears only at the beginning it indicates that the client
//		  violated the contract. If it only appears at the end it indicates a supplier contract
//		  violation. If it appears at both then the class is “at fault” for failing the contract.
#endregion

namespace BelneLor.Common.ProgrammingByContract {
	#region Class: Contract
	/// <summary>
	/// Static holder for the contract checks. Every method is marked Conditional, so when none of
	/// its listed symbols is defined the compiler drops the call itself, arguments included, and
	/// any side effects in those arguments never run.
	/// </summary>
	public sealed class Contract {
		#region Method: PreCond (bool assertion, string message)
		/// <summary>
		/// Preconditions carry all four symbols, so defining any one symbol keeps them. Each wider
		/// symbol in turn adds postconditions, then invariants, then assertions.
		/// </summary>
		[ System.Diagnostics.Conditional( "DBC_CHECK_ALL" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_INVARIANT" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_POSTCONDITION" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_PRECONDITION" ) ]
		public static void PreCond( bool assertion, string message ) {
			if( !assertion )
				throw new PreconditionException( message );
		}
		#endregion
		#region Method: PreCond (IRule assertion, string message)
		[ System.Diagnostics.Conditional( "DBC_CHECK_ALL" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_INVARIANT" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_POSTCONDITION" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_PRECONDITION" ) ]
		public static void PreCond( IRule assertion, string message ) {
			// The rule form reads IsTrue, so a null rule throws a NullReferenceException here
			// instead of a contract exception, but only in builds where the call is compiled in.
			if( !assertion.IsTrue )
				throw new PreconditionException( assertion, message );
		}
		#endregion
		#region Method: PreCond( bool assertion, string message, Exception inner )
		[ System.Diagnostics.Conditional( "DBC_CHECK_ALL" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_INVARIANT" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_POSTCONDITION" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_PRECONDITION" ) ]
		public static void PreCond( bool assertion, string message, Exception inner ) {
			if( !assertion ) 
				throw new PreconditionException( message, inner );
		}
		#endregion
		#region Method: PreCond( IRule rule, string message, Exception inner )
		[ System.Diagnostics.Conditional( "DBC_CHECK_ALL" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_INVARIANT" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_POSTCONDITION" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_PRECONDITION" ) ]
		public static void PreCond( IRule assertion, string message, Exception inner ) {
			if( !assertion.IsTrue  )
				throw new PreconditionException( assertion, message, inner );
		}
		#endregion
		#region Method: PreCond (bool assertion)
		[ System.Diagnostics.Conditional( "DBC_CHECK_ALL" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_INVARIANT" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_POSTCONDITION" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_PRECONDITION" ) ]
		public static void PreCond( bool assertion ) {
			// With no message the exception text is the default Exception message, without the
			// "Contract Failure: " prefix.
			if( !assertion )
				throw new PreconditionException();
		}
		#endregion
		#region Method: PreCond (IRule assertion)
		[ System.Diagnostics.Conditional( "DBC_CHECK_ALL" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_INVARIANT" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_POSTCONDITION" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_PRECONDITION" ) ]
		public static void PreCond( IRule assertion ) {
			if( !assertion.IsTrue )
				throw new PreconditionException( assertion );
		}
		#endregion
		#region Method: PostCond (bool assertion, string message)
		/// <summary>
		/// Postconditions omit DBC_CHECK_PRECONDITION, so a build that defines only that symbol
		/// removes these calls.
		/// </summary>
		[ System.Diagnostics.Conditional( "DBC_CHECK_ALL" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_INVARIANT" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_POSTCONDITION" ) ]
		public static void PostCond( bool assertion, string message ) {
			if( !assertion )
				throw new PostconditionException( message );
		}
		#endregion
		#region Method: PostCond (IRule assertion, string message) 
		[ System.Diagnostics.Conditional( "DBC_CHECK_ALL" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_INVARIANT" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_POSTCONDITION" ) ]
		public static void PostCond( IRule assertion, string message ) {
			if( !assertion.IsTrue )
				throw new PostconditionException( assertion, message );
		}
		#endregion
		#region Method: PostCond( bool assertion, string message, Exception inner )
		[ System.Diagnostics.Conditional( "DBC_CHECK_ALL" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_INVARIANT" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_POSTCONDITION" ) ]
		public static void PostCond( bool assertion, string message, Exception inner ) {
			if( !assertion ) 
				throw new PostconditionException( message, inner );
		}
		#endregion
		#region Method: PostCond( IRule assertion, string message, Exception inner )
		[ System.Diagnostics.Conditional( "DBC_CHECK_ALL" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_INVARIANT" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_POSTCONDITION" ) ]
		public static void PostCond( IRule assertion, string message, Exception inner ) {
			if( !assertion.IsTrue )
				throw new PostconditionException( assertion, message, inner );
		}
		#endregion
		#region Method: PostCond (bool assertion)
		[ System.Diagnostics.Conditional( "DBC_CHECK_ALL" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_INVARIANT" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_POSTCONDITION" ) ]
		public static void PostCond( bool assertion ) {
			if( !assertion )
				throw new PostconditionException();
		}
		#endregion
		#region Method: PostCond (IRule assertion)
		[ System.Diagnostics.Conditional( "DBC_CHECK_ALL" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_INVARIANT" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_POSTCONDITION" ) ]
		public static void PostCond( IRule assertion ) {
			if( !assertion.IsTrue )
				throw new PostconditionException( assertion );
		}
		#endregion
		#region Method: Invariant (bool assertion, string message)
		/// <summary>
		/// Invariants are compiled only under DBC_CHECK_INVARIANT or DBC_CHECK_ALL.
		/// </summary>
		[ System.Diagnostics.Conditional( "DBC_CHECK_ALL" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_INVARIANT" ) ]
		public static void Invariant( bool assertion, string message ) {
			if( !assertion )
				throw new InvariantException( message );
		}
		#endregion
		#region Method: Invariant (IRule assertion, string message)
		[ System.Diagnostics.Conditional( "DBC_CHECK_ALL" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_INVARIANT" ) ]
		public static void Invariant( IRule assertion, string message ) {
			if( !assertion.IsTrue )
				throw new InvariantException( assertion, message );
		}
		#endregion
		#region Method: Invariant( bool assertion, string message, Exception inner )
		[ System.Diagnostics.Conditional( "DBC_CHECK_ALL" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_INVARIANT" ) ]
		public static void Invariant( bool assertion, string message, Exception inner ) {
			if( !assertion ) 
				throw new InvariantException( message, inner );
		}
		#endregion
		#region Method: Invariant( IRule assertion, string message, Exception inner )
		[ System.Diagnostics.Conditional( "DBC_CHECK_ALL" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_INVARIANT" ) ]
		public static void Invariant( IRule assertion, string message, Exception inner ) {
			if( !assertion.IsTrue )
				throw new InvariantException( assertion, message, inner );
		}
		#endregion
		#region Method: Invariant (bool assertion)
		[ System.Diagnostics.Conditional( "DBC_CHECK_ALL" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_INVARIANT" ) ]
		public static void Invariant( bool assertion ) {
			if( !assertion )
				throw new InvariantException();
		}
		#endregion
		#region Method: Invariant (IRule assertion)
		[ System.Diagnostics.Conditional( "DBC_CHECK_ALL" ) ]
		[ System.Diagnostics.Conditional( "DBC_CHECK_INVARIANT" ) ]
		public static void Invariant( IRule assertion ) {
			if( !assertion.IsTrue )
				throw new InvariantException( assertion );
		}
		#endregion
		#region Method: Assert (bool assertion, string message)
		/// <summary>
		/// Assertions exist only under DBC_CHECK_ALL, which the summary warns can slow things down.
		/// </summary>
		[ System.Diagnostics.Conditional( "DBC_CHECK_ALL" ) ]
		public static void Assert( bool assertion, string message ) {
			if( !assertion )
				throw new AssertionException( message );
		}
		#endregion
		#region Method: Assert (IRule assertion, string message)
		[ System.Diagnostics.Conditional( "DBC_CHECK_ALL" ) ]
		public static void Assert( IRule assertion, string message ) {
			if( !assertion.IsTrue )
				throw new AssertionException( assertion, message );
		}
		#endregion
		#region Method: Assert (bool assertion)
		[ System.Diagnostics.Conditional( "DBC_CHECK_ALL" ) ]
		public static void Assert( bool assertion ) {
			if( !assertion )
				throw new AssertionException();
		}
		#endregion
		#region Method: Assert (IRule assertion) 
		[ System.Diagnostics.Conditional( "DBC_CHECK_ALL" ) ]
		public static void Assert( IRule assertion ) {
			if( !assertion.IsTrue )
				throw new AssertionException( assertion );
		}
		#endregion
	}
	#endregion
	#region Class: ContractException 
	/// <summary>
	/// Base for the contract exceptions thrown above. Every constructor is protected, so only
	/// derived types can be created.
	/// </summary>
	[ Serializable ]
		public class ContractException : Exception { 
		#region Fields
		private const string CONTRACTFAILURE = "Contract Failure: ";
		/// <summary>
		/// Stays null for the constructors that take no rule, and ToString then skips the rule
		/// block.
		/// </summary>
		private IRule _oRule = null;
		#endregion
		#region Constructors
		protected ContractException() : base() {}
		/// <summary>
		/// Every constructor that takes a message prefixes it, so Message always starts with
		/// "Contract Failure: " when a message is given.
		/// </summary>
		protected ContractException( string message ) : base( CONTRACTFAILURE + message ) { }
		protected ContractException( string message, Exception inner ) : base( CONTRACTFAILURE + message, inner ) { }
		protected ContractException( IRule rule ) : base() { _oRule = rule; }  
		protected ContractException( IRule rule, string message ) : base( CONTRACTFAILURE + message ) { _oRule = rule; }
		protected ContractException( IRule rule, string message, Exception inner ) : base( CONTRACTFAILURE + message, inner ) { _oRule = rule; }
		#endregion
		#region Method: ToString
		/// <summary>
		/// Output order is the prefix line, then the rule text if present, then the prefix line
		/// again, then the standard exception text. Log parsers that split on the prefix rely on
		/// this order.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append( CONTRACTFAILURE + "\n" );
			if( _oRule != null ) {
				sb.Append( _oRule.ToString() );
				sb.Append( CONTRACTFAILURE + "\n" );
			}
			sb.Append( base.ToString() );
			return sb.ToString();
		}
		#endregion
	}
	#endregion
}

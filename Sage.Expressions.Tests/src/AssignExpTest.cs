using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Sage.Expressions.Tests
{
	/// <summary>
	///This is a test class for AssignExpTest and is intended
	///to contain all AssignExpTest Unit Tests
	///</summary>
	[TestClass()]
	public class AssignExpTest
	{
		/// <summary>
		///A test for Assignment
		///</summary>
		[TestMethod()]
		public void AssignTest()
		{
			// Result1 is registered without a value, so the null test holds on the first run and
			// the assignment fires.
			string strBooleanExp = "if Result1 = null then Result1 := 1";

			ExpressionEnvironment scopeContext = new ExpressionEnvironment();
			scopeContext.Fields.RegisterField("Result1", typeof(int));

			// The environment is passed to Parse as well as Evaluate so the field types are known
			// while parsing.
			ExpressionLibrary.Parse(strBooleanExp, scopeContext).Evaluate(scopeContext);

			Assert.AreEqual(1, scopeContext.Fields["Result1"].Value, "Field \"Result1\" was not set correctly.");
		}

		/// <summary>
		///A test for Assignment
		///</summary>
		[TestMethod()]
		public void MultipleAssignTest()
		{
			// Assignment is right-associative here: Result2 gets 1 first, and the value of that
			// assignment is then stored in Result1.
			string strBooleanExp = "Result1 := Result2 := 1";

			ExpressionEnvironment scopeContext = new ExpressionEnvironment();
			scopeContext.Fields.RegisterField("Result1", typeof(int));
			scopeContext.Fields.RegisterField("Result2", typeof(int));

			ExpressionLibrary.Parse(strBooleanExp, scopeContext).Evaluate(scopeContext);

			Assert.AreEqual(1, scopeContext.Fields["Result1"].Value, "Field \"Result1\" was not set correctly.");
			Assert.AreEqual(1, scopeContext.Fields["Result2"].Value, "Field \"Result2\" was not set correctly.");
		}

		/// <summary>
		///A test for Assignment
		///</summary>
		[TestMethod()]
		[ExpectedException(typeof(ExpressionTypeException))]
		public void AssignReadOnlyTest()
		{
			// Result1 is registered read-only, so evaluating this assignment is expected to throw
			// ExpressionTypeException.
			string strBooleanExp = "Result1 := 1";

			ExpressionEnvironment scopeContext = new ExpressionEnvironment();
			scopeContext.Fields.RegisterField("Result1", typeof(int), true);

			ExpressionLibrary.Parse(strBooleanExp, scopeContext).Evaluate(scopeContext);
		}
	}
}

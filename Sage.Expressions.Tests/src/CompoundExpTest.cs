using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Sage.Expressions.Tests
{
	/// <summary>
	///This is a test class for CompoundExpTest and is intended
	///to contain all CompoundExpTest Unit Tests
	///</summary>
	[TestClass()]
	public class CompoundExpTest
	{
		/// <summary>
		///A test for Compound
		///</summary>
		[TestMethod()]
		public void Compound()
		{
			// The trailing semicolon before end is part of the tested syntax and must parse as a
			// statement separator.
			string strBooleanExp = @"if 1 > 0 then
begin
	Field1 := 1;
	Field2 := 2;
end";

			ExpressionEnvironment scopeContext = new ExpressionEnvironment();
			scopeContext.Fields.RegisterField("Field1", typeof(int));
			scopeContext.Fields.RegisterField("Field2", typeof(int));
			// Parse is called without the environment, so field resolution has to wait until
			// Evaluate.
			ExpressionLibrary.Parse(strBooleanExp).Evaluate(scopeContext);

			Assert.AreEqual(1, scopeContext.Fields["Field1"].Value, "Field1 did not return the expected value.");
			Assert.AreEqual(2, scopeContext.Fields["Field2"].Value, "Field2 did not return the expected value.");
		}

		/// <summary>
		///A test for Empty Compound
		///</summary>
		[TestMethod()]
		public void EmptyCompound()
		{
			// The condition is false, so only the else branch runs; the empty begin/end block must
			// still parse.
			string strBooleanExp = @"if 1 < 0 then
begin
end
else
begin
	Field1 := 1;
	Field2 := 2;
end";

			ExpressionEnvironment scopeContext = new ExpressionEnvironment();
			scopeContext.Fields.RegisterField("Field1", typeof(int));
			scopeContext.Fields.RegisterField("Field2", typeof(int));
			ExpressionLibrary.Parse(strBooleanExp).Evaluate(scopeContext);

			Assert.AreEqual(1, scopeContext.Fields["Field1"].Value, "Field1 did not return the expected value.");
			Assert.AreEqual(2, scopeContext.Fields["Field2"].Value, "Field2 did not return the expected value.");
		}
	}
}

/*
 * Tests if/else evaluation with a parsed expression that is reused while the environment's field
 * values change between runs. It covers branch blocks written with begin/end and with braces,
 * comma-separated assignments inside a block, and a chained else-if.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;

namespace Sage.Expressions.Tests
{
	/// <summary>
	///This is a test class for IfExpTest and is intended
	///to contain all IfTest Unit Tests
	///</summary>
	[TestClass()]
	public class IfExpTest
	{
		/// <summary>
		///A test for If
		///</summary>
		[TestMethod()]
		public void IfTest()
		{
			string ifExpTest = @"if TestField then
	begin
		Result1 := 1,
		Result2 := 2
	end
else
	{
		Result1 := 3,
		Result2 := 4
	}";

			ExpressionEnvironment scopeContext = new ExpressionEnvironment();
			// The extra true flag makes the field read-only to scripts, as the assign tests show.
			// C# code still sets it through Value below.
			scopeContext.Fields.RegisterField("TestField", typeof(bool), true);
			scopeContext.Fields.RegisterField("Result1", typeof(int));
			scopeContext.Fields.RegisterField("Result2", typeof(int));

			IExpression exp;
			// Parsed once and evaluated twice; each evaluation reads whatever TestField holds at
			// that moment.
			exp = ExpressionLibrary.Parse(ifExpTest, scopeContext);

			scopeContext.Fields["TestField"].Value = true;
			exp.Evaluate(scopeContext);

			Assert.AreEqual(1, scopeContext.Fields["Result1"].Value, "Field \"Result1\" was not set correctly.");
			Assert.AreEqual(2, scopeContext.Fields["Result2"].Value, "Field \"Result2\" was not set correctly.");

			scopeContext.Fields["TestField"].Value = false;
			exp.Evaluate(scopeContext);

			Assert.AreEqual(3, scopeContext.Fields["Result1"].Value, "Field \"Result1\" was not set correctly.");
			Assert.AreEqual(4, scopeContext.Fields["Result2"].Value, "Field \"Result2\" was not set correctly.");
		}

		/// <summary>
		///A test for Multiple Elses
		///</summary>
		[TestMethod()]
		public void MultipleElsesTest()
		{
			string ifExpTest = "if TestField = 1 then ResultField := 1 else if TestField = 2 then ResultField := 2 else ResultField := 3";

			ExpressionEnvironment scopeContext = new ExpressionEnvironment();
			scopeContext.Fields.RegisterField("TestField", typeof(int), true);
			scopeContext.Fields.RegisterField("ResultField", typeof(int));

			IExpression exp;
			exp = ExpressionLibrary.Parse(ifExpTest, scopeContext);

			// i = 1 and i = 2 hit their own branches, while i = 3 and i = 4 fall to the final
			// else, which writes 3. That gives Math.Min(i, 3): 1, 2, 3, 3.
			for(int i = 1; i <= 4; i++)
			{
				scopeContext.Fields["TestField"].Value = i;
				exp.Evaluate(scopeContext);

				Assert.AreEqual(Math.Min(i, 3), scopeContext.Fields["ResultField"].Value, "ResultField was not set correctly.");
			}
		}
	}
}

/*
 * Tests the switch expression: case matching on a field, bodies written in begin/end or braces, a
 * default branch, and the rules checked at parse time. A parsed switch is reused across
 * evaluations with different field values. The last two tests only parse, expecting
 * ExpressionSyntaxException for two defaults and for a default that comes before a case, so
 * default must appear once and last.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;

namespace Sage.Expressions.Tests
{
	/// <summary>
	///This is a test class for SwitchExpTest and is intended
	///to contain all SwitchExpTest Unit Tests
	///</summary>
	[TestClass()]
	public class SwitchExpTest
	{
		/// <summary>
		///A test for Switch
		///</summary>
		[TestMethod()]
		public void SwitchTest()
		{
			// case True matches the boolean field when it is set; false has no case and falls to
			// default.
			string strSwitchExp = @"switch TestField
	case True:
		begin
			Result1 := 1,
			Result2 := 2
		end
	default:
		{
			Result1 := 3,
			Result2 := 4
		}";

			ExpressionEnvironment scopeContext = new ExpressionEnvironment();
			scopeContext.Fields.RegisterField("TestField", typeof(bool), true);
			scopeContext.Fields.RegisterField("Result1", typeof(int));
			scopeContext.Fields.RegisterField("Result2", typeof(int));

			IExpression exp;
			exp = ExpressionLibrary.Parse(strSwitchExp, scopeContext);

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
		///A test for Multiple Cases
		///</summary>
		[TestMethod()]
		public void MultipleCasesTest()
		{
			string strSwitchExp = @"switch TestField
	case 1:
		ResultField := 1
	case 2:
		ResultField := 2
	default:
		ResultField := 3
";

			ExpressionEnvironment scopeContext = new ExpressionEnvironment();
			scopeContext.Fields.RegisterField("TestField", typeof(int), true);
			scopeContext.Fields.RegisterField("ResultField", typeof(int));

			IExpression exp;
			exp = ExpressionLibrary.Parse(strSwitchExp, scopeContext);

			// 1 and 2 hit their cases, while 3 and 4 have no case and go to default, which writes
			// 3. That gives Math.Min(i, 3).
			for (int i = 1; i <= 4; i++)
			{
				scopeContext.Fields["TestField"].Value = i;
				exp.Evaluate(scopeContext);

				Assert.AreEqual(Math.Min(i, 3), scopeContext.Fields["ResultField"].Value, "ResultField was not set correctly.");
			}
		}

		/// <summary>
		///A test for Multiple Defaults
		///</summary>
		[TestMethod()]
		[ExpectedException(typeof(ExpressionSyntaxException))]
		public void MultipleDefaultsTest()
		{
			string strSwitchExp = @"switch TestField
	case 1:
		ResultField := 1
	default:
		ResultField := 2
	default:
		ResultField := 3
";

			ExpressionEnvironment scopeContext = new ExpressionEnvironment();
			scopeContext.Fields.RegisterField("TestField", typeof(int), true);
			scopeContext.Fields.RegisterField("ResultField", typeof(int));

			// There is no Evaluate call, so the expected exception has to be raised by parsing
			// alone.
			ExpressionLibrary.Parse(strSwitchExp, scopeContext);
		}

		/// <summary>
		///A test for Early Default
		///</summary>
		[TestMethod()]
		[ExpectedException(typeof(ExpressionSyntaxException))]
		public void EarlyDefaultTest()
		{
			// default comes first here, unlike MultipleCasesTest where it is last.
			string strSwitchExp = @"switch TestField
	default:
		ResultField := 1
	case 2:
		ResultField := 2
	case 3:
		ResultField := 3
";

			ExpressionEnvironment scopeContext = new ExpressionEnvironment();
			scopeContext.Fields.RegisterField("TestField", typeof(int), true);
			scopeContext.Fields.RegisterField("ResultField", typeof(int));

			ExpressionLibrary.Parse(strSwitchExp, scopeContext);
		}
	}
}

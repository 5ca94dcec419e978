/*
 * Checks how the expression engine converts between strings and an enum-typed field, both when
 * assigning the string "Monday" to a DayOfWeek field and when comparing the field with it. Each
 * test registers Day and presets it to Friday, so a successful write shows up as a change. It then
 * parses against the environment and evaluates. The integer variants expect the same results from
 * the number 1 but are marked Ignore.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;

namespace Sage.Expressions.Tests
{
	/// <summary>
	///This is a test class for EnumCoercionTest and is intended
	///to contain all EnumCoercionTest Unit Tests
	///</summary>
	[TestClass()]
	public class EnumCoercionTest
	{
		/// <summary>
		///A test for EnumCoercion
		///</summary>
		[TestMethod()]
		public void StringAssignmentTest()
		{
			string strBooleanExp = "Day := \"Monday\"";

			ExpressionEnvironment scopeContext = new ExpressionEnvironment();
			scopeContext.Fields.RegisterField("Day", typeof(DayOfWeek));
			scopeContext.Fields["Day"].Value = DayOfWeek.Friday;

			// The environment is passed to Parse, so the parser can see that Day is a DayOfWeek.
			// The test expects the string literal to become the enum member; the cast in the
			// assertion would throw if a string were stored instead.
			ExpressionLibrary.Parse(strBooleanExp, scopeContext).Evaluate(scopeContext);

			Assert.AreEqual(DayOfWeek.Monday, (DayOfWeek)scopeContext.Fields["Day"].Value, "Field \"Day\" was not set correctly.");
		}

		/// <summary>
		///A test for EnumCoercion
		///</summary>
		[TestMethod()]
		[Ignore()] // This behavior is not supported.
		public void IntAssignmentTest()
		{
			// 1 is expected to mean Monday because DayOfWeek numbers Sunday as 0 and Monday as 1.
			string strBooleanExp = "Day := 1";

			ExpressionEnvironment scopeContext = new ExpressionEnvironment();
			scopeContext.Fields.RegisterField("Day", typeof(DayOfWeek));
			scopeContext.Fields["Day"].Value = DayOfWeek.Friday;

			ExpressionLibrary.Parse(strBooleanExp, scopeContext).Evaluate(scopeContext);

			Assert.AreEqual(DayOfWeek.Monday, (DayOfWeek)scopeContext.Fields["Day"].Value, "Field \"Day\" was not set correctly.");
		}

		/// <summary>
		///A test for EnumCoercion
		///</summary>
		[TestMethod()]
		public void StringComparisonTest()
		{
            string strBooleanExp = "if Day = \"Monday\" then Result := true";

			ExpressionEnvironment scopeContext = new ExpressionEnvironment();
			scopeContext.Fields.RegisterField("Day", typeof(DayOfWeek));
			scopeContext.Fields["Day"].Value = DayOfWeek.Friday;
            // Result starts false and the if has no else, so Result can only become true through
            // the then branch.
            scopeContext.Fields.RegisterField("Result", typeof(Boolean));
            scopeContext.Fields["Result"].Value = false;

			ExpressionLibrary.Parse(strBooleanExp, scopeContext).Evaluate(scopeContext);

            Assert.IsFalse((Boolean)scopeContext.Fields["Result"].Value, "Enum value was compared incorrectly.");

			// The same text is parsed again after Day changes. Result is not reset, so this step
			// relies on the first run having left it false, and only a matching comparison can
			// turn it true.
			scopeContext.Fields["Day"].Value = DayOfWeek.Monday;

			ExpressionLibrary.Parse(strBooleanExp, scopeContext).Evaluate(scopeContext);

			Assert.IsTrue((Boolean)scopeContext.Fields["Result"].Value, "Enum value was compared incorrectly.");
		}
		/// <summary>
		///A test for EnumCoercion
		///</summary>
		[TestMethod()]
		[Ignore()] // This behavior is not supported.
		public void IntComparisonTest()
		{
            string strBooleanExp = "if Day = 1 then Result := true";

			ExpressionEnvironment scopeContext = new ExpressionEnvironment();
			scopeContext.Fields.RegisterField("Day", typeof(DayOfWeek));
			scopeContext.Fields["Day"].Value = DayOfWeek.Friday;
            scopeContext.Fields.RegisterField("Result", typeof(Boolean));
            scopeContext.Fields["Result"].Value = false;

			ExpressionLibrary.Parse(strBooleanExp, scopeContext).Evaluate(scopeContext);

            Assert.IsFalse((Boolean)scopeContext.Fields["Result"].Value, "Enum value was compared incorrectly.");

			scopeContext.Fields["Day"].Value = DayOfWeek.Monday;

			ExpressionLibrary.Parse(strBooleanExp, scopeContext).Evaluate(scopeContext);

			Assert.IsTrue((Boolean)scopeContext.Fields["Result"].Value, "Enum value was compared incorrectly.");
		}
	}
}

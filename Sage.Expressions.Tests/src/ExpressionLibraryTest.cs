/*
 * Exercises the parser and evaluator end to end through ExpressionLibrary.Parse and ParseMultiple:
 * literals and escapes, operator precedence and tree shape, fields and functions held in an
 * ExpressionEnvironment, and the exceptions for bad syntax, unknown names and type mismatches.
 * Most tests parse a string, call Evaluate, cast the boxed result and compare it with a fixed
 * value. An environment passed to Parse makes names resolve against its registered fields and
 * functions, so unknown names fail there, while Parse with no environment still accepts a bare
 * name as a field expression.
 */
using System;

using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Sage.Expressions.Tests
{
	
	
	/// <summary>
	/// This is a test class for Sage.Expressions.ExpressionLibraryTest and is intended
	/// to contain all Sage.Expressions.ExpressionLibraryTest Unit Tests
	/// </summary>
	[TestClass()]
	public class ExpressionLibraryTest
	{
		[TestMethod()]
		public void NumericalParseTest()
		{
			string expression = "2 * 3";
			
			long expectedBool = 6;
			
			long actualBool = (long)ExpressionLibrary.Parse(expression, null).Evaluate();
			
			Assert.AreEqual(expectedBool, actualBool, "Sage.Expressions.ExpressionLibrary.Parse did not return the expected value.");
		}
		
		[TestMethod()]
		public void StringParseTest()
		{
			// The C# escapes leave a quoted literal holding backslash escapes for tab, carriage
			// return, newline, backslash and quote; the parser is expected to turn each back into
			// its single character.
			string expression = "\"Hello \\t\\r\\n\\\\ \\\"world\\\"\"";
			
			string expectedBool = "Hello \t\r\n\\ \"world\"";
			
			string actualBool = (string)ExpressionLibrary.Parse(expression, null).Evaluate();
			
			Assert.AreEqual(expectedBool, actualBool, "Sage.Expressions.ExpressionLibrary.Parse did not return the expected value.");
		}
		
		[TestMethod()]
		public void BoolParseTest()
		{
			string expression = "true or false";
			
			bool expectedBool = true;
			
			bool actualBool = (bool)ExpressionLibrary.Parse(expression).Evaluate();
							
			Assert.AreEqual(expectedBool, actualBool, "Sage.Expressions.ExpressionLibrary.Parse did not return the expected value.");
		}

		[TestMethod()]
		public void MultipleParseTest()
		{
			string expression = "2 * 3, \"Hello \\\"world\\\"\"";
			
			// The comma splits the text into separate top-level expressions, returned in source
			// order and each evaluated on its own.
			IExpression[] expressions = ExpressionLibrary.ParseMultiple(expression, null);

			Assert.AreEqual(2, expressions.Length, "Sage.Expressions.ExpressionLibrary.ParseMultiple did not return the expected number of expressions.");
			
			long expected1 = 6;
			
			long actual1 = (long)expressions[0].Evaluate();
			
			Assert.AreEqual(expected1, actual1, "Sage.Expressions.ExpressionLibrary.ParseMultiple did not return the expected value.");
			
			string expected2 = "Hello \"world\"";
			
			string actual2 = (string)expressions[1].Evaluate();
			
			Assert.AreEqual(expected2, actual2, "Sage.Expressions.ExpressionLibrary.ParseMultiple did not return the expected value.");
		}

		[TestMethod()]
		public void PrecedenceTest()
		{
			// Worked value: 2 ^ -1 is 0.5, so 3 * 0.5 * (2 - 1) is 1.5 and the bracket is 3.5; 3.5
			// % 2 is 1.5 and / 1 leaves 1.5. Power binds tighter than multiply, multiply tighter
			// than plus, and the 0.5 makes the whole result a double.
			string expression = "(2 + 3 * 2 ^ -1 * (2 - 1)) % 2 / 1";
			
			double expectedBool = 1.5;
			
			double actualBool = (double)ExpressionLibrary.Parse(expression, null).Evaluate();
		
			Assert.AreEqual(expectedBool, actualBool, "Sage.Expressions.ExpressionLibrary.Parse did not return the expected value.");

			// Multiplication runs before both additions, 1.0 + 6 + 4 is 11, and the leading 1.0
			// makes the sum a double.
			expression = "1.0 + 2 * 3 + 4";
			
			expectedBool = 11;
			
			actualBool = (double)ExpressionLibrary.Parse(expression, null).Evaluate();
		
			Assert.AreEqual(expectedBool, actualBool, "Sage.Expressions.ExpressionLibrary.Parse did not return the expected value.");
		}

		[TestMethod()]
		public void OperatorOverloadingTest()
		{
			DateTime date = DateTime.Now;
			
			// The function is called by a qualified name joined with $; the date goes in as
			// DateTime.ToString text, and adding Days(1) makes plus combine a DateTime with a
			// TimeSpan.
			string expression = "Sage$Expressions$DefaultLibraries$DateTime$ParseDateTime(\"" + date.ToString() + "\") + Days(1)";
			
			DateTime expectedBool = date + TimeSpan.FromDays(1);
			
			ExpressionEnvironment environment = new ExpressionEnvironment();
			
			DateTime actualBool = (DateTime)ExpressionLibrary.Parse(expression, environment).Evaluate(environment);
		
			// Strings are compared rather than values because DateTime.ToString drops fractions of
			// a second, so the parsed date lacks the milliseconds that date carries.
			Assert.AreEqual(expectedBool.ToString(), actualBool.ToString(), "Sage.Expressions.ExpressionLibrary.Parse did not return the expected value.");
		}

		[TestMethod()]
		public void ResetTest()
		{
			string expression = "2 * 3";
			
			long expected = 6;
			
			IExpression actual = ExpressionLibrary.Parse(expression, null);
			
			Assert.AreEqual(expected, (long)actual.Evaluate(), "Sage.Expressions.ExpressionLibrary.Parse did not return the expected value.");

			actual.Reset();
			
			Assert.AreEqual(expected, (long)actual.Evaluate(), "Sage.Expressions.ExpressionLibrary.Parse did not return the expected value.");
		}
		
		[TestMethod()]
		[ExpectedException(typeof(ExpressionTypeException))]
		public void MissingOperatorTest()
		{
			// There is no minus for two strings; the test passes only if ExpressionTypeException
			// leaves either Parse or the CheckTypes call.
			ExpressionLibrary.Parse("\"Hello \" - \"world\"").CheckTypes(null);
		}
		
		[TestMethod()]
		public void FieldTest()
		{
			string expression = "MyField";
			
			ExpressionEnvironment environment = new ExpressionEnvironment();
			
			// Registering fixes the field's type as int; Parse then resolves MyField against this
			// environment and Evaluate reads the value set below.
			environment.Fields.RegisterField("MyField", typeof(int));
			
			environment.Fields["MyField"].Value = 10;

			int expected = 10;
			
			int actual = (int)ExpressionLibrary.Parse(expression, environment).Evaluate(environment);
		
			Assert.AreEqual(expected, actual, "Sage.Expressions.ExpressionLibrary.Parse did not return the expected value.");
		}
		
		[TestMethod()]
		[ExpectedException(typeof(ExpressionUndefinedException))]
		public void MissingFieldTest()
		{
			// Parse with an environment lacking MyField is expected to throw, unlike Parse with no
			// environment, which QuotedIdentifierTest shows accepting the bare name.
			ExpressionLibrary.Parse("MyField", new ExpressionEnvironment());
		}
		
		[TestMethod()]
		[ExpectedException(typeof(InvalidCastException))]
		public void FieldNullTest()
		{
			ExpressionEnvironment environment = new ExpressionEnvironment();
			
			environment.Fields.RegisterField("MyField", typeof(int));
			
			// An int field rejects null: storing it is expected to throw InvalidCastException
			// rather than hold an empty value.
			environment.Fields["MyField"].Value = null;
		}
		
		[TestMethod()]
		[ExpectedException(typeof(InvalidCastException))]
		public void FieldInvalidTest()
		{
			ExpressionEnvironment environment = new ExpressionEnvironment();
			
			environment.Fields.RegisterField("MyField", typeof(int));
			
			// A value of an unrelated type is likewise rejected with InvalidCastException.
			environment.Fields["MyField"].Value = new ExpressionEnvironment();
		}

		[TestMethod()]
		[ExpectedException(typeof(ExpressionSyntaxException))]
		public void ParseInvalidTest()
		{
			// A plus sign straight after another operator is a syntax error, although a minus in
			// that place is read as negation (2 ^ -1 above).
			ExpressionLibrary.Parse("2 *+ 1");
		}

		[TestMethod()]
		[ExpectedException(typeof(ExpressionSyntaxException))]
		public void MismatchedBracketsTest()
		{
			// The second closing bracket after (2 * 3) has no match, so this fails even though
			// opening and closing brackets are equal in number.
			ExpressionLibrary.Parse("(2 * 3)) + (2 * 1");
		}
		
		[TestMethod()]
		[ExpectedException(typeof(ExpressionTypeException))]
		public void ArgumentTypeMismatchTest()
		{
			// ParseDateTime is called with a string elsewhere; an integer argument is expected to
			// fail type checking already during Parse.
			ExpressionLibrary.Parse("ParseDateTime(1)", new ExpressionEnvironment());
		}
		
		[TestMethod()]
		[ExpectedException(typeof(ExpressionUndefinedException))]
		public void MissingMethodTest()
		{
			ExpressionLibrary.Parse("ParseDateTimeXXX(1)", new ExpressionEnvironment());
		}
		
		[TestMethod()]
		public void ParameterlessFunctionTest()
		{
			string expression = "Now()";
			
			// The clock is read before and after evaluation, so a correct Now() result lies
			// between start and end inclusive.
			DateTime start = DateTime.Now;
			
			DateTime actual = (DateTime)ExpressionLibrary.Parse(expression).Evaluate(new ExpressionEnvironment());
			
			DateTime end = DateTime.Now;
			
			if((actual < start) || (actual > end))
				Assert.Fail("Now() function did not return the correct date/time");
		}
		
		[TestMethod()]
		public void VariableParametersFunctionTest()
		{
			// FormatString takes a format followed by a varying number of arguments, filling {0}
			// with the second argument.
			string expression = "FormatString(\"Hello {0}\", \"World\")";
			
			string expected = "Hello World";
			
			string actual = (string)ExpressionLibrary.Parse(expression).Evaluate(new ExpressionEnvironment());
			
			Assert.AreEqual(expected, actual, "FormatString did not return the expected value.");
		}

		[TestMethod()]
		[ExpectedException(typeof(ArgumentNullException))]
		public void FunctionLibraryNullTest()
		{
			new ExpressionEnvironment().Functions.RegisterLibrary(null);
		}
		
		[TestMethod()]
		public void ParsePerformanceTest()
		{
			DateTime start = DateTime.Now;
			
			// A thousand parses of a short expression must finish within 15 seconds of wall-clock
			// time.
			for(int p=0; p<1000; p++)
				ExpressionLibrary.Parse("1 + 2");
			
			DateTime end = DateTime.Now;
			
			Assert.IsTrue(((end - start) < TimeSpan.FromSeconds(15)), "ExpressionLibrary.Parse took too long (" + (end - start).ToString() + ")");
		}
		
		[TestMethod()]
		public void ComparisonTest()
		{
			// expressionList and expectedList are parallel arrays, entry p of one matching entry p
			// of the other, so both must keep the same length and order. Each row of six compares
			// one pair of integers with =, !=, <, >, <= and >=.
			string[] expressionList = new string[]
				{
					"1 = 1"			,"1 != 1"		,"1 < 1"		,"1 > 1"		,"1 <= 1"			,"1 >= 1"		,
					"1 = 2"			,"1 != 2"		,"1 < 2"		,"1 > 2"		,"1 <= 2"			,"1 >= 2"		,
					"2 = 1"			,"2 != 1"		,"2 < 1"		,"2 > 1"		,"2 <= 1"			,"2 >= 1"		,
					"Now() <= Now()", "Now() > Now()"
				};
			
			// Rows cover the pairs 1,1 then 1,2 then 2,1; the final two expect the left Now() of
			// one evaluation never to be later than the right one.
			bool[] expectedList = new bool[]
				{
					true			,false			,false			,false			,true				,true			,
					false			,true			,true			,false			,true				,false			,
					false			,true			,false			,true			,false				,true			,
					true			,false
				};
			
			ExpressionEnvironment environment = new ExpressionEnvironment();
			
			for(int p=0; p<expressionList.Length; p++)
			{
				string exp = expressionList[p];
				
				bool expected = expectedList[p];
				
				bool actual = (bool)ExpressionLibrary.Parse(exp).Evaluate(environment);
				
				Assert.AreEqual(expected, actual, exp + " failed");
			}
		}
		
		[TestMethod()]
		public void ChildrenTest()
		{
			IExpression exp = ExpressionLibrary.Parse("(2 + 3 * 2 ^ -1 * (2 - 1)) % 2 / 1");
			
			// Expected node types in pre-order, parent before its children left to right. The tree
			// reads Divide(Modulus(Parentheses(Plus(2, Multiply(Multiply(3, Power(2,
			// Negation(1))), Parentheses(Minus(2, 1))))), 2), 1): chained multiplies group to the
			// left, % applies before / 1, and -1 becomes a Negation over the literal 1.
			Type[] types = new Type[]
				{
					typeof(IDivideExpression)			,typeof(IModulusExpression)			,typeof(IParenthesesExpression)			,
					typeof(IPlusExpression)				,typeof(ILiteralExpression)			,typeof(IMultiplyExpression)			,
					typeof(IMultiplyExpression)			,typeof(ILiteralExpression)			,typeof(IPowerExpression)				,
					typeof(ILiteralExpression)			,typeof(INegationExpression)		,typeof(ILiteralExpression)				,
					typeof(IParenthesesExpression)		,typeof(IMinusExpression)			,typeof(ILiteralExpression)				,
					typeof(ILiteralExpression)			,typeof(ILiteralExpression)			,typeof(ILiteralExpression)
				};
			
			int index = 0;
			
			// After the walk index must equal the number of expected types, which catches a tree
			// with too few nodes.
			RecurseExpression(exp, types, ref index);
			
			Assert.AreEqual(types.Length, index, "Parse produced incorrect number of expression objects in tree");
		}
		
		/// <summary>
		/// Walks the tree depth first, checking each node against types[index] before visiting its
		/// Children in order. A tree with more nodes than expected types runs index past the array
		/// and fails with IndexOutOfRangeException.
		/// </summary>
		private void RecurseExpression(IExpression expression, Type[] types, ref int index)
		{
			Assert.IsTrue(types[index].IsInstanceOfType(expression), "Parse produced wrong expression type");
			
			index++;
			
			foreach(IExpression child in expression.Children)
				RecurseExpression(child, types, ref index);
		}
		
		[TestMethod()]
		public void SpecialMethodTest()
		{
			ExpressionEnvironment environment = new ExpressionEnvironment();
			
			// Registering DecimalLibrary adds its methods as functions; no name starting with get_
			// or put_ may appear, so property accessors of the library class stay hidden.
			environment.Functions.RegisterLibrary(typeof(DecimalLibrary));
			
			foreach(IFunction function in environment.Functions)
				if(function.Name.StartsWith("get_") || function.Name.StartsWith("put_"))
					Assert.Fail("Added property accessor method to environment");
		}
		
		[TestMethod()]
		public void OverloadedFunctionTest()
		{
			ExpressionEnvironment environment = new ExpressionEnvironment();
			
			// Sum is overloaded by argument type: a TimeSpan argument gives a TimeSpan, and an
			// integer literal gives a double.
			string expression = "Sum(Days(1))";

			TimeSpan expected1 = TimeSpan.FromDays(1);
			
			TimeSpan actual1 = (TimeSpan)ExpressionLibrary.Parse(expression).Evaluate(environment);
			
			Assert.AreEqual(expected1, actual1, "Sum did not return the expected value.");
			
			string expression2 = "Sum(1)";

			double expected2 = 1;
			
			double actual2 = (double)ExpressionLibrary.Parse(expression2).Evaluate(environment);
			
			Assert.AreEqual(expected2, actual2, "Sum did not return the expected value.");
		}
		
		[TestMethod]
		public void QuotedIdentifierTest()
		{
			string expression = "MyField";
			
			IExpression result = ExpressionLibrary.Parse(expression);
			
			// ToString must give back the source text exactly, brackets included.
			Assert.IsTrue(typeof(IFieldExpression).IsAssignableFrom(result.GetType()), "Parse() returned instance of wrong type");
			
			Assert.AreEqual(expression, result.ToString(), "IExpression.ToString() returned the wrong value");

			expression = "[MyField]";
			
			result = ExpressionLibrary.Parse(expression);

			Assert.IsTrue(typeof(IFieldExpression).IsAssignableFrom(result.GetType()), "Parse() returned instance of wrong type");
			
			Assert.AreEqual(expression, result.ToString(), "IExpression.ToString() returned the wrong value");

			expression = "[MyTable].[MyField]";
			
			result = ExpressionLibrary.Parse(expression);

			Assert.IsTrue(typeof(IFieldExpression).IsAssignableFrom(result.GetType()), "Parse() returned instance of wrong type");
			
			Assert.AreEqual(expression, result.ToString(), "IExpression.ToString() returned the wrong value");

			expression = "[MyTable].MyField";
			
			result = ExpressionLibrary.Parse(expression);

			Assert.IsTrue(typeof(IFieldExpression).IsAssignableFrom(result.GetType()), "Parse() returned instance of wrong type");
			
			Assert.AreEqual(expression, result.ToString(), "IExpression.ToString() returned the wrong value");

			// Square brackets allow spaces in a name and may quote the table part, the field part,
			// both or neither around the dot.
			expression = "[My Table].MyField";
			
			result = ExpressionLibrary.Parse(expression);

			Assert.IsTrue(typeof(IFieldExpression).IsAssignableFrom(result.GetType()), "Parse() returned instance of wrong type");
			
			Assert.AreEqual(expression, result.ToString(), "IExpression.ToString() returned the wrong value");

			expression = "[My Table].[My Field]";
			
			result = ExpressionLibrary.Parse(expression);

			Assert.IsTrue(typeof(IFieldExpression).IsAssignableFrom(result.GetType()), "Parse() returned instance of wrong type");
			
			Assert.AreEqual(expression, result.ToString(), "IExpression.ToString() returned the wrong value");
		}
		
		[TestMethod]
		[ExpectedException(typeof(ExpressionSyntaxException))]
		public void IncorrectQuoteScopeTest()
		{
			// A bracket must close within one part of a dotted name; one spanning the dot is a
			// syntax error.
			ExpressionLibrary.Parse("[My Table.My Field]");
		}

		[TestMethod]
		[ExpectedException(typeof(ExpressionSyntaxException))]
		public void MismatchedQuotesTest()
		{
			ExpressionLibrary.Parse("[My Table.MyField");
		}

		[TestMethod]
		[ExpectedException(typeof(ExpressionSyntaxException))]
		public void UnquotedIdentifierTest()
		{
			// A space inside an unbracketed name is a syntax error.
			ExpressionLibrary.Parse("My Table.MyField");
		}

		[TestMethod]
		public void HashIdentifierTest()
		{
			// # is a legal identifier character both bare and inside brackets, and ToString keeps
			// it in every form below.
			string expression = "MyField#1";
			
			IExpression result = ExpressionLibrary.Parse(expression);
			
			Assert.IsTrue(typeof(IFieldExpression).IsAssignableFrom(result.GetType()), "Parse() returned instance of wrong type");
			
			Assert.AreEqual(expression, result.ToString(), "IExpression.ToString() returned the wrong value");

			expression = "[MyField#1]";
			
			result = ExpressionLibrary.Parse(expression);

			Assert.IsTrue(typeof(IFieldExpression).IsAssignableFrom(result.GetType()), "Parse() returned instance of wrong type");
			
			Assert.AreEqual(expression, result.ToString(), "IExpression.ToString() returned the wrong value");

			expression = "[MyTable].[MyField#1]";
			
			result = ExpressionLibrary.Parse(expression);

			Assert.IsTrue(typeof(IFieldExpression).IsAssignableFrom(result.GetType()), "Parse() returned instance of wrong type");
			
			Assert.AreEqual(expression, result.ToString(), "IExpression.ToString() returned the wrong value");

			expression = "[MyTable].MyField#1";
			
			result = ExpressionLibrary.Parse(expression);

			Assert.IsTrue(typeof(IFieldExpression).IsAssignableFrom(result.GetType()), "Parse() returned instance of wrong type");
			
			Assert.AreEqual(expression, result.ToString(), "IExpression.ToString() returned the wrong value");

			expression = "[My Table].MyField#1";
			
			result = ExpressionLibrary.Parse(expression);

			Assert.IsTrue(typeof(IFieldExpression).IsAssignableFrom(result.GetType()), "Parse() returned instance of wrong type");
			
			Assert.AreEqual(expression, result.ToString(), "IExpression.ToString() returned the wrong value");

			expression = "[My Table].[My Field#1]";
			
			result = ExpressionLibrary.Parse(expression);

			Assert.IsTrue(typeof(IFieldExpression).IsAssignableFrom(result.GetType()), "Parse() returned instance of wrong type");
			
			Assert.AreEqual(expression, result.ToString(), "IExpression.ToString() returned the wrong value");
		}
	}
}

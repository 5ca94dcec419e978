/*
 * Tests member access on field values through the $ and -> operators: reading a .NET property,
 * assigning one, and calling an instance method with and without arguments. Each test puts an
 * object in a registered field and parses the text without passing the environment. It then
 * evaluates with the environment and inspects the object from C#. The nested TestClass stores its
 * last write in TestField, so the effect of a method call can be observed.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;

namespace Sage.Expressions.Tests
{
	/// <summary>
	///This is a test class for MemberAccessExpressionTest and is intended
	///to contain all MemberAccessExpressionTest Unit Tests
	///</summary>
	[TestClassAttribute]
	public class MemberAccessTest
	{
		/// <summary>
		/// Both Hello overloads only set TestField, so which overload ran is told apart by the text
		/// it stored.
		/// </summary>
		public class TestClass
		{
			#region Properties

			public string TestField { get; set; }

			#endregion

			#region Methods

			public void Hello()
			{
				this.TestField = "Hello World";
			}

			public void Hello(string hello)
			{
				this.TestField = hello;
			}

			#endregion
		}

		/// <summary>
		///A test for Property Read
		///</summary>
		[TestMethod()]
		public void PropertyReadTest()
		{
			string strExpToEval = "StringField$Length";
			// "Hello World" has 11 characters. The result is unboxed as int, matching the type of
			// String.Length.
			int iExpectedResult = 11;

			ExpressionEnvironment scopeContext = new ExpressionEnvironment();
			scopeContext.Fields.RegisterField("StringField", typeof(string));
			scopeContext.Fields["StringField"].Value = "Hello World";

			int iActualResult = (int)ExpressionLibrary.Parse(strExpToEval).Evaluate(scopeContext);

			Assert.AreEqual(iExpectedResult, iActualResult, "String.Length did not return the expected value.");
		}

		/// <summary>
		///A test for Property Write
		///</summary>
		[TestMethod()]
		public void PropertyWriteTest()
		{
			string strExpToEval = "Object$TestField := \"Hello World\"";

			TestClass scopeObject = new TestClass();

			string strExpectedResult = "Hello World";
			string strActualResult;

			ExpressionEnvironment scopeContext = new ExpressionEnvironment();
			scopeContext.Fields.RegisterField("Object", typeof(TestClass));
			scopeContext.Fields["Object"].Value = scopeObject;

			ExpressionLibrary.Parse(strExpToEval).Evaluate(scopeContext);
			// The test reads scopeObject directly rather than the field, so it expects the
			// expression to modify this same instance in place.
			strActualResult = scopeObject.TestField;

			Assert.AreEqual(strExpectedResult, strActualResult, "Object.TestField was not set to the expected value");
		}

		/// <summary>
		///A test for Property Assignemnt
		///</summary>
		[TestMethod()]
		public void MemberAssignTest()
		{
			string strExpectedResult = "Goodbye Cruel World";
			// Same write as PropertyWriteTest, but through the -> operator. The expected text is
			// placed between quotes, so it must not contain a quote character itself.
			string strExpToEval = "Object->TestField := \"" + strExpectedResult + "\"";

			string strActualResult;
			TestClass scopeObject = new TestClass();

			ExpressionEnvironment scopeContext = new ExpressionEnvironment();
			scopeContext.Fields.RegisterField("Object", typeof(TestClass));
			scopeContext.Fields["Object"].Value = scopeObject;

			ExpressionLibrary.Parse(strExpToEval).Evaluate(scopeContext);
			strActualResult = scopeObject.TestField;

			Assert.AreEqual(strExpectedResult, strActualResult, "Object.TestField was not set to the expected value");
		}

		/// <summary>
		///A test for Method Call With No Parameters
		///</summary>
		[TestMethod()]
		public void MethodAccessTest()
		{
			string strExpToEval = "Object$Hello()";

			TestClass scopeObject = new TestClass();

			string strExpectedResult = "Hello World";
			string strActualResult;

			ExpressionEnvironment scopeContext = new ExpressionEnvironment();
			scopeContext.Fields.RegisterField("Object", typeof(TestClass));
			scopeContext.Fields["Object"].Value = scopeObject;

			ExpressionLibrary.Parse(strExpToEval).Evaluate(scopeContext);
			strActualResult = scopeObject.TestField;

			Assert.AreEqual(strExpectedResult, strActualResult, "Object.TestField was not set to the expected value");
		}

		/// <summary>
		///A test for Method Overload Call With A Parameter
		///</summary>
		[TestMethod()]
		public void MethodOverloadAccessTest()
		{
			// A string argument is expected to select Hello(string), so TestField becomes "Hi"
			// rather than "Hello World".
			string strExpToEval = "Object$Hello(\"Hi\")";

			TestClass scopeObject = new TestClass();

			string strExpectedResult = "Hi";
			string strActualResult;

			ExpressionEnvironment scopeContext = new ExpressionEnvironment();
			scopeContext.Fields.RegisterField("Object", typeof(TestClass));
			scopeContext.Fields["Object"].Value = scopeObject;

			ExpressionLibrary.Parse(strExpToEval).Evaluate(scopeContext);
			strActualResult = scopeObject.TestField;

			Assert.AreEqual(strExpectedResult, strActualResult, "Object.TestField was not set to the expected value");
		}
	}
}

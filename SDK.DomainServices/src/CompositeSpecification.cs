/*
 * Builds a LINQ filter one step at a time, AND-ing or OR-ing each new predicate onto the
 * accumulated one. For each step it also keeps a text key and the raw parameters, so built
 * specifications can be hashed and compared. Subclasses call AndExpression or OrExpression, and
 * ToExpression returns the combined lambda.
 */
using LinqSpecs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class CompositeSpecification<T> : Specification<T> where T : IEntity
	{
		/// <summary>
		/// Null until the first AndExpression or OrExpression call, so ToExpression returns null
		/// for a specification with no steps.
		/// </summary>
		protected Expression<Func<T, bool>> SpecExpression { get; private set; }

		protected List<string> CacheIdentifiers { get; private set; } 

		protected List<object> CacheParameters { get; private set; }

		public CompositeSpecification()
		{
			CacheIdentifiers = new List<string>();
			CacheParameters = new List<object>();
		}

		public override Expression<Func<T, bool>> ToExpression()
		{
			return SpecExpression;
		}

		/// <summary>
		/// Two specs built with the same steps and parameters produce the same hash, so equal specs
		/// hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 37;
			foreach (string identifier in CacheIdentifiers)
			{
				Entity.Hash(ref hash, identifier);
			}
			return hash;
		}

		/// <summary>
		/// Equal when built with the same steps and equal parameters. The hash holds only the hash
		/// codes of reference parameters, so two different keys can share it.
		/// </summary>
		public override bool Equals(object obj)
		{
			// Every identifier includes the type name, so two different subclasses with matching
			// steps still differ; parameters are compared with their own Equals.
			var other = obj as CompositeSpecification<T>;
			return other != null && CacheIdentifiers.SequenceEqual(other.CacheIdentifiers) && CacheParameters.SequenceEqual(other.CacheParameters);
		}

		/// <summary>
		/// Wraps the single parameter in an array, so a null parameter is written as "null" in the
		/// key instead of being skipped.
		/// </summary>
		protected void AndExpression(Expression<Func<T, bool>> expression, string methodName, object methodParam)
		{
			AndExpression(expression, methodName, new[] { methodParam });
		}

		/// <summary>
		/// Each call wraps the whole accumulated expression. A, then Or B, then And C gives (A ||
		/// B) &amp;&amp; C, with earlier steps on the left so they are evaluated first.
		/// </summary>
		protected void AndExpression(Expression<Func<T, bool>> expression, string methodName, object[] methodParams)
		{
			AddCacheIdentifier("AND", expression, methodName, methodParams);

			// The old body still refers to its own parameter. SwapVisitor rewrites it to the new
			// lambda's parameter, so both halves share the one parameter of the resulting lambda.
			SpecExpression = SpecExpression == null ? expression : Expression.Lambda<Func<T, bool>>(Expression.AndAlso(new SwapVisitor(SpecExpression.Parameters[0], expression.Parameters[0]).Visit(SpecExpression.Body), expression.Body), expression.Parameters);
		}

		protected void OrExpression(Expression<Func<T, bool>> expression, string methodName, object methodParam)
		{
			OrExpression(expression, methodName, new[] { methodParam });
		}

		protected void OrExpression(Expression<Func<T, bool>> expression, string methodName, object[] methodParams)
		{
			AddCacheIdentifier("OR", expression, methodName, methodParams);

			SpecExpression = SpecExpression == null ? expression : Expression.Lambda<Func<T, bool>>(Expression.OrElse(new SwapVisitor(SpecExpression.Parameters[0], expression.Parameters[0]).Visit(SpecExpression.Body), expression.Body), expression.Parameters);
		}

		private void AddCacheIdentifier(string expressionType, Expression<Func<T, bool>> expression, string methodName, object[] methodParams)
		{
			// Key layout is TypeName|AND or OR|method|expression text, then |TypeName:value for
			// each parameter. Reference-typed parameters add their hash code and value types their
			// ToString, e.g. |EmployeePaymentPeriod:Weekly.
			var value = new StringBuilder(String.Format("{0}|{1}|{2}|{3}", GetType().Name, expressionType, methodName, expression.ToString()));

			if (methodParams != null)
			{
				CacheParameters.AddRange(methodParams);
				foreach (var param in methodParams)
				{
					value.Append("|");
					if (param != null)
					{
						var type = param.GetType();
						value.Append(type.Name);
						value.Append(":");
						if (type.IsValueType == false && type.IsEnum == false)
							value.Append(param.GetHashCode());
						else
							value.Append(param);
					}
					else
					{
						value.Append("null");
					}
				}
			}

			CacheIdentifiers.Add(value.ToString());
		}

		private class SwapVisitor : ExpressionVisitor
		{
			private readonly Expression _from;
			private readonly Expression _to;

			public SwapVisitor(Expression from, Expression to)
			{
				_from = from;
				_to = to;
			}

			public override Expression Visit(Expression node)
			{
				return node == _from ? _to : base.Visit(node);
			}
		}
	}
}

using System;
using System.Collections.Generic;
using System.Reflection;

namespace Sage.Expressions
{
    /// <summary>
    /// A parsed expression: a tree of nodes that can be type checked and evaluated against an
    /// environment. ToString gives back the expression's text.
    /// </summary>
    public interface IExpression
    {
        /// <summary>
        /// The operands of this node, left to right. The list may be changed in place.
        /// </summary>
        IList<IExpression> Children { get; }

        object Evaluate();

        /// <summary>
        /// Evaluates the expression; the environment supplies fields and functions and may be null
        /// when the expression uses neither.
        /// </summary>
        object Evaluate(ExpressionEnvironment environment);

        /// <summary>
        /// Checks the types of the whole tree and returns the type of its value
        /// (<c>typeof(object)</c> where it is known only at run time).
        /// </summary>
        Type CheckTypes(ExpressionEnvironment environment);

        /// <summary>
        /// Drops what the tree has bound or cached from earlier evaluations.
        /// </summary>
        void Reset();
    }

    public interface IBinaryOperatorExpression : IExpression
    {
        IExpression Lhs { get; }

        IExpression Rhs { get; }
    }

    public interface IFieldExpression : IExpression
    {
        /// <summary>
        /// The field's name without brackets, its parts joined by dots.
        /// </summary>
        string FieldName { get; }
    }

    public interface ILiteralExpression : IExpression
    {
        object Value { get; }

        Type ValueType { get; }
    }

    public interface IParenthesesExpression : IExpression
    {
    }

    public interface INegationExpression : IExpression
    {
    }

    public interface IPlusExpression : IBinaryOperatorExpression
    {
    }

    public interface IMinusExpression : IBinaryOperatorExpression
    {
    }

    public interface IMultiplyExpression : IBinaryOperatorExpression
    {
    }

    public interface IDivideExpression : IBinaryOperatorExpression
    {
    }

    public interface IModulusExpression : IBinaryOperatorExpression
    {
    }

    public interface IPowerExpression : IBinaryOperatorExpression
    {
    }

    public interface IAndExpression : IBinaryOperatorExpression
    {
    }

    public interface IEqualityExpression : IBinaryOperatorExpression
    {
    }

    public interface IGreaterThanExpression : IBinaryOperatorExpression
    {
    }

    public interface ILessThanExpression : IBinaryOperatorExpression
    {
    }

    public interface IAssignmentExpression : IBinaryOperatorExpression
    {
    }

    public interface IInExpression : IExpression
    {
    }

    /// <summary>
    /// A function registered in an environment from a function library.
    /// </summary>
    public interface IFunction
    {
        string Name { get; }

        /// <summary>
        /// The name qualified by the library's full type name, with $ between the parts.
        /// </summary>
        string FullName { get; }

        MethodInfo Method { get; }

        bool HasSideEffects { get; }

        object Invoke(object[] arguments);
    }
}

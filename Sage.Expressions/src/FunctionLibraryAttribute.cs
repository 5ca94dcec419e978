using System;

namespace Sage.Expressions
{
    /// <summary>
    /// How the public methods of a function library are exported.
    /// </summary>
    [Flags]
    public enum FunctionLibraryOptions
    {
        None = 0,

        /// <summary>
        /// Only the methods that the library class declares itself are exported, none that it
        /// inherits.
        /// </summary>
        ExplicitExport = 1,

        /// <summary>
        /// The functions have side effects (or give a new value on each call), so a call with
        /// constant arguments is never treated as a constant.
        /// </summary>
        ForceSideEffects = 2
    }

    /// <summary>
    /// Marks a class whose public methods become functions of an expression environment through
    /// <see cref="FunctionCollection.RegisterLibrary"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class FunctionLibraryAttribute : Attribute
    {
        public FunctionLibraryAttribute()
            : this(FunctionLibraryOptions.None)
        {
        }

        public FunctionLibraryAttribute(FunctionLibraryOptions options)
        {
            Options = options;
        }

        public FunctionLibraryOptions Options { get; private set; }
    }
}

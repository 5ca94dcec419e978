/*
 * Reports that an object created from a ProgID could not be cast to the requested type. It keeps
 * the object and the target type alongside the base ProgID so the message can name all of them.
 */
using System;

namespace CalbeTro.Platform.DotNet.COM
{
    /// <remarks>
    /// Indicates that we resolved the CLR type; but then could not convert it
    /// to the requsted type.
    /// </remarks>
    public sealed class TypeConversionException : ResolutionException
    {
        private readonly object _obj;
        private readonly Type _targetType;

        /// <summary>
        /// The resolved type comes from the object's runtime type, so obj must be non-null; Loader
        /// only builds this after a non-null instance.
        /// </summary>
        public TypeConversionException(string progid, object obj, Type targetType)
            : base(progid, obj.GetType())
        {
            _obj = obj;
            _targetType = targetType;
        }

        public object ResolvedObject
        {
            get
            {
                return _obj;
            }
        }

        public Type TargetType
        {
            get
            {
                return _targetType;
            }
        }

        public override string Message
        {
            get
            {
                // The object's own ToString fills the first placeholder, and the types print
                // through their ToString.
                return string.Format("Could not convert object {0} of type {1} (resolved from progid {2}) to type {3}",
                    new object[]
                    {
                        this.ResolvedObject, this.ResolvedType, this.ProgID, this.TargetType
                    });
            }
        }
    }
}

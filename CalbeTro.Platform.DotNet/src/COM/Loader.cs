/*
 * Resolves a COM ProgID to its registered type, creates an instance and casts it to the requested
 * reference type. Each stage that fails throws its own ResolutionException subclass, so callers
 * can tell a missing registration from a failed activation or a wrong type.
 */
using System;

namespace CalbeTro.Platform.DotNet.COM
{
    public static class Loader
    {
        public static T CreateObjectFromProgID<T>(string progid) where T : class
        {
            // Returns a non-null type or throws: ArgumentException for a null or empty ProgID,
            // TypeLookupException when none is registered.
            Type loadedType = LoadTypeFromProgID(progid);
            object obj = System.Activator.CreateInstance(loadedType);
            if (obj == null)
            {
                throw new CreationException(progid, loadedType);
            }
            // `as` gives null instead of throwing, so a bad cast becomes a TypeConversionException
            // holding the created object.
            T result = obj as T;
            if (result == null)
            {
                throw new TypeConversionException(progid, obj, typeof(T));
            }
            return result;
        }

        private static Type LoadTypeFromProgID(string progid)
        {
            if (string.IsNullOrEmpty(progid))
            {
                throw new System.ArgumentException("progid cannot be null or empty");
            }
            Type classType = Type.GetTypeFromProgID(progid);
            if (classType == null)
            {
                throw new TypeLookupException(progid);
            }
            return classType;
        }
    }
}

/*
 * Hash folds a value in as hash*23 plus its hash, skipping nulls. NestedClone clones the new
 * object if there is one; otherwise it keeps or drops the existing one.
 */
using System;

namespace SDK.DomainServices
{
	public static class Entity
	{
		public static void Hash(ref int hash, object obj)
		{
			if (obj != null)
				hash = hash * 23 + obj.GetHashCode();
		}

		public static T NestedClone<T>(T existingObject, T newObject,bool keepOriginal = true) where T : class, ICloneable
		{
			if (newObject != null)
				return (T)newObject.Clone();

			if(keepOriginal)
				return existingObject;

			return null;
		}
	}
}

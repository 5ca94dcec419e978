/*
 * Reflection helpers that look up properties by name and read values along dotted paths. They use
 * three static Hashtable caches, each locked on its own SyncRoot: PropertyInfo per type and name,
 * the PropertyInfo array per type, and the TypeDescriptor collection per type. GetValue walks a
 * path such as "StreetAddress.Line1" using the runtime type of each intermediate object.
 * GetPropertyDescriptor walks a path over declared property types. GetPropertyEx is not cached
 * and, for arrays and lists, searches the element type.
 */
using System;
using System.Reflection;
using System.Collections;
using System.ComponentModel;

namespace BelneLor.Common.Helper {
	public class PropertyHelper	{
		#region Data Members
		static Hashtable _oPropertyInfosCache = new Hashtable();
		static Hashtable _oPropertyInfoCache = new Hashtable();
		static Hashtable _oPropertyDescriptorCollectionCache = new Hashtable();
		#endregion
		#region Constructor
		private PropertyHelper()
		{
		}
		#endregion		
		#region GetPropertyEx
		/// <summary>
		/// Arrays search their element type; IList types search the type of their public "Item"
		/// default member. A non-generic ArrayList therefore searches object. An IList with no such
		/// member is searched as itself.
		/// </summary>
		public static PropertyInfo GetPropertyEx( Type type,  string name) {
			Type propertyType = type;
			if( true == type.IsArray) {
				propertyType = type.GetElementType();
			} else if( true == typeof(IList).IsAssignableFrom( type)) {
				MemberInfo[] memberInfos = type.GetDefaultMembers();
				if( memberInfos != null)	{
					foreach (MemberInfo memberInfo in memberInfos)	{
						if( memberInfo is PropertyInfo){
							PropertyInfo propertyInfo = (PropertyInfo)memberInfo;
							if( propertyInfo.Name == "Item") {
								propertyType = propertyInfo.PropertyType;
								break;
							}
						}
					}
				}
			}
			return propertyType.GetProperty( name, 
				BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy | BindingFlags.Instance );
		}
		#endregion
		#region GetProperty
		/// <summary>
		/// A public property declared on the type itself is preferred. This matters when a derived
		/// type hides a base property of the same name.
		/// </summary>
		public static PropertyInfo GetProperty( Type type, string name) {
			lock( _oPropertyInfoCache.SyncRoot)
			{
				PropertyInfo propertyInfo=null;
				PropertyInfoKey cacheKey = new PropertyInfoKey( type, name);
				if( !_oPropertyInfoCache.ContainsKey( cacheKey)) {
					propertyInfo = type.GetProperty( name, 
						 BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance );
					if( propertyInfo != null) {
						_oPropertyInfoCache.Add(cacheKey, propertyInfo);
						return propertyInfo;
					} else {
						// The fallback result may be null and is cached anyway, so later lookups
						// of a missing property return null from the cache.
						propertyInfo = type.GetProperty( name, 
							BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy | BindingFlags.Instance );
						_oPropertyInfoCache.Add(cacheKey, propertyInfo);
						return propertyInfo;
					}
				}
				propertyInfo= (PropertyInfo)_oPropertyInfoCache[ cacheKey];
				return propertyInfo;
			}
		}
		#endregion
		#region GetPropertyDescriptor
		public static PropertyDescriptor GetPropertyDescriptor(Type type, string name)
		{
			// For "StreetAddress.Line1", StreetAddress is found on type, then Line1 on
			// StreetAddress's PropertyType. A missing segment returns null; otherwise the last
			// descriptor is returned.
			string[] names = name.Split(new char[] {'.'});

			PropertyDescriptor propertyDescriptor = null;

			foreach (string fieldName in names)
			{
				propertyDescriptor = GetPropertyDescriptorCollection(type)[fieldName];
				if (propertyDescriptor==null)
				{
					break;
				}

				// The next segment is looked up on the declared property type, so properties that
				// exist only on a subclass of it are not found.
				type = propertyDescriptor.PropertyType;
			}

			return propertyDescriptor;
		}
		#endregion				
		#region GetValue
		// property may be deep - src StreetAddress.Line1
		public static object GetValue(object source, string name) {
			// Empty segments, as in "A..B", are skipped. An unknown segment and a null value both
			// return null, so the two cannot be told apart. A null source at the start throws when
			// GetType is called.
			string[] names = name.Split(new char[] {'.'} );
			
			foreach (string fieldName in names) {
				if( !StringHelper.IsEmpty( fieldName) ) {
					PropertyInfo propertyInfo = PropertyHelper.GetProperty( source.GetType(), fieldName);
					if( null == propertyInfo ) {
						source = null;
						break;
					}
					source = propertyInfo.GetValue( source, null );
					if( null == source ) 
						break;
				}
			}
			return source;
		}
		#endregion
		#region GetProperties
		public static PropertyInfo[] GetProperties( Type classType) {
			lock( _oPropertyInfosCache.SyncRoot ) {
				PropertyInfo[] propertyInfo=null;
				// The cached array itself is returned to every caller, so changing its elements
				// changes what later callers see.
				if( !_oPropertyInfosCache.ContainsKey( classType) )	{
					propertyInfo = classType.GetProperties( BindingFlags.Public | BindingFlags.NonPublic | 
						BindingFlags.FlattenHierarchy | BindingFlags.Instance);
					_oPropertyInfosCache.Add( classType, propertyInfo);
					return propertyInfo;
				}
				propertyInfo= (PropertyInfo[])_oPropertyInfosCache[ classType];
				return propertyInfo;
			}
		}
		#endregion
		#region GetPropertyDescriptorCollection
		public static PropertyDescriptorCollection GetPropertyDescriptorCollection(Type classType)
		{
			lock( _oPropertyDescriptorCollectionCache.SyncRoot )
			{
				PropertyDescriptorCollection propertyDescriptorCollection=null;
				if( !_oPropertyDescriptorCollectionCache.ContainsKey( classType) )
				{
					// The descriptor collection is fetched once per type and reused after that.
					propertyDescriptorCollection = TypeDescriptor.GetProperties( classType);
					_oPropertyDescriptorCollectionCache.Add( classType, propertyDescriptorCollection);
					return propertyDescriptorCollection;
				}
				propertyDescriptorCollection= (PropertyDescriptorCollection)_oPropertyDescriptorCollectionCache[ classType];
				return propertyDescriptorCollection;
			}
		}
		#endregion
		#region InnerClass : PropertyInfoKey
		/// <summary>
		/// Cache key for GetProperty: equal only when both the type and the name match, and the
		/// hash XORs the two.
		/// </summary>
		private class PropertyInfoKey {
	
			Type _oClassType;
			string _strPropertyName;
			
			public PropertyInfoKey ( Type classType , string propertyName)
				{
				_oClassType = classType;
				_strPropertyName = propertyName;
				}
		
			public override bool Equals( object obj )  
				{
				PropertyInfoKey other = obj as PropertyInfoKey;
				bool isEquals = false;

				if( null != other) {
					isEquals = other._strPropertyName.Equals (this._strPropertyName) &&
						other._oClassType.Equals ( this._oClassType) ;
				}
				return isEquals;
				}

			public override int GetHashCode()
				{
				return _strPropertyName.GetHashCode() ^ 
					_oClassType.GetHashCode();
				}
			}
		#endregion
	}
}

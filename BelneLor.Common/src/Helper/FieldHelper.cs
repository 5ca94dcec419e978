/*
 * Finds an instance field, public or non-public, by name through reflection, and walks up the
 * BaseType chain when the given type does not declare it. Results are cached in a static Hashtable
 * keyed by type and name. The key uses the type where the lookup started, kept in the
 * thread-static _sLeafType, so a field found on a base type is cached under the original type.
 */
using System;
using System.Reflection;
using System.Collections;

namespace BelneLor.Common.Helper {
	public class FieldHelper  {

		#region Constructor
		private FieldHelper() {
		}
		#endregion 

		#region FieldInfoKey 
		/// <summary>
		/// Cache key: two keys are equal only when both the type and the name match, and the hash
		/// XORs the two hashes. A null type or name throws in GetHashCode.
		/// </summary>
		public class FieldInfoKey {
			#region Data Members
			private Type _oClassType;
			private string _strPropertyName;
			#endregion

			#region Constructor
			public FieldInfoKey ( Type classType , string propertyName) {
				_oClassType = classType;
				_strPropertyName = propertyName;
			}
			#endregion

			#region Equals 
			public override bool Equals(object obj) {
				FieldInfoKey other = obj as FieldInfoKey;
				bool isEquals = false;
				
				if( null != other) {
					isEquals = other._strPropertyName.Equals (this._strPropertyName) &&
						other._oClassType.Equals ( this._oClassType) ;
				}
				return isEquals;
			}

			public override int GetHashCode() {
				return _strPropertyName.GetHashCode() ^ 
					_oClassType.GetHashCode();
			}
			#endregion	
		}
		#endregion 

		#region Data Members
		static private Hashtable _oFieldInfos = new Hashtable();
		static private Hashtable FieldInfos{ get { return _oFieldInfos; } }
		//for get property
		[ThreadStatic]static Type _sLeafType = null;
		#endregion	
 
		#region GetField
		static public FieldInfo GetField( Type type , string name) {
			FieldInfo fieldInfo = null;
			bool  removeLeaf = false;
			// Only the outermost call on a thread sets the leaf type and later clears it.
			// Recursive calls for base types see it already set and leave it alone.
			if( _sLeafType == null) {
				_sLeafType = type;
				removeLeaf = true;
			}
			lock( _oFieldInfos.SyncRoot) {	
				FieldInfoKey fieldInfoKey = new FieldInfoKey( _sLeafType, name);
				if( !_oFieldInfos.ContainsKey( fieldInfoKey) ) {
					if( null == fieldInfo) {
						fieldInfo = type.GetField( name , BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public );
						if( null == fieldInfo ) {
							Type baseType = type.BaseType;
							if ( null != baseType ) {
								// The recursive call takes the same lock again, which Monitor
								// allows on the same thread. The deepest call adds the cache entry
								// under the leaf key, so this call returns without adding one.
								fieldInfo = FieldHelper.GetField( baseType ,name);

								if( removeLeaf) {
									_sLeafType = null;
								}

								return fieldInfo;
							}
						}

						// This also runs with a null fieldInfo when a type with no BaseType is
						// reached, so a failed lookup is cached as null too.
						_oFieldInfos.Add( fieldInfoKey, fieldInfo);
					}
				} else {
					fieldInfo = (FieldInfo) _oFieldInfos[ fieldInfoKey];
				}
			}		
			if( removeLeaf) {
				_sLeafType = null;
			}
			return fieldInfo;
			}
		#endregion
	}
}

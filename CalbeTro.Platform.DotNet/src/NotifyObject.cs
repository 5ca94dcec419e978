/*
 * Base class that keeps a list of property-change sinks and notifies them, naming the changed
 * property by its COM DispId. Sinks register through Add and Remove. Derived classes call
 * OnPropertyChanged with a property name, which is looked up across every interface the runtime
 * type implements. The list is created on the first Add and dropped when the last sink is removed,
 * so a null list means nobody is listening.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Reflection;
using CalbeTroPlatformInterfaces;

namespace CalbeTro.Platform.DotNet
{
	// a notify details class, used by the property sinks
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("3C18C9D2-EE21-4266-BDC6-E372F3725D5D")]
	[System.Runtime.InteropServices.ProgId("DALRONO.16.Platform.DotNet.NotifyObject")]
	public class NotifyObject : ISBDSupportsPropertyNotify
	{
		#region private members
		private System.Collections.ArrayList _oNotifySinks;
		#endregion

		#region protected members
		protected void OnPropertyChanged( string name, Object value )
		{
			if (_oNotifySinks != null)
			{
				// Stays 0 when no implemented interface has a property of this name with a
				// DispIdAttribute; the first match in GetInterfaces order wins.
				int     iId = 0;
				foreach (Type iFace in this.GetType().GetInterfaces())
				{
					PropertyInfo info = iFace.GetProperty( name );
					if (info != null)
					{
						DispIdAttribute oAttr = (DispIdAttribute) Attribute.GetCustomAttribute(info, typeof( DispIdAttribute ));
						if (oAttr != null)
						{
							iId = oAttr.Value;
							break;
						}
					}
				}

				// One details object is shared by all sinks and carries only the identifier; the
				// value argument is not passed on.
				ISBDPropertyNotifyDetails oOutDetails = new NotifyDetails(iId);

				foreach (ISBDPropertyNotify oSink in _oNotifySinks)
					oSink.OnPropertyChanged( this, oOutDetails );
			}
		}
		#endregion

        #region ISBDSupportsPropertyNotify Members
        public void Remove( ISBDPropertyNotify Notify )
        {
            if ( _oNotifySinks != null )
            {
                _oNotifySinks.Remove( Notify );
                // Resetting to null when empty lets OnPropertyChanged skip the reflection lookup
                // when no one listens.
                if ( _oNotifySinks.Count == 0 )
                    _oNotifySinks = null;
            }
        }

        public void Add(ISBDPropertyNotify Notify)
        {
            if ( _oNotifySinks == null )
                _oNotifySinks = new ArrayList();
            // Duplicates are kept, so a sink added twice is called twice and needs two Remove
            // calls, since ArrayList.Remove drops one occurrence.
            _oNotifySinks.Add( Notify );
        }
        #endregion

        #region NotifyDetails class
        class NotifyDetails : ISBDPropertyNotifyDetails
		{
			#region private variables
			int _iIdentifier;
			#endregion 

			#region public constructor
			public NotifyDetails( int id )
			{
				_iIdentifier = id;
			}
			#endregion

			#region ISBDPropertyNotifyDetails implementation
			public object get_Item( string Name ) 
			{
				return null; 
			}

			public int Identifier 
			{
				get 
                {
					return _iIdentifier; 
				}
			}

			public void Parent( out object Source, out ISBDPropertyNotifyDetails Details )
			{
				// there is no parent
				Source = null;
				Details = null;
			}
			#endregion
		}
		#endregion

	}
}

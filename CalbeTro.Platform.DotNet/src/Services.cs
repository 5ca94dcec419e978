using System;
using CalbeTroPlatformInterfaces;
using System.Collections;
using System.Runtime.InteropServices;
using CalbeTroPlatformUIInterfaces;

namespace CalbeTro.Platform.DotNet 
{
	/// <remarks>
	/// A .Net implementation of ISBDServices.
	/// </remarks>
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.ProgId("DALRONO.16.Platform.DotNet.Services")]
	[System.Runtime.InteropServices.Guid("C927EA58-2317-4CC2-896F-AAC40B9ABE76")]
	public class Services : ISBDServices
	{
		/// <summary>
		/// Services are keyed by their Identifier.
		/// </summary>
		private Hashtable             _oMap;

		/// <remarks>
		/// Initializes a new instance of the <see cref="Services"/> class.
		/// </remarks>
		public Services() 
		{
			_oMap = new Hashtable( 32 );
		}

		/// <remarks>
		/// Finds a service by GUID identifier.
		/// </remarks>
		public ISBDService get_Item(ref object Value) 
		{ 
			// Returns null for an unknown key.
			return (ISBDService)_oMap[Value]; 
		}

		/// <remarks>
		/// Adds a service to the collection.
		/// </remarks>
		/// <param name="Service">Service to add to collection.</param>
		public void Add( ISBDService Service ) 
		{
			// Throws on a duplicate identifier before the site is assigned, so a rejected service
			// keeps its old site.
			_oMap.Add( Service.Identifier, Service );
			// Each service gets its own site that refers back to this collection.
			ServiceSite site = new ServiceSite(Service, this); 
			Service.Site = site;
		}

		/// <remarks>
		/// Removes a service from the collection.
		/// </remarks>
		/// <param name="Service">Service to be removed from collection.</param>
		public void Remove(ISBDService Service) 
		{
			// The site is cleared even if the identifier was not in the map.
			_oMap.Remove(Service.Identifier);
			Service.Site = null;
		}

		/// <remarks>
		/// Removes all services from the collection.
		/// </remarks>
		public void Clear() 
		{
			// Sites are detached before the map is cleared, while the values can still be
			// enumerated.
			foreach (ISBDService service in _oMap.Values)
			{
				service.Site = null; 
			}
			_oMap.Clear();
		}

		/// <remarks>
		/// Returns number of services in collection.
		/// </remarks>
		public int Count
		{
			get {
				return _oMap.Count; 
				}
		}
	}
}

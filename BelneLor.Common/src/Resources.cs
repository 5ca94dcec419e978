/*
 * Maps string ids to localized text from the assembly's embedded resources and holds the key names
 * the library uses for error strings and app settings. The static constructor builds one
 * ResourceManager in the assembly of the private nested type. Its base name is that type's
 * namespace plus the resource name. DummyType also lets other code find where this assembly was
 * loaded from.
 */
using System;
using System.Configuration;
using System.Reflection;
using System.Resources;

namespace BelneLor.Common 
{
	internal class Resources 
	{
		//Error codes
		internal const string ERRNAMEINUSE = "ErrNameInUse";
		internal const string ERRNAME = "ErrName";
		internal const string ERRCHANGENAME = "ErrChangeName";
		internal const string ERRUNSUPPORTEDDBTYPE = "ErrUnsupportedDbType";
		internal const string ERRINVALIDARG = "ErrInvalidArg";
		internal const string ERRCANNOTCAST = "ErrCannotCast";
		internal const string ERROUTOFRANGE = "ErrOutOfRange";

		private const string RESOURCES = "Common";

		private static ResourceManager _oResources;

		private static Type _oDummyType;

		//Configuration
		internal const string CONFIGROOT = "sage.common.";
		internal const string PAGINGCONFIG = "sage.common.paging.";
		internal const string PAGESIZE = "sage.common.paging.PageSize";
		internal const string MAXPAGES = "sage.common.paging.MaxPages";
		internal const string PAGETIMEOUT = "sage.common.paging.PageTimeout";
		internal const string PAGETHRESHOLD = "sage.common.paging.PageThreshold";
		internal const string ENABLETHREADING = "sage.common.paging.EnableThreading";
		internal const string ENABLEPAGING = "sage.common.paging.EnablePaging";
		internal const string PAGEREADAHEAD = "sage.common.paging.ReadAhead";

		static Resources() 
		{
			_oDummyType = new Dummy().GetType();
			_oResources = new ResourceManager(_oDummyType.Namespace + "." + RESOURCES, _oDummyType.Assembly);
		}

		public static ResourceManager GetResourceManager()
		{
       return _oResources;
		}

		internal static Type DummyType 
		{
			get 
			{
				return _oDummyType;
			}
		}

		public static string GetString(string id)
		{
			return GetResourceManager().GetString(id);
		}

		/// <summary>
		/// The looked-up text must contain placeholders matching args; if the id is not found,
		/// GetString returns null and string.Format throws.
		/// </summary>
		public static string GetString(string id, params object[] args)
		{
			return string.Format(GetString(id), args);
		}

		private class Dummy
		{
			public Dummy() {}
		}
	}
}

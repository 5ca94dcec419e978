using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Sage.Query.Engine.Model.DataProvider;

namespace Sage.Query.Engine
{
	/// <summary>
	/// The data sources a process knows by name: each is a data provider type (found by its
	/// assembly-qualified name, else in the assembly at its code base) with its configuration.
	/// The provider is made on first use and kept.
	/// </summary>
	public class DataSourceRegistry
	{
		private static readonly DataSourceRegistry _current = new DataSourceRegistry();

		private readonly Dictionary<string, DataSource> _sources = new Dictionary<string, DataSource>(StringComparer.OrdinalIgnoreCase);

		public static DataSourceRegistry Current
		{
			get { return _current; }
		}

		public string[] RegisteredNames
		{
			get
			{
				lock (_sources)
					return _sources.Keys.ToArray();
			}
		}

		/// <summary>
		/// Registers a data source; a name may be registered once.
		/// </summary>
		public void Add(string name, string typeName, string codeBase, object configuration)
		{
			if (string.IsNullOrEmpty(name))
				throw new ArgumentNullException("name");
			if (string.IsNullOrEmpty(typeName))
				throw new ArgumentNullException("typeName");
			lock (_sources)
			{
				if (_sources.ContainsKey(name))
					throw new ArgumentException(string.Format("A data source named '{0}' already exists.", name), "name");
				_sources.Add(name, new DataSource { TypeName = typeName, CodeBase = codeBase, Configuration = configuration });
			}
		}

		public void Remove(string name)
		{
			DataSource source;
			lock (_sources)
			{
				if (!_sources.TryGetValue(name, out source))
					return;
				_sources.Remove(name);
			}
			if (source.Provider is IDisposable)
				((IDisposable)source.Provider).Dispose();
		}

		/// <summary>
		/// The provider of the named data source, or null where no such source is registered.
		/// </summary>
		public IDataProvider this[string name]
		{
			get
			{
				DataSource source;
				lock (_sources)
				{
					if (name == null || !_sources.TryGetValue(name, out source))
						return null;
					if (source.Provider == null)
					{
						IDataProvider provider = (IDataProvider)Activator.CreateInstance(FindType(source));
						provider.Name = name;
						provider.Configuration = source.Configuration;
						source.Provider = provider;
					}
					return source.Provider;
				}
			}
		}

		private static Type FindType(DataSource source)
		{
			Type type = Type.GetType(source.TypeName, false);
			if (type == null && !string.IsNullOrEmpty(source.CodeBase))
			{
				Assembly assembly = Assembly.LoadFrom(source.CodeBase);
				int comma = source.TypeName.IndexOf(',');
				type = assembly.GetType(comma < 0 ? source.TypeName : source.TypeName.Substring(0, comma).Trim(), false);
			}
			if (type == null)
				throw new TypeLoadException(string.Format("The data provider type '{0}' was not found.", source.TypeName));
			return type;
		}

		private class DataSource
		{
			public string TypeName;
			public string CodeBase;
			public object Configuration;
			public IDataProvider Provider;
		}
	}
}

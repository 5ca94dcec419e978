/*
 * Concrete lists behind the model's collection interfaces. Collection<T> supplies Count, the
 * indexer, Add and Clear; the explicit Remove methods map its bool-returning Remove onto the
 * interfaces' void Remove, so removing an absent item does nothing.
 */
using System.Collections.ObjectModel;
using Sage.Query.Engine.Model;
using Sage.Query.Engine.Model.DataProvider;

namespace Sage.Query.Engine
{
	public class Properties : Collection<IProperty>, IProperties
	{
		void IProperties.Remove(IProperty property)
		{
			Remove(property);
		}
	}

	public class Groups : Collection<IGroup>, IGroups
	{
	}

	public class Sorts : Collection<ISort>, ISorts
	{
	}

	public class Joins : Collection<IJoin>, IJoins
	{
		void IJoins.Remove(IJoin join)
		{
			Remove(join);
		}
	}

	public class JoinKeys : Collection<IJoinKey>, IJoinKeys
	{
		void IJoinKeys.Remove(IJoinKey key)
		{
			Remove(key);
		}
	}

	public class DataProviders : Collection<IDataProvider>, IDataProviders
	{
		void IDataProviders.Remove(IDataProvider provider)
		{
			Remove(provider);
		}
	}
}

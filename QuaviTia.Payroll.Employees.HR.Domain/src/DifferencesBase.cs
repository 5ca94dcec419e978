/*
 * Base for every difference section: it keeps the compared entity's Id and finds changes by
 * reflecting over the runtime type's public properties. A property holding an IProperty whose
 * IsModified is true counts as a change, and a property holding another DifferencesBase is
 * searched as a nested section. Null properties are skipped, as are those of other types such as
 * State and EntityId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
	public abstract class DifferencesBase
	{
		public Guid EntityId { get; }

		protected DifferencesBase(Guid entityId)
		{
			EntityId = entityId;
		}
		
		public virtual bool HasChanges(bool includeSubObjects = true)
		{
			foreach (var member in GetType().GetProperties())
			{
				var value = member.GetValue(this);

				if (value is IProperty dataItem && dataItem.IsModified)
				{
					return true;
				}

				if (includeSubObjects)
				{
					if (value is DifferencesBase differencesBase)
					{
						if (differencesBase.HasChanges(true))
						{
							return true;
						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Children are flattened one level only. A nested section adds its own modified properties
		/// through GetChanges(false), so its sub-sections are left out even though HasChanges(true)
		/// checked them.
		/// </summary>
		public virtual IList<IProperty> GetChanges(bool includeSubObjects = false)
		{
			var changes = new List<IProperty>();
			
			foreach (var member in GetType().GetProperties())
			{
				var value = member.GetValue(this);

				if (value is IProperty dataItem && dataItem.IsModified)
				{
					changes.Add(dataItem);
				}
				
				if (includeSubObjects == true)
				{
					if (member.GetValue(this) is DifferencesBase differencesBase)
					{
						if (differencesBase.HasChanges(true))
						{
							var subChanges = differencesBase.GetChanges(false);

							if (subChanges != null && subChanges.Any())
							{
								changes.AddRange(subChanges);
							}
						}
					}
				}
			}

			return changes;
		}
	}
}

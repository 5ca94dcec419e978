/*
 * Tracks which fields changed so validators check only those, or every field while
 * validate-everything is on. Names are lower-cased when stored and when looked up, so matching
 * ignores case.
 */
using System.Collections.Generic;
using System.Linq;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class EntityValidationContext : IEntityValidationContext
	{
		private readonly List<string> _deltas = new List<string>();

		private bool _validateEverything = false;

		public bool ShouldValidate(string name)
		{
			if (_validateEverything)
				return true;

			return _deltas.Contains(name.ToLowerInvariant());
		}

		public bool ShouldValidate(params string[] names)
		{
			if (_validateEverything)
				return true;

			return names.Any(name => _deltas.Contains(name.ToLowerInvariant()));
		}

		public void SetValidationFields(IEnumerable<string> deltas)
		{
			_validateEverything = false;
			_deltas.Clear();
			if (deltas != null)
				_deltas.AddRange(deltas.Select(d => d.ToLowerInvariant()));
		}

		/// <summary>
		/// Also clears the list, so Fields returns nothing and Differences returns 0 while every
		/// name still validates.
		/// </summary>
		public void SetAllValidationFields()
		{
			_validateEverything = true;
			_deltas.Clear();
		}

		public void SetNoValidationFields()
		{
			_validateEverything = false;
			_deltas.Clear();
		}

		public IEnumerable<string> Fields()
		{
			return _deltas;
		}

		public int Differences()
		{
			return _deltas.Count();
		}
		
		/// <summary>
		/// Builds a child context for a nested entity by keeping fields prefixed "name." and
		/// stripping the prefix; e.g. Nested("Address") turns "address.line1" into "line1".
		/// Validate-everything carries over to the child.
		/// </summary>
		public IEntityValidationContext Nested(string entityName)
		{
			string matchname = entityName.ToLowerInvariant() + ".";

			var context = new EntityValidationContext();
			var fields = Fields().Where(f => f.StartsWith(matchname)).Select(f => f.ToLowerInvariant().Replace(matchname, ""));

			context.SetValidationFields(fields);
			if (_validateEverything)
				context.SetAllValidationFields();

			return context;
		}
	}
}

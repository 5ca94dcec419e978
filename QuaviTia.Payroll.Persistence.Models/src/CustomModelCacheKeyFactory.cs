/*
 * Keys EF Core's cached model on the context type together with ModelContext.PayrollUser, so each
 * distinct PayrollUser value gets its own built model.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace QuaviTia.Payroll.Persistence.Models
{
	public class CustomModelCacheKeyFactory : IModelCacheKeyFactory
	{
		public object Create(DbContext context)
		{
			var modelContext = context as ModelContext;
			// The as cast gives null for any other context type, so the key becomes (type, null)
			// instead of throwing.
			return (context.GetType(), modelContext?.PayrollUser);
		}
	}
}

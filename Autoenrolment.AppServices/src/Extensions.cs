/*
 * Supplies an AddRange extension for any ICollection<T> that adds the items one at a time through
 * Add. A null sequence adds nothing. On a List<T> the list's own AddRange method is chosen
 * instead, because instance methods take precedence over extensions.
 */
using System.Collections.Generic;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using SDK.AppServices;
using SDK.DataProvision.Interfaces;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.AppServices
{
    /// <summary>
    /// Class vehicle for collecting static extension methods
    /// </summary>
    internal static class Extensions
    {
        #region ExtensionMethods

        internal static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            if (items is null)
            {
                return;
            }

            foreach (T item in items)
            {
                collection.Add(item);
            }
        }
        #endregion
    }
}

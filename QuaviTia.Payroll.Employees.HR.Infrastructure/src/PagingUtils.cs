/*
 * Fetches a paged list by calling a page-request delegate for pages 1, 2, 3 onward, taking the
 * page count from each response's pagination header. The single-type overload forwards to the
 * general one, which reads Headers and Result by reflection and appends each page's items in
 * order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure
{
    public static class PagingUtils
    {
        /// <summary>
        /// Reads every page of a service list operation: the items of each page's result.
        /// </summary>
        public static Task<IEnumerable<T>> GetPaginatedAsync<T>(
            Func<int, Task<CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ClientResponse<ICollection<T>>>> requestPageFunc)
        {
            return GetPaginatedAsync<T, CalbeTro.Payroll.Business.Reporting.Core.Services.Erm.ClientResponse<ICollection<T>>>(requestPageFunc);
        }

        public static async Task<IEnumerable<T>> GetPaginatedAsync<T, TResponse>(
            Func<int, Task<TResponse>> requestPageFunc)
        {
            int pageNumber = 0;
            // Starting at 1 forces the first request; if the header is absent, the loop stops
            // after page 1.
            int pageCount = 1;
            var resultItems = new List<T>();

            while (pageNumber < pageCount)
            {
                var response = await requestPageFunc(++pageNumber);
                var headers = typeof(TResponse).GetProperty("Headers")?.GetValue(response) as
                    IDictionary<string, IEnumerable<string>>;
                if (headers != null && headers.TryGetValue("x-pagination-totalpages", out var totalItemsValues))
                {
                    // The header's last value wins, and an unparsable value gives 0, which ends
                    // the loop. For example, a value of 3 fetches pages 1 to 3.
                    int.TryParse(totalItemsValues?.LastOrDefault(), out int totalPages);
                    pageCount = totalPages;
                }

                // A response whose Result is missing or is not an ICollection of T adds nothing.
                if (typeof(TResponse).GetProperty("Result")?.GetValue(response) is ICollection<T> result)
                {
                    resultItems.AddRange(result);
                }
            }

            return resultItems;
        }
    }
}

using Polly.Timeout;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices
{
    public class BaseClient
    {
        /// <summary>
        /// The maximum number of reties to attempt before bailing out completely
        /// </summary>
        protected int _maxRetries;

        /// <summary>
        /// An internal implementation of retrying.
        /// </summary>
        /// <exception cref="DistributionApiException"></exception>
        internal async Task<T> ExecuteWithRetryAsync<T>(Func<Task<T>> callToExecute) where T : IClientResponse
        {
            var retryCount = 0;
            while (true)
            {
                try
                {
                    return await callToExecute();
                }
                catch (DistributionApiException apiex) when (ShouldRetry(retryCount, apiex.Result.StatusCode, apiex.Result.Headers, out var retryAfterSeconds))
                {
                    // Counted before the wait, so with _maxRetries of 3 the call runs at most four
                    // times.
                    retryCount++;
                    // Retry-After is in seconds, Task.Delay in milliseconds: 5 becomes 5000.
                    await Task.Delay(retryAfterSeconds * 1000);
                }
            }
        }

        private bool ShouldRetry( int retryCount, int statusCode, IReadOnlyDictionary<string, IEnumerable<string>> headers, out int retryAfterSeconds)
        {
            retryAfterSeconds = 0;

            // bail out in no retrys or not the right status code
            if (retryCount >= _maxRetries || statusCode != 202) {
                return false;
            }

            // 202 -> task running. Server told us to wait and try again
            var retryHeaderKey = headers.Keys.FirstOrDefault(key => string.Equals(key, "retry-after", StringComparison.OrdinalIgnoreCase));
            return retryHeaderKey != null 
                && headers.TryGetValue(retryHeaderKey, out var values) 
                && int.TryParse(values.FirstOrDefault(), out retryAfterSeconds) 
                && retryAfterSeconds > 0;
        }
    }
}

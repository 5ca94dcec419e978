/*
 * Ignores lastUpdated and reports the current time as the new update time.
 */
using System;
using Payments.AppServices.Interfaces;
using SDK.API.Interfaces;

namespace SPS.UI.DesignTime
{
    public class DesignTimeRefreshOperations : IRefreshOperations
    {
        public IResult<DateTime?> RefreshFromSips(DateTime? lastUpdated = null)
        {
            return new DesignTimeResult<DateTime?> {Data = DateTime.Now};
        }
    }
}

/*
 * Declares a refresh from SIPS that takes and returns an optional timestamp.
 */
#region

using SDK.API.Interfaces;
using System;

#endregion

namespace Payments.AppServices.Interfaces
{
    public interface IRefreshOperations
    {
        IResult<DateTime?> RefreshFromSips(DateTime? lastUpdated = null);
    }
}

/*
 * Company-level operations; the only one is reading the process date, wrapped in an IResult.
 */
using SDK.API.Interfaces;
using System;
using System.ComponentModel;

namespace GARRADEX.AppServices.Interfaces
{
    // App Service descriptor
    [Description("Company Operations")]
    public interface ICompanyOperations
    {
        IResult<DateTime> GetProcessDate();
    }
}

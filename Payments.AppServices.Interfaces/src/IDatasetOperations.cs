#region

using System.Collections.Generic;
using System.ComponentModel;
using SDK.API.Interfaces;

#endregion

namespace Payments.AppServices.Interfaces
{
    /// <summary>
    ///     Interface definining a set of common Dataset Operations
    /// </summary>
    [Description("Dataset Operations")]
    public interface IDatasetOperations
    {
        /// <summary>
        ///     Retrieves a collection of all of the datasets associated to a business bank that a web user has access to.
        ///     Currently, this method will only attempt to return datasets from Sage Pay.
        /// </summary>
        /// <returns>ICollection&lt;DatasetDTO&gt;</returns>
        IResult<ICollection<DatasetDTO>> ReadDatasets();
    }
}

using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Represents the response to a request to add the 
    /// specified person to the get import cach request
    /// </summary>
    public class AddImportCachePersonResponse : BaseResponse
    {
    }
    /// <summary>
    /// Represents the response to a request to delete the 
    /// specified person to the get import cach request
    /// </summary>
    public class DeleteImportCachePersonAsyncResponse : BaseResponse
    {
    }
    /// <summary>
    /// Represents the response to a request to get all the 
    /// person from the get import cach request
    /// </summary>
    public class GetAllImportCachePersonResponse : BaseResponse
    {
        /// <summary>
        /// Data starts as an empty list so callers can enumerate it without a null check when
        /// nothing is found or the request fails.
        /// </summary>
        public GetAllImportCachePersonResponse()
        {
            Data = new List<Person>();
        }
        public IList<Person> Data { get; set; }
    }
    /// <summary>
    /// Represents the response to a request to get 
    /// import cache leavers count.
    /// </summary>
    public class GetImportCacheLeaversCountResponse : BaseResponse
    {
        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        /// <value>The number of leavers from import cache.</value>
        public int Data { get; set; }
    }
    /// <summary>
    /// Represents the response to a request to get
    /// import cache leavers.
    /// </summary>
    public class GetImportCacheLeaversResponse : BaseResponse
    {
        /// <summary>
        /// Initializes a new instance of <see cref="GetImportCacheLeaversResponse"/>.
        /// </summary>
        public GetImportCacheLeaversResponse()
        {
            // Starts empty so a failed or empty leaver lookup still gives an enumerable list.
            Data = new List<Person>();
        }
        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        /// <value>The list of leavers from import cache.</value>
        public IList<Person> Data { get; set; }
    }
    /// <summary>
    /// Represents the response to a request to get
    /// import cache starters count.
    /// </summary>
    public class GetImportCacheStartersCountResponse : BaseResponse
    {
        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        /// <value>The number of starters from import cache.</value>
        public int Data { get; set; }
    }
    /// <summary>
    /// Represents the response to a request to get
    /// import cache starters.
    /// </summary>
    public class GetImportCacheStartersResponse : BaseResponse
    {
        /// <summary>
        /// Initializes a new instance of <see cref="GetImportCacheStartersResponse"/>.
        /// </summary>
        public GetImportCacheStartersResponse()
        {
            // Starts empty; the starters handler only replaces it on success, so a failure returns
            // this empty list.
            Data = new List<Person>();
        }
        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        /// <value>The list of starters from import cache.</value>
        public IList<Person> Data { get; set; }
    }
}

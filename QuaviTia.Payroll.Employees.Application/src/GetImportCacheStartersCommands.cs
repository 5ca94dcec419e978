using MediatR;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Represents a request to add the 
    /// specified person to the get import cach request
    /// </summary>
    public class AddImportCachePersonRequest : IRequest<AddImportCachePersonResponse>
    {
        /// <summary>
        /// Gets or sets the list person to add.
        /// </summary>
        /// <value>The person.</value>
        public IList<Person> PeopleToAdd { get; set; }
    }
    /// <summary>
    /// Represents a request to delete the 
    /// specified person to the get import cach request
    /// </summary>
    public class DeleteImportCachePersonAsyncRequest : IRequest<DeleteImportCachePersonAsyncResponse>
    {
        /// <summary>
        /// Gets or sets the list person to delete.
        /// </summary>
        /// <value>The person.</value>
        public IList<Person> PeopleToDelete { get; set; }
    }
    /// <summary>
    /// Represents a request to get all the 
    /// person from the get import cach request
    /// </summary>
    public class GetAllImportCachePersonRequest : IRequest<GetAllImportCachePersonResponse>
    {
    }
    /// <summary>
    /// Represents a request to get import cache leavers Count.
    /// </summary>
    public class GetImportCacheLeaversCountRequest : IRequest<GetImportCacheLeaversCountResponse>
    {
    }
    /// <summary>
    /// Represents a request to get import cache leavers.
    /// </summary>
    public class GetImportCacheLeaversRequest : IRequest<GetImportCacheLeaversResponse>
    {
    }
    /// <summary>
    /// Represents a request to get import cache starters count.
    /// </summary>
    public class GetImportCacheStartersCountRequest : IRequest<GetImportCacheStartersCountResponse>
    {
    }
    /// <summary>
    /// Represents a request to get import cache starters.
    /// </summary>
    public class GetImportCacheStartersRequest : IRequest<GetImportCacheStartersResponse>
    {
    }
}

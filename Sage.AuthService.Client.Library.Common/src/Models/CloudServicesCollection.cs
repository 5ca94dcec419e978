/*
 * A typed list of models that adds nothing to List<T> beyond the IModel constraint.
 */
using System.Collections.Generic;

namespace Sage.AuthService.Client.Library.Common.Models
{
    public class CloudServicesCollection<T> : List<T> where T : IModel
    {
        
    }
}

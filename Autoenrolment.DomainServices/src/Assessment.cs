/*
 * An assessment entity holding a list of integers, which the constructor creates empty.
 */
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices
{
    public class Assessment : IEntity
    {
        public Assessment()
        {
            this.Modified = new List<int>();
        }

        public List<int> Modified { get; set; }
    }
}

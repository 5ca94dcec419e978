/*
 * Lets an implementer return the profile Type objects it supplies.
 */
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Common
{
    public interface IUsesProfiles
    {
        IEnumerable<Type> GetProfileTypes();
    }
}

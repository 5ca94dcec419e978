/*
 * Creates a Bootstrapper for a host window handle, a view type and optional parameters, and leaves
 * calling Run to the caller.
 */
using QuaviTia.Payroll.UI.Common.Interfaces;
using System;

namespace QuaviTia.Payroll.UI.Module
{
    internal class BootstrapperFactory: IBootstrapperFactory
    {
        public Bootstrapper CreateBootstrapper(IntPtr parent, Type view, Parameters parameters = null)
        {
            return new Bootstrapper
            {  
                Parent = parent,
                View = view, 
                Parameters = parameters
            };
        }
    }
}

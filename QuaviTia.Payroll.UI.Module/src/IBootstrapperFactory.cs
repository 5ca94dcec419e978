/*
 * Declares a factory that builds a bootstrapper hosting a given view type under a native parent
 * handle.
 */
using Prism.DryIoc;
using Sage.DesignSystem.Theme;
using System;
using Telerik.Windows.Controls;

namespace QuaviTia.Payroll.UI.Module
{
	internal interface IBootstrapperFactory
	{
		Bootstrapper CreateBootstrapper(IntPtr parent, Type view, Parameters parameters = null);
	}
}

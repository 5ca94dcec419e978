/*
 * Declares two CloudId operations on the same CloudIdContext: a login that returns the service's
 * response, and clearing the token.
 */
using Common.Services.Interfaces.CloudId;

namespace QuaviTia.Payroll.UI.Module
{
	internal interface ICloudIdServiceWrapper
	{
		global::Common.Services.Interfaces.CloudId.ICloudIdResponse CloudIdLogin(global::Common.Services.Interfaces.CloudId.CloudIdContext context);
		void ClearCloudIdToken(global::Common.Services.Interfaces.CloudId.CloudIdContext context);
	}
}

/*
 * Declares the public calls that show payroll views and dialogs over a caller's native parent
 * window handle.
 */
using QuaviTia.Payroll.Management.API.Interfaces;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Landing;
using QuaviTia.Payroll.UI.WageVerification.Parameters;
using System;

namespace QuaviTia.Payroll.UI.Module
{
	public interface IPayrollApiModule
	{
		/// <summary>
		/// The implementation launches nothing unless a CloudId token is obtained; a blank
		/// PayrollUserId falls back to username_companyId.
		/// </summary>
		void Landing(ILandingUIParameters uiParameters, IntPtr parent);

		/// <summary>
		/// Shows consent only when settings don't bypass wage verification, the file isn't
		/// demodata.mdb, and consent is still required.
		/// </summary>
		void WageVerificationConsent(IUIParameters uiParameters, int customerType, IntPtr parent);

		void WageVerificationManageExistingConsent(IUIParameters uiParameters, int customerType, IntPtr parent);

		void RegisterForWageVerification(IWageVerificationUIParameters uiParameters, IntPtr parent);

		void SubscriptionNotice(IntPtr parent);

		void DataConsentSummary(IManagementApiParameters uiParameters, IntPtr parent);

		void ManageDataConsentSettings(IManagementApiParameters uiParameters, IntPtr parent);

		bool ShowDialog(Common.Interfaces.IDialogParams parameters, IntPtr parent);

		void ShowJRSViewer(JRS.IJRSUIParameters uiParameters, IntPtr parent);
	}
}

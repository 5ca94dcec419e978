/*
 * Lists the help pages the launchpad can open, grouped by centre and version suffix.
 */
namespace lanbeLix
{
    public enum WebPage
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 matches no member. The rest count up in
        /// order, making RTICentreV19_Welcome 2 and AutoEnrolmentOptOut 29. Inserting or reordering
        /// members changes the numbers of those after them.
        /// </summary>
        AdviceCentre = 1,
        RTICentreV19_Welcome,
        ShowMeHowV19_Welcome,
        WorkbooksFPS,
        WorkbooksEAS,
        WorkbooksNVR,
        WorkbooksEPS,
        WorkbooksEYD,
        PensionCentreV20_Welcome,
        ShowMeHowV20_Welcome,
        PensionCentreV20_Assess,
        PensionCentreV20_CheckProcesses,
        PensionCentreV20_Postponement,
        PensionCentreV20_CommunicateToEmployees,
        AdviceCentreV20,
        WorkbooksEYU,
        WorkbooksFPSA,
        PensionCentreV21_Welcome,
        PensionCentreV21_TP_Contributions,
        PensionCentreV21_TP_Tiers,
        PensionCentreV21_TP_CreatingYourGARRADEXScheme,
        ShowMeHowV21_Welcome,
        ShowMeHow_AP_CommonQuestions,
        AdviceCentreV21,
        ShowMeHow_AP_AdditionalSupport,
        PaymentsCentreV21_Welcome,
        PensionCentreV21_CommunicateToEmployees,
        ReadyToOptIn,
        AutoEnrolmentOptOut
    }
}

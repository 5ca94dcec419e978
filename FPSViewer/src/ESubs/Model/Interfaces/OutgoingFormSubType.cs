/*
 * Enumerates outgoing form subtypes by explicit numeric code; None is zero, which is also the
 * default value of an uninitialised field.
 */
namespace ESubs.Model.Interfaces
{
    public enum OutgoingFormSubType
    {
        None = 0,
        /// <summary>
        /// The codes are set explicitly, so reordering the members leaves them unchanged; 22 is not
        /// assigned.
        /// </summary>
        EPS_EndOfYear = 21,
        FPS_Adjustment = 23,
        EPS_EmpAllowance = 24,
        EPS_Adjustment = 25,
        EPS_NoPayCurrentPrev = 26,
        EPS_NoPayFuture = 27,
        EPS_AdjustmentAndNoPaymentDue = 28,
        EPS_ApprenticeshipLevy = 29,
        EPS_AdjustmentAndApprenticeshipLevy = 30,
        EPS_AdjustmentAndNoPaymentDueAndApprenticeshipLevy = 31
    }
}

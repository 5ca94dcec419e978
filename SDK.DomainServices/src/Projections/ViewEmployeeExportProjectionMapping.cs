/*
 * Builds a lambda expression that turns an export view entity into a projection by copying each
 * listed column to the property of the same name, and rejects the reverse direction. The same
 * IState instance is passed to the constructor of every projection that one expression produces.
 * No value is computed or converted on the way.
 */
namespace SDK.DomainServices.Projections
{
    using System;
    using System.Linq.Expressions;
    using SDK.DomainServices.Interfaces;

    /// <summary>
    /// Declares no fields of its own, and only the entity-to-projection direction of
    /// BaseProjectionMapping does any work.
    /// </summary>
    public class ViewEmployeeExportProjectionMapping : BaseProjectionMapping<ViewEmployeeExportEntity, ViewEmployeeExportProjection>
    {	 
        /// <summary>
        /// Returns an expression tree rather than a delegate, so the body stays as data until the
        /// consumer compiles or translates it, which is why it should keep to plain property reads.
        /// The state argument is captured by the lambda, so it is fixed when ToProjection is
        /// called, not when the expression later runs.
        /// </summary>
        public override Expression<Func<ViewEmployeeExportEntity, ViewEmployeeExportProjection>> ToProjection(IState state)
        {
            // The constructor runs with state before the initializer assigns these properties, so
            // the entity values here overwrite anything the constructor set for the same
            // properties. A projection property missing from this list keeps its constructor
            // value, so a new column needs a line here as well as on both types. For example, an
            // entity with SMPWeeksWorked 26 gives a projection with SMPWeeksWorked 26.
            return domainEntity => new ViewEmployeeExportProjection(state)
            {
				UID = domainEntity.UID,
				SchemeReference1 = domainEntity.SchemeReference1,
				SchemeReference2 = domainEntity.SchemeReference2,
				SchemeReference3 = domainEntity.SchemeReference3,
				SchemeReference4 = domainEntity.SchemeReference4,
				SchemeReference5 = domainEntity.SchemeReference5,
				SMPManualPaymentFlag = domainEntity.SMPManualPaymentFlag,
				SMPEWCDate = domainEntity.SMPEWCDate,
				SMPBabyDueDate = domainEntity.SMPBabyDueDate,
				SMPEndedWorkDate = domainEntity.SMPEndedWorkDate,
				SMPReturnedWorkDate = domainEntity.SMPReturnedWorkDate,
				SMPWeeksWorked = domainEntity.SMPWeeksWorked,
				SMPWeeksTradeDispute = domainEntity.SMPWeeksTradeDispute,
				SMPAverageWeeklyPay = domainEntity.SMPAverageWeeklyPay,
				SMPEvidenceReceivedFlag = domainEntity.SMPEvidenceReceivedFlag,
				SMPStartedBySicknessFlag = domainEntity.SMPStartedBySicknessFlag,
				SAPManualPaymentFlag = domainEntity.SAPManualPaymentFlag,
				SAPMatchingDate = domainEntity.SAPMatchingDate,
				SAPExpectedDate = domainEntity.SAPExpectedDate,
				SAPActualDate = domainEntity.SAPActualDate,
				SAPEndedWorkDate = domainEntity.SAPEndedWorkDate,
				SAPReturnedWorkDate = domainEntity.SAPReturnedWorkDate,
				SAPWeeksWorked = domainEntity.SAPWeeksWorked,
				SAPWeeksTradeDispute = domainEntity.SAPWeeksTradeDispute,
				SAPAverageWeeklyPay = domainEntity.SAPAverageWeeklyPay,
				SAPEvidenceReceivedFlag = domainEntity.SAPEvidenceReceivedFlag,
				SPPManualPaymentFlag = domainEntity.SPPManualPaymentFlag,
				SPPBabyDueDate = domainEntity.SPPBabyDueDate,
				SPPDateOfBirth = domainEntity.SPPDateOfBirth,
				SPPEndedWorkDate = domainEntity.SPPEndedWorkDate,
				SPPReturnedWorkDate = domainEntity.SPPReturnedWorkDate,
				SPPWeeksWorked = domainEntity.SPPWeeksWorked,
				SPPWeeksTradeDispute = domainEntity.SPPWeeksTradeDispute,
				SPPAverageWeeklyPay = domainEntity.SPPAverageWeeklyPay,
				SPPEvidenceReceivedFlag = domainEntity.SPPEvidenceReceivedFlag,
				ShPPManualPaymentFlag = domainEntity.ShPPManualPaymentFlag,
				ShPPBabyDueDate = domainEntity.ShPPBabyDueDate,
				ShPPDateOfBirth = domainEntity.ShPPDateOfBirth,
				ShPPEndedWorkDate = domainEntity.ShPPEndedWorkDate,
				ShPPReturnedWorkDate = domainEntity.ShPPReturnedWorkDate,
				ShPPWeeksWorked = domainEntity.ShPPWeeksWorked,
				ShPPWeeksTradeDispute = domainEntity.ShPPWeeksTradeDispute,
				ShPPAverageWeeklyPay = domainEntity.ShPPAverageWeeklyPay,
				ShPPEvidenceReceivedFlag = domainEntity.ShPPEvidenceReceivedFlag,
				ShPPPartnerForenames = domainEntity.ShPPPartnerForenames,
				ShPPPartnerSurname = domainEntity.ShPPPartnerSurname,
				ShPPPartnerNINO = domainEntity.ShPPPartnerNINO,
				ShPPDeclaration = domainEntity.ShPPDeclaration,
				ShPPSPLiTDays = domainEntity.ShPPSPLiTDays,
				ShPPSPLiTDaysThisPeriod = domainEntity.ShPPSPLiTDaysThisPeriod,
				ShPPWeeksAvailable = domainEntity.ShPPWeeksAvailable,
				ShPPWeeksToTake = domainEntity.ShPPWeeksToTake,
				ShPPWeeksTakenTD = domainEntity.ShPPWeeksTakenTD,
				SPPAManualPaymentFlag = domainEntity.SPPAManualPaymentFlag,
				SPPAMatchingDate = domainEntity.SPPAMatchingDate,
				SPPABabyDueDate = domainEntity.SPPABabyDueDate,
				SPPABabyDeliveredDate = domainEntity.SPPABabyDeliveredDate,
				SPPAEndedWorkDate = domainEntity.SPPAEndedWorkDate,
				SPPAReturnedToWorkDate = domainEntity.SPPAReturnedToWorkDate,
				SPPAWeeksWorked = domainEntity.SPPAWeeksWorked,
				SPPAWeeksTradeDispute = domainEntity.SPPAWeeksTradeDispute,
				SPPAAverageWeeklyPay = domainEntity.SPPAAverageWeeklyPay,
				SPPAEvidenceReceivedFlag = domainEntity.SPPAEvidenceReceivedFlag,
				AccomodationStatus = domainEntity.AccomodationStatus,
				EEACitizen = domainEntity.EEACitizen,
				Epm6Scheme = domainEntity.Epm6Scheme,
				RecentlyBereaved = domainEntity.RecentlyBereaved,
				AnnualPension = domainEntity.AnnualPension,
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewEmployeeExportProjection projectedEntity, ref ViewEmployeeExportEntity domainEntity)
        {
            // Any call that tries to map an edited projection back fails here at run time, and
            // domainEntity is never reassigned through the ref parameter.
            throw new NotSupportedException();
        }
    }
}

/*
 * Lists the reasons a contribution payment can be reduced or absent, each pinned to an explicit
 * number so adding or reordering members never shifts the stored values.
 */
namespace Autoenrolment.DataProvision.Interfaces
{
    public enum ContributionReducedPaymentReason
    {
        NotSet = 0,

        Unknown = 1,

        LeftEmployment = 2,

        TemporarilyAbsent = 3,

        FamilyLeave = 4,

        ChosenToStop = 5,

        InsufficientEarnings = 6,

        TransferringPaymentSource = 7,

        GroupAndContributionsChanged = 8,

        GroupChangedButPaymentForBoth = 9,
        
        OptedOut = 10,
        
        MoreThanOneEnrolmentType = 11,

        ChangedProvider = 12,
        NIL_CONTRIBUTIONS = 13
    }
}


/*
 * Supplies, per qualifying earnings period, the automatic-enrolment earnings trigger and the lower
 * and upper qualifying earnings thresholds.
 */
namespace Autoenrolment.DomainServices
{
    public interface IAutoenrolmentBand
    {
        double GetEarningsTriggerForAutomaticEnrolment(QualifyingEarningsPeriod period);
        double GetQualifingEarningsLowerThreshold(QualifyingEarningsPeriod period);
        double GetQualifingEarningsUpperThreshold(QualifyingEarningsPeriod period);
    }
}

using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Calculation
{
  /// <summary>
  /// Decides from an auto-enrolment status whether an employee counts as enrolled.
  /// </summary>
  public static class EnrolmentStatusHelper
  {
    /// <summary>
    /// Returns true if the name is either an active or deferred member
    /// </summary>
    /// <param name="currentStatus">The current AutoEnrolment status</param>
    /// <returns>True if active or deferred</returns>
    public static bool IsEmployeeEnrolled(this AutoEnrolmentStatus currentStatus)
    {
      // Only active and deferred members count as enrolled. Every other status returns false.
      if (currentStatus == AutoEnrolmentStatus.ActiveMember ||
          currentStatus == AutoEnrolmentStatus.DeferredMember)
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Returns true if the name is either an active or deferred member
    /// </summary>
    /// <param name="currentStatus">The current AutoEnrolment status</param>
    /// <returns>True if active or deferred</returns>
    public static bool IsEmployeeEnrolled(this SDK.API.Interfaces.Enumerations.AutoEnrolmentStatus currentStatus)
    {
      // Casts the API enum to the domain enum by its number, so the two enums must keep the same
      // values for the same members.
      return IsEmployeeEnrolled((AutoEnrolmentStatus)currentStatus);
    }
  }
}

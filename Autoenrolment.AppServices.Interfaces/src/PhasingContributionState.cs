namespace Autoenrolment.AppServices.Interfaces
{
  using System.ComponentModel;

  /// <summary>
  /// Enumeration indicating the state the contributions are in.
  /// </summary>
  public enum PhasingContributionState
  {
    /// <summary>
    /// Unknown state.
    /// </summary>
    [Description("Unknown state")]
    Unknown = 0,

    /// <summary>
    /// State before date which has no changes.
    /// </summary>
    [Description("Before with no pending contributions")]
    PreNone = 1,

    /// <summary>
    /// State before with pending amount changes.
    /// </summary>
    [Description("Before with pending contributions")]
    PrePending = 2,

    /// <summary>
    /// State before with applied amount changes.
    /// </summary>
    [Description("Before with applied contributions")]
    PreApplied = 3,

    /// <summary>
    /// State after date which has no changes.
    /// </summary>
    [Description("After with no pending contributions")]
    PostNone = 4,

    /// <summary>
    /// State after with pending amount changes.
    /// </summary>
    [Description("After with pending contributions")]
    PostPending = 5,

    /// <summary>
    /// State after with applied amount changes.
    /// </summary>
    [Description("After with applied contributions")]
    PostApplied = 6,
  }

  /// <summary>
  /// Enumeration indicating the relation to the pay reference period.
  /// </summary>
  public enum RelationToPRPType
  {
    /// <summary>
    /// Earlier than the pay reference period.
    /// </summary>
    Earlier = 0,

    /// <summary>
    /// During the pay reference period.
    /// </summary>
    During = 1,

    /// <summary>
    /// Later than the pay reference period.
    /// </summary>
    Later = 2,
  }
}

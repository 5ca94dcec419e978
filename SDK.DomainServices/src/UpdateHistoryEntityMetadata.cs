/*
 * Declares an empty metadata class that has no members.
 */
namespace SDK.DomainServices {
  public class UpdateHistoryEntityMetadata {
  }
}

namespace SDK.DomainServices
{
  /// <summary>
  /// Empty metadata class, which holds no annotations for now.
  /// </summary>
  public class ViewEmployeeBankAccountsEntityMetadata
  {
  }
}//End of namespace

/*
 * Empty metadata class that declares no members to annotate.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
  public class ForecastEntityMetadata
  {

  }
}

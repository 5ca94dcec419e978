/* AUTO GENERATED CODE. DO NOT CHANGE! */
using SDK.CrossCutting;

namespace SDK.DomainServices
{
   /// <summary>
   /// Has no members, so it adds no data to the listing's records.
   /// </summary>
   public class ViewEmployeesEntityMetadata 
   {
   }
}

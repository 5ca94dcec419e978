namespace SDK.DomainServices.Interfaces
{
}

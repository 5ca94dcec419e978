namespace SDK.DomainServices
{
}

namespace DomainBellaNS.API.ExternalService
{
}

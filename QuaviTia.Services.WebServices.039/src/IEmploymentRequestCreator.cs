/*
 * Contract used by EssEmploymentOperations to turn a person DTO into the create and update
 * employment request bodies.
 */
namespace QuaviTia.Services.WebServices
{
    using ESSClient.Model;
    using EssPersonDto = Interfaces.Dto.EssPersonDto;

    public interface IEmploymentRequestCreator
    {
        CreateEmploymentRequest GetCreateEmploymentRequest(EssPersonDto person);

        UpdateEmploymentRequest GetUpdateEmploymentRequest(EssPersonDto person);
    }
}

/*
 * Generic contract for building a PersonDto from any reference-type source item T.
 */
using AutoMapper;

namespace QuaviTia.Payroll.Shared.Presentation
{
    public interface IPersonDtoMapper<T> where T : class
    {
        PersonDto CreatePerson(T item);
    }
}

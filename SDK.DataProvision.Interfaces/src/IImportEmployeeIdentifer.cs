/*
 * Exposes the forename, surname, optional date of birth, NiNumber and alternative unique id of an
 * imported employee.
 */
using System;

namespace SDK.DataProvision.Interfaces
{
    public interface IImportEmployeeIdentifer
    {
        string Forename { get; }
        string Surname { get; }
        DateTime? DateOfBirth { get; }
        string NiNumber { get; }
        string AlternativeUniqueId { get; }
    }
}

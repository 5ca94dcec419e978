/*
 * A tax date split into year, month and week as plain ints, with no range checks.
 */
namespace  Autoenrolment.AppServices.Interfaces.DTOs
{
    public class TaxDateDTO : SDK.API.Interfaces.IDTO
    {
        public SDK.API.Interfaces.IClientIdentifier UID { get; set; }

        public SDK.API.Interfaces.IClientIdentifier Parent { get; set; }

        public System.Collections.Generic.ICollection<SDK.API.Interfaces.IPropertyValidator> Validators { get; set; }

        public int Year { get; set; }

        public int Month { get; set; }

        public int Week { get; set; }

    }
}

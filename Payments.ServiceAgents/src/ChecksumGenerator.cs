/*
 * Derives a payee's creditor checksum by mapping the payee DTO to a creditor model and asking that
 * model for its checksum.
 */
using Payments.AppServices.Interfaces;

namespace Payments.ServiceAgents
{
    public static class ChecksumGenerator
    {
        public static string Generate(PayeeDTO dto)
        {
            var mapper = new SipsModelMapper();
            return mapper.Creditor(dto).CreditorChecksum();
        }
    }
}

/*
 * Pairs a status with a message; a new instance has status Unknown and a null message.
 */
namespace Common.Services.Interfaces
{
    public class SolviVanResponse
    {
        public SolviVanStatus Status { get; set; }
        public string Message { get; set; }
    }
}

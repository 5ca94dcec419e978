/*
 * Event data for one processed opt-out: the command operation applied, the opt-out DTO and a total
 * count, all fixed by the constructor.
 */
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;

namespace Autoenrolment.AppServices.Interfaces
{
    public class OptOutProcessedEventArgs : System.EventArgs
    {
        public CommandOperation Operation { get; private set; }
        public OptOutDTO DTO { get; private set; }        
        public int Total { get; private set; }

        public OptOutProcessedEventArgs(CommandOperation operation, OptOutDTO dto, int total)
        {
            DTO = dto;
            Total = total;
            Operation = operation;
        }
    }
}

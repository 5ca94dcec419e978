/*
 * Pairs an operation's data with a validation collection. The constructor creates an empty
 * CommandResults so that callers can add entries without a null check.
 */
using QuaviTia.Payroll.JRS.Infrastructure.Interfaces;

namespace QuaviTia.Payroll.JRS.Infrastructure
{
    public class Result<T> : IResult<T>
    {
        public IValidationCollection Validation { get; set; }

        public T Data { get; set; }

        public Result()
        {
            Validation = new CommandResults();
        }
    }
}

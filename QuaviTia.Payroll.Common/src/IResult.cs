/*
 * An outcome contract: a success flag and messages, plus a covariant form carrying typed Data.
 */
using System.Collections.Generic;

namespace QuaviTia.Payroll.Common
{
    public interface IResult
    {
        bool Succeeded { get; }
        
        IEnumerable<string> Messages { get; }
    }

    public interface IResult<out T> : IResult
    {
        T Data { get; }
    }
}

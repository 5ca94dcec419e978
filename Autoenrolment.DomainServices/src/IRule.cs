/*
 * A single check that reports through SatisfiesRule whether it holds.
 */
namespace Autoenrolment.DomainServices
{
    public interface IRule
    {
        bool SatisfiesRule();
    }
}

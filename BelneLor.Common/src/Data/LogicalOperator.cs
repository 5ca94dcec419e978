/*
 * Selects whether filter conditions are combined with And or with Or.
 */
namespace BelneLor.Common.Data {
    public enum LogicalOperator {
        And,
        Or,
    }
}

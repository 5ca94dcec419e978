/*
 * Lists the comparisons a filter condition can apply.
 */
namespace BelneLor.Common.Data {
    public enum FilterOperator {
        Equal,
        NotEqual,
        LessThan,
        LessThanOrEqual,
        GreaterThan,
        GreaterThanOrEqual,
        Like,
        NotLike
    }
}

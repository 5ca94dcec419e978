/*
 * Names the aggregate calculations a query can request; None asks for no aggregate.
 */
namespace BelneLor.Common.Data {
    public enum AggregateFunction {
        None,
        Average,
        Count,
        Min,
        Max,
        StandardDeviation,
        StandardDeviationP,
        Sum,
        Variance,
        VarianceP,
    }
}

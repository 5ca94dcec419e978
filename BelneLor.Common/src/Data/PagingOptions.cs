/*
 * Names the row-limiting syntaxes a data source may support.
 */
namespace BelneLor.Common.Data {
    public enum PagingOptions {
        SupportsTOP,
        SupportsROWNUM,

        // ANSI
        SupportsFetchFirst,
    }
}

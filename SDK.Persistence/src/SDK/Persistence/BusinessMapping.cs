/*
 * Process-wide settable IEnumMapping; it is null until some code assigns it.
 */
namespace SDK.Persistence
{
    public class BusinessMapping
    {
        public static IEnumMapping EnumMapping { get; set; }
    }
}

/*
 * Lists join kinds. LeftOuter is an alias with the same value as Outer.
 */
namespace BelneLor.Common.Data {
    public enum JoinType {
        Inner,
        Outer,
        LeftOuter = Outer,
        RightOuter
    }
}

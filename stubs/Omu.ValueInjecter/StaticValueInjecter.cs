// Stand-in for Omu.ValueInjecter's StaticValueInjecter (the package is not served here): copies
// property values from one or more sources onto a target through an injection.
namespace Omu.ValueInjecter
{
    public static class StaticValueInjecter
    {
        /// <summary>Copies the properties that have the same name and type on source and target.</summary>
        public static object InjectFrom(this object target, params object[] source)
        {
            return target.InjectFrom(new LoopValueInjection(), source);
        }

        public static object InjectFrom<T>(this object target, params object[] source)
            where T : IValueInjection, new()
        {
            return target.InjectFrom(new T(), source);
        }

        /// <summary>Applies the injection from each source in turn; returns the target.</summary>
        public static object InjectFrom(this object target, IValueInjection injection, params object[] source)
        {
            foreach (var s in source)
            {
                injection.Map(s, target);
            }
            return target;
        }
    }
}

namespace ESubs.Model
{
    internal static class OutgoingFormDataExtensions
    {
        /// <summary>
        /// The payroll's provider of the interface T, asked for by the interface's name; null when
        /// the payroll provides none.
        /// </summary>
        internal static T Get<T>(this IOutgoingFormData formData) where T : class
        {
            var identifier = typeof(T).Name;
            return formData != null && formData.Provides(ref identifier) ? formData.GetProvider(ref identifier) as T : null;
        }
    }
}

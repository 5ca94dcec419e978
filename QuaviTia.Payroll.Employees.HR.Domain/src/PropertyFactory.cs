namespace QuaviTia.Payroll.Employees.HR.Domain
{
    /// <summary>
    /// Responsibilities:
    /// Provides a number of <see cref="Property{T}"/> factory methods.
    /// </summary>
    public static class PropertyFactory
    {
        /// <summary>
        /// Creates a Property{T} where both old and new values will be set.
        /// </summary>
        /// <typeparam name="T">The type of the property to be created.</typeparam>
        /// <param name="oldValue">The original property value.</param>
        /// <param name="newValue">The new property value.</param>
        /// <returns>A Property containing both the previous and new values.</returns>
        public static Property<T> Create<T>(T oldValue, T newValue)
        {
            // Overload resolution is decided at compile time, so a string passed through a generic
            // caller lands here and not in the string overload below.
            return Property<T>.Create(oldValue, newValue);
        }

        /// <summary>
        /// Creates a Property{T} where both old and new values will be set.
        /// Unlike the generic counterpart, the result returned from this method
        /// will correctly list an updated value equal to empty string a modified
        /// rather than unmodified if the value was null before.
        /// </summary>
        /// <param name="oldValue">The original property value.</param>
        /// <param name="newValue">The new property value.</param>
        /// <returns>A Property containing both the previous and new values.</returns>
        public static Property<string> Create(string oldValue, string newValue)
        {
            // Null and empty strings count as the same value, so null to "" or "" to null gives
            // Unmodified, and "" to "x" gives New rather than Modified.
            if (string.IsNullOrEmpty(oldValue)) oldValue = null;
            if (string.IsNullOrEmpty(newValue)) newValue = null;

            return Property<string>.Create(oldValue, newValue);
        }
    }
}

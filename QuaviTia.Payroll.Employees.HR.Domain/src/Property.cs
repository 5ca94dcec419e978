namespace QuaviTia.Payroll.Employees.HR.Domain
{
    using System;

    /// <summary>
    /// Stores a value that may have been updated, with separate properties for both
    /// the new and the old value.
    /// </summary>
    /// <typeparam name="T">The type of the stored value.</typeparam>
    public readonly struct Property<T> : IProperty
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Property{T}"/> class.
        /// </summary>
        /// <param name="oldValue">The original value.</param>
        /// <param name="newValue">The latest value.</param>
        private Property(T oldValue, T newValue)
        {
            this.OldValue = oldValue;
            this.NewValue = newValue;
            this.State = GetPropertyState<T>(oldValue, newValue);
        }

        /// <summary>
        /// Gets the latest property value.
        /// </summary>
        public T NewValue { get; }

        /// <summary>
        /// Gets the original property value.
        /// </summary>
        public T OldValue { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is modified, otherwise changes was unmodified.
        /// </summary>
        public bool IsModified => this.State != PropertyState.Unmodified;

        /// <summary>
        /// Gets the PropertyState.
        /// </summary>
        public PropertyState State { get; }

        /// <summary>
        /// Factory method to create a new Property with both old and new values.
        /// </summary>
        /// <param name="oldValue">The original property value.</param>
        /// <param name="newValue">The new property value.</param>
        /// <returns>A Property containing both the previous and new values.</returns>
        public static Property<T> Create(T oldValue, T newValue)
        {
            return new Property<T>(oldValue, newValue);
        }

        /// <summary>
        /// This method is added to Property type to help with marshalling of the type to stored procedures where a single
        /// type is required for passing into a Type-Valued parameter.
        /// </summary>
        /// <returns>The Old Value.</returns>
        public object GetOldValue()
        {
            // A value type is boxed here, and a Nullable with no value boxes to null.
            return OldValue;
        }

        /// <summary>
        /// This method is added to Property type to help with marshalling of the type to stored procedures where a single
        /// type is required for passing into a Type-Valued parameter.
        /// </summary>
        /// <returns>The New Value.</returns>
        public object GetNewValue()
        {
            return NewValue;
        }

        /// <summary>
        /// Checks the status of a Property for a given type by comparing the old and new value.
        /// </summary>
        /// <typeparam name="TPropertyType">A type;</typeparam>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The updated value.</param>
        /// <returns><see cref="PropertyState"/></returns>
        private static PropertyState GetPropertyState<TPropertyType>(TPropertyType oldValue, TPropertyType newValue)
        {
            // Non-nullable value types skip the null checks, so default to a value (0 to 5 for
            // int) is Modified, never New or Deleted. Both type parameters are T in the only call.
            var shouldCheckForNull = !typeof(T).IsValueType || (Nullable.GetUnderlyingType(typeof(TPropertyType)) != null);

            // New and Deleted are tested before equality, so a change between null and a value is
            // never reported as Modified.
            if (shouldCheckForNull && oldValue == null && newValue != null)
            {
                return PropertyState.New;
            }

            if (shouldCheckForNull && oldValue != null && newValue == null)
            {
                return PropertyState.Deleted;
            }

            // Uses the static object.Equals, which goes through the type's own Equals override.
            // Two nulls are Unmodified.
            if (Equals(oldValue, newValue))
            {
                return PropertyState.Unmodified;
            }

            return PropertyState.Modified;
        }
    }
}

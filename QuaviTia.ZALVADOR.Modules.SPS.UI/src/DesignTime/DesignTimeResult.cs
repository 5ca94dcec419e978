/*
 * Result objects for design-time operations that carry data and never report validation errors.
 */
using SDK.API.Interfaces;

namespace SPS.UI.DesignTime
{
    public class DesignTimeResult<T> : IResult<T>
    {
        /// <summary>
        /// Holds a non-generic DesignTimeResult, created once for each closed T.
        /// </summary>
        public static readonly DesignTimeResult Instance;

        static DesignTimeResult()
        {
            Instance = new DesignTimeResult();
        }

        public IValidationCollection Validation
        {
            // Returns a fresh empty collection on each read, so Succeeded is true; assigned values
            // are discarded.
            get => new DesignTimeValidationCollection();

            set
            {
            }
        }

        /// <summary>
        /// Static for each closed type: every DesignTimeResult&lt;T&gt; with the same T reads and
        /// writes this one field, so setting Data on one result changes Data seen through all
        /// others of that T.
        /// </summary>
        public static T DataInstance = default(T);

        public T Data
        {
            get { return DataInstance; }
            set { DataInstance = value; }
        }
    }

    public class DesignTimeResult : IResult
    {
        public static readonly DesignTimeResult Instance;

        static DesignTimeResult()
        {
            Instance = new DesignTimeResult();
        }

        public IValidationCollection Validation
        {
            get => new DesignTimeValidationCollection();

            set
            {
            }
        }
    }
}

#region

using System;
using System.Collections.Generic;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

#endregion

namespace Payments.AppServices.Interfaces
{
    /// <summary>
    ///     History is no longer recorded in the database, but we still need to keep track of the fact that the user has
    ///     dismissed an Error or Success status
    /// </summary>
    public abstract class DismissableStatusDTO<T> : IDTO where T : struct
    {
        public IClientIdentifier Parent { get; set; }

        public ICollection<IPropertyValidator> Validators { get; set; }

        public IClientIdentifier UID { get; set; }

        /// <summary>
        ///     Constructor used to preset own impl.
        /// </summary>
        /// <param name="initialValue"></param>
        public DismissableStatusDTO(T initialValue)
        {
            // The constraint only ensures a value type, so the enum check happens at run time; a
            // non-enum T throws on every construction.
            if (!typeof(T).IsEnum) throw new InvalidOperationException("Invalid type");

            // Status has a private setter, so a new status always means a new instance, which
            // resets IsDismissed.
            Status = initialValue;
        }

        /// <summary>
        ///     Used to retain the impl.
        /// </summary>
        public T Status { get; private set; }

        /// <summary>
        ///     It's important that each override returns an actual mapping.
        /// </summary>
        public abstract bool RequiresResolution { get; }

        /// <summary>
        ///     Returns the description from DescriptionAttribute.
        /// </summary>
        public virtual string Description => EnumHelpers.Description(Status as Enum);

        /// <summary>
        ///     Set to true in the instance Dismissed is pressed
        /// </summary>
        public bool IsDismissed { get; set; }
    }
}

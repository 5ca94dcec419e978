using System;

namespace SDK.DomainServices
{
    /// <summary>
    /// Marks an action class as operational
    /// </summary>
    public class OperationAttribute : Attribute
    {
        /// <summary>
        /// The empty default is always overwritten by the constructor, so passing null as the name
        /// leaves Operation null.
        /// </summary>
        private string _operation = string.Empty;

        /// <summary>
        /// Name to distinguish the operation
        /// </summary>
        public string Operation
        {
            get => _operation;
            set => _operation = value;
        }

        /// <summary>
        /// creates an instance of the OperationAttribute
        /// </summary>
        /// <param name="operation">Name of the operation</param>
        public OperationAttribute(string operation)
        {
            _operation = operation;
        }
    }
}

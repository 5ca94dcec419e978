using lanbeLix.Interfaces;

namespace lanbeLix
{
    /// <summary>
    /// A default JSON Query. 
    /// </summary>
    /// <remarks>
    /// Intended to provide a common interface to JS and for others to derive from,
    /// set the name of the handler and return the value as required
    /// </remarks>
    public abstract class Query : IClientHandler
    {
        public abstract string GetValue();

        /// <summary>
        /// Exposed to JavaScript under the concrete subclass's type name.
        /// </summary>
        public string GetName()
        {
            return GetType().Name;
        }
        
        /// <summary>
        /// Does nothing, as this is a read operation to get the value of a property
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public object Handle(string value)
        {
            // Always returns false. Subclasses supply data only through GetValue.
            return false;
        }
    }
}

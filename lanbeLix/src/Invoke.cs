namespace lanbeLix
{
    /// <summary>
    /// Represents a base action that accepts a param to invoke an external action
    /// </summary>
    public class Invoke : Interfaces.IClientHandler
    {
        /// <summary>
        /// See <see cref="IClientHandler.GetName"/>
        /// </summary>
        /// <returns></returns>
        public string GetName()
        {
            // The JavaScript name is the runtime type name, so a subclass is exposed under its own
            // class name.
            return GetType().Name;
        }

        /// <summary>
        /// See <see cref="IClientHandler.GetValue"/>
        /// </summary>
        /// <returns></returns>
        public string GetValue()
        {
            return "";
        }

        /// <summary>
        /// Executes the JavaScript method call 
        /// </summary>
        /// <param name="value">The menu item the action is being invoked from</param>
        /// <returns>The result of running the menu item, or false if the value is not a menu id</returns>
        public object Handle(string value)
        {
            var retVal = false;
            var menuId = 0;

            // A non-integer value, such as "abc" or "", returns false without calling RunMenuItem.
            if (int.TryParse(value, out menuId))
            {
                retVal = RunMenuItem(menuId);
            } 
            return retVal;

        }

        /// <summary>
        /// Override point for running the menu item. The base version reports success without doing
        /// anything.
        /// </summary>
        public virtual bool RunMenuItem(int menuId)
        {
            return true;
        }

    }
}

/*
 * Runs a parameterless action only while Enabled is true. It starts disabled, so calls are
 * silently dropped until it is switched on.
 */
namespace CalbeTro.Platform.Support.UI.View
{

    public sealed class EventValve
    {

        private bool _enabled = false;
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        public delegate void Action();

        public void Invoke(Action action)
        {
            if (_enabled)
            {
                action.Invoke(); 
            }
        }

    }

}

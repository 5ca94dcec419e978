using System;
using Newtonsoft.Json.Linq;
using SDK.AppServices;
using SQLite;

namespace PensionProviders.AppServices
{
    /// <summary>
    /// Base row type that stores one object as two columns: its type name (JsonType) and its JSON
    /// (JsonData).
    /// </summary>
    class JsonTable : SQLiteTable
    {
        // -----------------------------------------------------------------------------------------
        // Object in a json table
        [Ignore]
        public object Instance
        {
            get { return _instance.Instance; }
            set { _instance.Instance = value; }
        }

        public bool InstanceIsType<T>()
        {
            return _instance.IsType<T>();
        }

        public bool InstanceIsType(Type t)
        {
            return _instance.IsType(t);
        }

        /// <summary>
        /// Returns null when the stored object cannot be converted or cast to T. Exceptions are
        /// swallowed.
        /// </summary>
        public T TypedInstance <T> () where T : class, new ()
        {
            try
            {
                TypedInstanceHackFix<T>();
                return (T) Instance;
            }
            catch (Exception)
            {
            }
            return null;
        }

        [System.Runtime.Serialization.OnDeserialized]
        internal void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
        }

        private readonly SerialisableInstance _instance = new SerialisableInstance();          // the object in the table
        // HACK FIX - SerialisableInstance is getting created before the T is known, so comes back as JObject
        // The temporary solution was to create a fix here for this situation
        private void TypedInstanceHackFix<T>()
        {
            // When the object was read back as a plain JObject, it is converted to T once and the
            // result is stored back into Instance.
            if(Instance is JObject instance)
            {
                try
                {
                    Instance = instance.ToObject<T>();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// The getter re-serialises the current Instance, so it always reflects the object's
        /// present state.
        /// </summary>
        public string JsonType
        {
            get { return _instance.DataType; }
            set { _instance.DataType = value; }
        }

        public string JsonData
        {
            get {  return _instance.Data; }
            set { _instance.Data = value; }
        }
    }
}

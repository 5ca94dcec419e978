/*
 * Keeps an object together with its JSON text and type name, so a table row can store the object
 * as two string columns. Setting DataType or Data rebuilds Instance at once from both strings, and
 * reading either one serialises Instance first, so a read always reflects the current object. Both
 * strings must be set before either is read: a read made after only the type is set finds no
 * Instance and clears the type again.
 */
using System;
using SDK.AppServices;

namespace PensionProviders.AppServices
{
    class SerialisableInstance
    {
        internal object Instance { get; set; }
        private string _dataType;
        private string _data;
        /// <summary>
        /// Set when stored text cannot be turned back into an object, so that Serialise keeps that
        /// text and type for the next save instead of clearing them; a successful serialise resets
        /// it.
        /// </summary>
        private bool _deserialiseFailed;

        internal string DataType
        {
            get
            {
                Serialise();
                return _dataType;
            }
            set
            {
                _dataType = value;
                Deserialise();
            }
        }

        internal string Data
        {
            get
            {
                Serialise();
                return _data;
            }
            set
            {
                _data = value;
                Deserialise();
            }
        }

        internal bool IsType<T>()
        {
            return IsType(typeof(T));
        }

        internal bool IsType(Type t)
        {
            var typeDesc = TypeDescription();
            return (t == typeDesc);
        }

        private Type TypeDescription()
        {
            // Null for an empty name or one Type.GetType cannot resolve, and IsType then returns
            // false for every type.
            return string.IsNullOrEmpty(_dataType) ? null : Type.GetType(_dataType);
        }

        private bool CanDeserialise()
        {
            return !string.IsNullOrEmpty(_dataType) && !string.IsNullOrEmpty(_data);
        }

        private bool CanSerialise()
        {
            return (Instance != null);
        }

        private void Deserialise()
        {
            _deserialiseFailed = false;
            if (CanDeserialise())
            {
                try
                {
                    Instance = Common.Services.Convert.FromJson(_data, TypeDescription());
                    // FromJson swallows its own errors and gives null instead.
                    _deserialiseFailed = Instance == null;
                }
                catch (Exception)
                {
                    Instance = null;
                    _deserialiseFailed = true;
                }
            }
            else
            {
                Instance = null;
            }
        }

        private void Serialise()
        {
            if(CanSerialise())
            {
                _data = Common.Services.Convert.ToJson(Instance, false);
                // The stored type name is taken from the instance's runtime type, which can differ
                // from the DataType last set.
                _dataType = Instance.GetType().FullName;
                _deserialiseFailed = false;
            }
            else if (!_deserialiseFailed)
            {
                // A null Instance clears both the data and the type, unless the stored data could
                // not be deserialised.
                _data = null;
                _dataType = null;
            }
        }

    }
}

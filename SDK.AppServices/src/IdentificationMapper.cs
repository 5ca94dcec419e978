namespace SDK.AppServices
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Runtime.Serialization.Json;
    using SDK.CrossCutting;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using SDK.API.Interfaces;

    /// <summary>
    /// Static Extension Class for Converting Id's between Client and Server
    /// </summary>
    public static class IdentificationMapper
    {

        public static IClientIdentifier IdToClient(this IProjectedDomainEntity entity)
        {
            return IdToClient(entity.UID, entity.Parent);

        }

        /// <summary>
        /// Returns null for a null identifier. ParentType records only the parent's type name and
        /// not its value.
        /// </summary>
        public static IClientIdentifier IdToClient(IIdentifier entityUid, IParentIdentifier parentUid = null)
        {
            if (entityUid == null)
                return null;

            var concurrency = entityUid.ConcurrencyToken;
            var type = entityUid.GetType();
            string targetType = null;
            if (parentUid != null)
            {
                targetType = parentUid.GetType().FullName;
            }
            var projectionType = entityUid.ProjectionType;

            // ConcurrencyToken and ProjectionType are blanked before serialising so the encoded
            // Value holds only identity; they travel apart as State and ProjectionType and are
            // then restored on the entity.
            entityUid.ConcurrencyToken = 0;
            entityUid.ProjectionType = String.Empty;

            var result = new ClientIdentifier
            {
                Value = ToClient(entityUid, type),
                State = concurrency,
                Type = type.FullName,
                ParentType = targetType,
                ProjectionType = projectionType
            };

            entityUid.ConcurrencyToken = concurrency;
            entityUid.ProjectionType = projectionType;

            return result;

        }

        public static IClientIdentifier ParentIdToClient(this IProjectedDomainEntity entity)
        {
            if (entity.Parent == null)
                return null;

            var concurrency = entity.Parent.ConcurrencyToken;
            var projectionType = entity.Parent.ProjectionType;

            // Same blank, encode and restore as IdToClient; Type and ParentType are left unset.
            entity.Parent.ConcurrencyToken = 0;
            entity.Parent.ProjectionType = String.Empty;

            var result = new ClientIdentifier
            {
                Value = ToClient(entity.Parent, entity.Parent.GetType()),
                State = concurrency,
                ProjectionType = projectionType
            };


            entity.Parent.ConcurrencyToken = concurrency;
            entity.Parent.ProjectionType = projectionType;

            return result;
        }

        public static IIdentifier IdToEntity(this IClientIdentifier clientUid)
        {
           // Type must be a full type name found in the SDK.DomainServices assembly; if it is not
           // found the type is null and deserialising fails.
           var type = Assembly.Load("SDK.DomainServices").GetType(clientUid.Type);

            var result = FromClient(clientUid.Value, type);
            result.ConcurrencyToken = clientUid.State;
            result.ProjectionType = clientUid.ProjectionType;
            return result;
        }

        public static void ParentIdToEntity(this IProjectedDomainEntity entity, IClientIdentifier identifier)
        {
            if (identifier == null)
            {
                entity.Parent = null;
                return;
            }
            // The parent is decoded as entity.ParentIdentityType and not from the token, and State
            // and ProjectionType are not put back on it.
            entity.Parent = (IParentIdentifier)FromClient(identifier.Value, entity.ParentIdentityType);
        }

        /// <summary>
        /// Encode a string to base64
        /// </summary>
        /// <param name="value">string to encode</param>
        /// <returns>Encoded string</returns>
        private static string EncodeTo64(string value)
        {
            var bytes = Encoding.UTF8.GetBytes(value);
            var returnValue = Convert.ToBase64String(bytes);
            return returnValue;
        }

        /// <summary>
        /// Decode string from base64
        /// </summary>
        /// <param name="value">string to decode</param>
        /// <returns>decoded string</returns>
        private static string DecodeFrom64(string value)
        {
            var data = Convert.FromBase64String(value);
            return Encoding.UTF8.GetString(data);
        }

        /// <summary>
        /// Serialises an object into a JSON formatted string
        /// </summary>
        /// <param name="obj">object to serialise</param>
        /// <param name="type">type to serialise</param>
        /// <returns>JSON string</returns>
        private static string ToJson(object obj, Type type)
        {
            var serialiser = new DataContractJsonSerializer(type);
            using (var ms = new MemoryStream())
            {
                serialiser.WriteObject(ms, obj);
                // JSON bytes are read as Encoding.Default, but FromJson reads the string back as
                // UTF-16, so a round trip depends on DataContractJsonSerializer detecting the
                // encoding.
                return Encoding.Default.GetString(ms.ToArray());
            }
        }

        /// <summary>
        /// Deserialises a JSON content string into a .NET object.
        /// </summary>
        /// <param name="json">The JSON content to deserialise.</param>
        /// <param name="type">The type of object to deserialise.</param>
        /// <returns>An identifier.</returns>
        private static IIdentifier FromJson(string json, Type type)
        {
            using (var ms = new MemoryStream(Encoding.Unicode.GetBytes(json)))
            {
                var serialiser = new DataContractJsonSerializer(type);
                return serialiser.ReadObject(ms) as IIdentifier;
            }
        }

        /// <summary>
        /// Serialise an object to base64 encoded string
        /// </summary>
        /// <param name="obj">object to serialise</param>
        /// <param name="type">type to serialise</param>
        /// <returns>base64 encoded string</returns>
        private static String ToClient(object obj, Type type)
        {
            // Value is base64 of the identifier's JSON; DecodeFrom64 throws FormatException on
            // input that is not base64.
            return EncodeTo64(ToJson(obj, type));
        }

        /// <summary>
        /// Deserialise a base64 encoded string to an object
        /// </summary>
        /// <param name="data">string to deserialise</param>
        /// <param name="type">type to serialise</param>
        /// <returns>deserialised object</returns>
        private static IIdentifier FromClient(String data, Type type)
        {
            return FromJson(DecodeFrom64(data), type);
        }
    }
}

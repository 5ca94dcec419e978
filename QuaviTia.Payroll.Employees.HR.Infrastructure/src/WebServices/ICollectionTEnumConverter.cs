/*
 * Reads JSON arrays of enum names into ICollection<TEnum> values. The factory accepts only the
 * closed ICollection<> of an enum type, then uses reflection to build a typed inner converter for
 * that enum. Each array element must be a string; it is matched by name, first case-sensitively
 * and then ignoring case, and added to a List<TEnum>. Writing is not supported.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices
{
    public class ICollectionTEnumConverter : JsonConverterFactory
    {

        public override bool CanConvert(Type typeToConvert)
        {
            if (!typeToConvert.IsGenericType)
                return false;
            // Only a declared ICollection<T> matches; properties typed as List<T>, IList<T> or T[]
            // fail this check and are not handled here.
            if (typeToConvert.GetGenericTypeDefinition() != typeof(ICollection<>))
                return false;
            return typeToConvert.GetGenericArguments()[0].IsEnum;
        }

        public override JsonConverter CreateConverter(Type type, JsonSerializerOptions options)
        {
            var enumType = type.GetGenericArguments()[0];
            // The lookup is restricted to public instance constructors, and the options object is
            // passed as the single argument.
            return (JsonConverter)Activator.CreateInstance(
                typeof(ICollectionTEnumConverterInner<>).MakeGenericType(new Type[] { enumType }),
                BindingFlags.Instance | BindingFlags.Public,
                null,
                new object[] { options },
                null);
        }

        private class ICollectionTEnumConverterInner<TEnum> : JsonConverter<ICollection<TEnum>> where TEnum : struct, Enum
        {
            private readonly JsonConverter<TEnum> _itemConverter;
            private readonly Type _itemType;

            public ICollectionTEnumConverterInner(JsonSerializerOptions options)
            {
                _itemConverter = (JsonConverter<TEnum>)options.GetConverter(typeof(TEnum));
                _itemType = typeof(TEnum);
            }

            public override ICollection<TEnum> Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                if (reader.TokenType != JsonTokenType.StartArray)
                {
                    // A bare string, number or null in place of an array is rejected.
                    throw new JsonException();
                }

                var list = new List<TEnum>();

                while (reader.Read())
                {
                    if (reader.TokenType == JsonTokenType.EndArray)
                    {
                        return list;
                    }

                    if (reader.TokenType != JsonTokenType.String)
                    {
                        throw new JsonException();
                    }

                    var enumString = reader.GetString();
                    // Enum.TryParse also accepts numeric strings such as "2", and returns that
                    // value even when no member is defined for it.
                    if (!Enum.TryParse(enumString, out TEnum enumValue)
                        && !Enum.TryParse(enumString, ignoreCase:true, out enumValue)
                        )
                    {
                        throw new JsonException($"Unable to convert \"{enumString}\" to Enum \"{_itemType}\".");
                    }

                    list.Add(enumValue);
                }

                // Reached only when the input ends before the closing bracket of the array.
                throw new JsonException();
            }

            public override void Write(Utf8JsonWriter writer, ICollection<TEnum> enumList, JsonSerializerOptions options)
            {
                throw new NotImplementedException("Writing ICollection<TEnum> is not supported by this converter. Use a different converter for writing.");
            }
        }
    }
}

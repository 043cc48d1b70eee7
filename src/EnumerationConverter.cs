using System;
using System.Reflection;

namespace Lantedor.Sdk.Intrusion
{
    /// <summary>
    /// Names the host value that an SDK enumeration member stands for.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    internal sealed class EnumerationConverterAttribute : Attribute
    {
        public object Value { get; }

        public EnumerationConverterAttribute(object value)
        {
            Value = value;
        }
    }

    /// <summary>
    /// Converts between an SDK enumeration and the host's, both ways, from the EnumerationConverter
    /// attributes on the SDK members.
    /// </summary>
    /// <typeparam name="T">The enumeration to convert to.</typeparam>
    internal static class EnumerationConverter<T> where T : struct, Enum
    {
        /// <summary>
        /// An SDK value gives its attribute's host value; a host value gives the SDK member whose
        /// attribute names it. A [Flags] value converts bit by bit, and zero gives the zero member.
        /// </summary>
        public static T Convert(Enum value)
        {
            if (!value.GetType().IsDefined(typeof(FlagsAttribute), false))
            {
                return ConvertMember(value);
            }

            long result = 0;
            foreach (Enum flag in Enum.GetValues(value.GetType()))
            {
                if (System.Convert.ToInt64(flag) != 0 && value.HasFlag(flag))
                {
                    result |= System.Convert.ToInt64(ConvertMember(flag));
                }
            }

            return (T)Enum.ToObject(typeof(T), result);
        }

        private static T ConvertMember(Enum value)
        {
            var attribute = value.GetType().GetField(value.ToString())?.GetCustomAttribute<EnumerationConverterAttribute>();
            if (attribute?.Value is T hostValue)
            {
                return hostValue;
            }

            foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (value.Equals(field.GetCustomAttribute<EnumerationConverterAttribute>()?.Value))
                {
                    return (T)field.GetValue(null);
                }
            }

            throw new ArgumentException($"No {typeof(T).Name} member is mapped to {value.GetType().Name}.{value}.", nameof(value));
        }
    }
}

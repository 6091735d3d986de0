/*
 * Extension helpers for null and emptiness tests, numeric and date type checks, null-tolerant
 * conversion to string, decimal, enum and quoted SQL text, exceptions that name the failing call,
 * and a hashtable merge. Most conversions go through toVString, which turns null into "" and so
 * lets toDecimal, toPgVAR and ToEnum treat null and empty text alike.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace PELBETOR.Common
{
    public static class ClsExtensionMethods
    {
        public static bool IsNull(this object obj)
        {
            return obj == null;
        }

        public static bool IsNotNull(this object obj)
        {
            return obj != null;
        }

        public static bool IsNotNullAndAny<T>(this IEnumerable<T> list)
        {
            return list != null && list.Any();
        }

        public static bool IsNotEmpty(this string str)
        {
            return !string.IsNullOrEmpty(str);
        }

        public static bool IsNumericType(this Type type)
        {
            // Enums are excluded first because Type.GetTypeCode reports an enum by its underlying
            // integer code.
            if (type.IsEnum) return false;
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }

        public static bool IsDateTimeType(this Type type)
        {
            return type == typeof(DateTime);
        }

        public static string toVString(this object obj)
        {
            return obj == null ? "" : obj.ToString();
        }

        public static decimal toDecimal(this object obj)
        {
            // Null and DBNull.Value (whose ToString is "") give 0; other values go to
            // Convert.ToDecimal, so the text "abc" throws FormatException.
            return obj.toVString() == "" ? 0 : Convert.ToDecimal(obj);
        }

        public static string toVFormat(this string format, params object[] args)
        {
            return string.Format(format, args);
        }

        /// <summary>
        /// The value as a quoted SQL string literal.
        /// </summary>
        public static string toPgVAR(this object obj)
        {
            // Doubling single quotes keeps the value one literal: it's becomes 'it''s', and null
            // becomes ''.
            return "'" + obj.toVString().Replace("'", "''") + "'";
        }

        public static T ToEnum<T>(this object obj)
        {
            // Case is ignored, so "yes" gives QuesFocus.Yes; null or "" throws ArgumentException.
            return (T)Enum.Parse(typeof(T), obj.toVString(), true);
        }

        public static Exception newException(Exception e, MethodBase method, object[] args)
        {
            // With args null the call reads as "Type.Method()"; the new message is that call text,
            // ": " and e.Message, with e kept as InnerException.
            string call = method.DeclaringType.Name + "." + method.Name + "(" + string.Join(", ", args ?? new object[0]) + ")";
            return new Exception(call + ": " + e.Message, e);
        }

        public static Exception LogException(this Exception e, MethodBase method)
        {
            Exception ex = newException(e, method, null);
            Trace.TraceError(ex.ToString());
            return ex;
        }

        /// <summary>
        /// A copy of the first table with the entries of the second forced over it.
        /// </summary>
        public static Hashtable mergeHashTableForceKey(this Hashtable htFirst, Hashtable htSecond)
        {
            // htFirst must not be null, as the Hashtable constructor copies it; on a shared key
            // the second value wins, so {a:1,b:2} with {b:3} gives {a:1,b:3}.
            Hashtable htMerge = new Hashtable(htFirst);
            if (htSecond != null)
            {
                foreach (DictionaryEntry di in htSecond)
                {
                    htMerge[di.Key] = di.Value;
                }
            }
            return htMerge;
        }
    }
}

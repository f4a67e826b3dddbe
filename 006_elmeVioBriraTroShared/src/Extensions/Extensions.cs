/*
 * Conversion helpers for values read from untyped sources such as DataRow cells, where null and
 * DBNull both mean no value. Each helper first maps null or DBNull to a fixed fallback. The
 * numeric, boolean and date helpers then call System.Convert. All of them except ObjectToDateTime
 * catch any conversion error and return that same fallback, so the caller sees a failure and an
 * empty cell alike.
 */
using System;

namespace elmeVio.BriraTro.Shared.Extensions
{
    public static class IntExtensions
    {
        /// <summary>
        /// Writes the literal text "null" for a missing value: 5 gives "5" and null gives "null".
        /// </summary>
        public static string NullableToString(this int? value)
        {
            return value == null ? "null" : value.ToString();
        }
    }

    public static class ObjectExtensions
    {
        public static string ObjectToNullableString(this object value)
        {
            if (value == null || value is System.DBNull) return null;

            return value.ToString();
        }

        /// <summary>
        /// Unlike ObjectToNullableString, returns an empty string for null or DBNull.
        /// </summary>
        public static string ObjectToString(this object value)
        {
            if (value == null || value is System.DBNull) return "";

            return value.ToString();
        }

        /// <summary>
        /// Has no catch, so text that Convert.ToDateTime can't parse throws instead of returning
        /// MinValue.
        /// </summary>
        public static DateTime ObjectToDateTime(this object value)
        {
            if (value == null || value is System.DBNull) return DateTime.MinValue;

            return Convert.ToDateTime(value);
        }

        public static DateTime? ObjectToNullableDateTime(this object value)
        {
            if (value == null || value is System.DBNull) return null;

            try
            {
                return Convert.ToDateTime(value);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Convert.ToBoolean accepts "True" or "false" text and numbers, where nonzero is true. The
        /// string "1" throws, so it yields false.
        /// </summary>
        public static bool ObjectToBoolean(this object value)
        {
            if (value == null || value is System.DBNull) return false;

            try
            {
                return Convert.ToBoolean(value);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public static int? ObjectToNullableInt32(this object value)
        {
            if (value == null || value is System.DBNull) return null;

            try
            {
                // Convert.ToInt32 rounds fractional numbers to the nearest even integer: 2.5 gives
                // 2 and 3.5 gives 4. The text "2.5", or a value above Int32.MaxValue, throws and
                // yields null.
                return Convert.ToInt32(value);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// A result of 0 can mean a real zero, a missing value or a failed conversion.
        /// </summary>
        public static Int32 ObjectToInt32(this object value)
        {
            if (value == null || value is System.DBNull) return 0;
            try
            {
                return Convert.ToInt32(value);
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        public static Double ObjectToDouble(this object value)
        {
            if (value == null || value is System.DBNull) return (Double)0;

            try
            {
                // String input is parsed with the current culture, so "1,5" and "1.5" can read
                // differently on different machines.
                return Convert.ToDouble(value);
            }
            catch (Exception ex)
            {
                return (Double)0;
            }
        }

        public static decimal ObjectToDecimal(this object value)
        {
            if (value == null || value is System.DBNull) return 0;
            try
            {
                return Convert.ToDecimal(value);
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        public static decimal? ObjectToNullableDecimal(this object value)
        {
            if (value == null || value is System.DBNull) return null;

            try
            {
                return Convert.ToDecimal(value);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Tests convertibility by attempting the conversion and discarding the result. A double
        /// such as 2.7 counts as true because it rounds, while "abc" or 3000000000 give false.
        /// </summary>
        public static bool IsObjectInt32(this object value)
        {
            if (value == null || value is System.DBNull) return false;

            try
            {
                Convert.ToInt32(value);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public static Int64? ObjectToNullableInt64(this object value)
        {
            if (value == null || value is System.DBNull) return null;

            try
            {
                return Convert.ToInt64(value);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public static Int64 ObjectToInt64(this object value)
        {
            if (value == null || value is System.DBNull) return 0;
            try
            {
                return Convert.ToInt64(value);
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        /// <summary>
        /// Same test as IsObjectInt32 but against the Int64 range, so 3000000000 gives true here.
        /// </summary>
        public static bool IsObjectInt64(this object value)
        {
            if (value == null || value is System.DBNull) return false;

            try
            {
                Convert.ToInt64(value);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
}

/*
 * Maps the five ValidationDataType choices to CLR types and runs one-shot parse, compare and range
 * checks on strings. Each static helper builds a ValidationDataBase from the first string, which
 * parses that string at once, and then asks that object for the answer. No state is kept between
 * calls.
 */
using System;

namespace Elvelio.Windows.Forms.Validation
{
    public class ValidationData
    {
        public enum ValidationDataType
        {
            Currency,
            Date,
            Double,
            Integer,
            String
        }
        /// <summary>
        /// Currency maps to decimal, Date to DateTime, Double to double, Integer to int and String
        /// to string. An integer cast to the enum outside these five throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static ValidationDataBase CreateValidationData(ValidationDataType type, string data)
        {
            switch(type)
            {
                case ValidationDataType.Currency:
                    return new ValidationDataBase(typeof(decimal), data);
                case ValidationDataType.Date:
                    return new ValidationDataBase(typeof(DateTime), data);
                case ValidationDataType.Double:
                    return new ValidationDataBase(typeof(double), data);
                case ValidationDataType.Integer:
                    return new ValidationDataBase(typeof(int), data);
                case ValidationDataType.String:
                    return new ValidationDataBase(typeof(string), data);
            }
            throw new System.ArgumentOutOfRangeException("type");
        }

        /// <summary>
        /// True when check parses as the type. With String any text passes, since the string
        /// converter hands the text back unchanged.
        /// </summary>
        public static bool CheckType(ValidationDataType type, string check)
        {
            ValidationDataBase data = CreateValidationData(type, check);
            return (data.Data != null);
        }
        /// <summary>
        /// Parses data and compares check with it. ValidationDataBase.Compare returns -1 when
        /// either side fails to parse.
        /// </summary>
        public static int Compare(ValidationDataType type, string data, string check)
        {
            ValidationDataBase validationdata = CreateValidationData(type, data);
            return validationdata.Compare(check);
        }
        public static bool RangeCheck(ValidationDataType type, string data, string min, string max)
        {
            ValidationDataBase validationdata = CreateValidationData(type, data);
            return validationdata.RangeCheck(min, max);
        }
    }
}

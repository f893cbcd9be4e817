/*
 * Holds one value parsed from a string into a fixed CLR type and compares other strings with it.
 * The constructor parses once through the type's TypeConverter and stores the result, or null when
 * parsing fails. Compare and RangeCheck parse their arguments with the same TryParse and then use
 * the stored value's IComparable ordering. ValidationData treats a null Data as a type mismatch.
 */
using System;
using System.ComponentModel;

namespace Elvelio.Windows.Forms.Validation
{
    /// <summary>
    /// 指定された型を基準にIComparableを実装する。
    /// </summary>
    public class ValidationDataBase : IParsable, IComparable
    {
        System.Type _type;
        object _data;
        /// <summary>
        /// Validationのデータ型を取得／設定する。
        /// </summary>
        public System.Type Type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Validationのデータを取得する。
        /// </summary>
        public object Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public ValidationDataBase()
        {
            _data = null;
        }
        public ValidationDataBase(System.Type type, string data)
        {
            _type = type;
            // A parse failure leaves _data null rather than throwing. Type is still set, so later
            // arguments parse the same way.
            TryParse(type, data, out _data);
        }

        int IComparable.CompareTo(object other)
        {
            // Compares with other as given, without parsing it. When Data is null the cast yields
            // null and the call throws.
            return ((IComparable)_data).CompareTo(other);
        }
        /// <summary>
        /// Any exception from the converter, for example on "abc" as int, is caught and reported as
        /// false, and value stays null.
        /// </summary>
        virtual public bool TryParse(Type type, string data, out object value)
        {
            value = null;
            TypeConverter converter = TypeDescriptor.GetConverter(type);
            try
            {
                object result = converter.ConvertFromString(data);
                if (result == null)
                {
                    return false;
                }
                value = result;
            }
            catch (System.Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// An unparsable `check`, or data that did not parse, gives -1, which callers read as
        /// "not equal".
        /// </summary>
        virtual public int Compare(string check)
        {
            object checkvalue;
            if (_data == null || TryParse(_type, check, out checkvalue) == false)
            {
                return -1;
            }
            IComparable data = (IComparable)_data;
            // Both values were parsed with _type, so CompareTo sees matching types. For Integer
            // data "5" and check "7" the result is negative.
            return data.CompareTo(checkvalue);
        }
        virtual public bool RangeCheck(string min, string max)
        {
            object minvalue;
            if (string.IsNullOrEmpty(min))
            {
                // An empty bound takes the data itself, so that side compares equal and passes.
                // For data "5", min "" and max "10", 5 is compared with 5 and then with 10, and
                // the result is true.
                minvalue = _data;
            }
            else
            {
                // A bound that does not parse fails the whole check rather than being ignored.
                if (TryParse(_type, min, out minvalue) == false)
                {
                    return false;
                }
            }
            object maxvalue;
            if (string.IsNullOrEmpty(max))
            {
                maxvalue = _data;
            }
            else
            {
                if (TryParse(_type, max, out maxvalue) == false)
                {
                    return false;
                }
            }
            IComparable data = (IComparable)_data;
            // The checks are inclusive: a value equal to min or max passes. Data that did not
            // parse is out of range.
            if (data == null || data.CompareTo(minvalue) < 0)
            {
                return false;
            }
            if (data.CompareTo(maxvalue) > 0)
            {
                return false;
            }
            return true;
        }
    }
}

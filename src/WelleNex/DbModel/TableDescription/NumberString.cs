/*
 * Wraps a string so that instances order by NaturalSort.NatCompare instead of plain string
 * comparison, and stores it in serialized form under the single key "Value".
 */
using System;
using System.Runtime.Serialization;
using WelleNex.Common;

namespace WelleNex.DbModel.TableDescription
{
    [Serializable]
    public class NumberString : IComparable, ISerializable
    {
        public NumberString(string value)
        {
            _value = value;
        }

        /// <summary>
        /// Deserialization constructor; it reads the same "Value" key that GetObjectData writes, so
        /// renaming one key without the other breaks round trips.
        /// </summary>
        protected NumberString(SerializationInfo info, StreamingContext context)
        {
            _value = info.GetString("Value");
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #region IComparable Members

        /// <summary>
        /// The other side goes through ToString, so its null becomes an empty string, while this
        /// side passes its raw value; any object that is not a NumberString, null included, returns
        /// -1.
        /// </summary>
        public int CompareTo(object obj)
        {
            var txt = _value;
            if (obj is NumberString)
            {
                var sec = obj as NumberString;
                return NaturalSort.NatCompare(txt, sec.ToString());
            }
            return -1;
        }

        #endregion

        #region ISerializable Members

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Value", _value);
        }

        #endregion

        public override string ToString()
        {
            // A null value comes out as an empty string here.
            return _value ?? "";
        }

        #region Fields

        private string _value;

        #endregion
    }
}

// Stands in for the Small Basic runtime's Primitive: the value of every variable, a text, a number or an array.
namespace Microsoft.SmallBasic.Library
{
    public struct Primitive
    {
        private readonly string text;
        private readonly System.Collections.Generic.Dictionary<string, Primitive> items;

        private Primitive(string text, System.Collections.Generic.Dictionary<string, Primitive> items)
        {
            this.text = text;
            this.items = items;
        }

        public static implicit operator Primitive(string text)
        {
            return new Primitive(text, null);
        }

        public static implicit operator Primitive(double number)
        {
            return new Primitive(number.ToString(System.Globalization.CultureInfo.InvariantCulture), null);
        }

        /// <summary>
        /// An array gives empty text here, unlike Small Basic, which turns an array into its text
        /// form, such as "1=a;2=b;".
        /// </summary>
        public static implicit operator string(Primitive value)
        {
            return value.text ?? "";
        }

        public static implicit operator double(Primitive value)
        {
            double number;
            IsNumber(value, out number);
            return number;
        }

        public static bool operator ==(Primitive left, Primitive right)
        {
            double leftNumber, rightNumber;
            if (IsNumber(left, out leftNumber) && IsNumber(right, out rightNumber))
            {
                return leftNumber == rightNumber;
            }
            return (string)left == (string)right;
        }

        public static bool operator !=(Primitive left, Primitive right)
        {
            return !(left == right);
        }

        public static Primitive SetArrayValue(Primitive value, Primitive array, Primitive index)
        {
            var items = array.items == null ? new System.Collections.Generic.Dictionary<string, Primitive>() : new System.Collections.Generic.Dictionary<string, Primitive>(array.items);
            items[index] = value;
            return new Primitive(null, items);
        }

        public static Primitive GetArrayValue(Primitive array, Primitive index)
        {
            Primitive value = "";
            if (array.items != null)
            {
                array.items.TryGetValue(index, out value);
            }
            return value;
        }

        private static bool IsNumber(string text, out double number)
        {
            return double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number);
        }
    }
}

using System;

namespace NordeRix
{
    class numberFormatter
    {
        public String doubleDB(String number)
        {
            // Throws on text that is not a number in the current culture, before any rewriting.
            Convert.ToDouble(number);
            // Removes the current culture's thousands mark and turns its decimal mark into a dot,
            // so under Turkish "1.234,5" becomes "1234.5", and so does "1,234.5" under English.
            System.Globalization.NumberFormatInfo numberFormat = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
            String doubleStr = number.Replace(numberFormat.NumberGroupSeparator, "").Replace(numberFormat.NumberDecimalSeparator, ".");

            return doubleStr;
        }

        public String doubleSR(String number)
        {
            return  number;
        }
    }
}

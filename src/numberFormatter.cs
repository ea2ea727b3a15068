using System;

namespace NordeRix
{
    class numberFormatter
    {
        public String doubleDB(String number)
        {
            String doubleValue = number.ToString();
            // Throws on text that is not a number in the current culture, before any rewriting.
            Convert.ToDouble(number);
            // Removes thousands dots and turns the decimal comma into a dot, so "1.234,5" becomes
            // "1234.5".
            String doubleStr = doubleValue.ToString().Replace(".", "").Replace(",", ".");

            return doubleStr;
        }

        public String doubleSR(String number)
        {
            return  number;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Text;

namespace MachineMain
{
    /// <summary>
    /// Code 39 bar code. GetPaintBarString gives one digit per element, bars and spaces
    /// alternating and starting with a bar: '1' for a wide element, '0' for a narrow one. The
    /// code is framed by '*' start and stop characters, with one narrow space between characters.
    /// </summary>
    public class CBarCode
    {
        // Nine elements per character (five bars, four spaces), three of them wide.
        private static readonly Dictionary<char, string> Patterns = new Dictionary<char, string>
        {
            {'0', "000110100"}, {'1', "100100001"}, {'2', "001100001"}, {'3', "101100000"},
            {'4', "000110001"}, {'5', "100110000"}, {'6', "001110000"}, {'7', "000100101"},
            {'8', "100100100"}, {'9', "001100100"}, {'A', "100001001"}, {'B', "001001001"},
            {'C', "101001000"}, {'D', "000011001"}, {'E', "100011000"}, {'F', "001011000"},
            {'G', "000001101"}, {'H', "100001100"}, {'I', "001001100"}, {'J', "000011100"},
            {'K', "100000011"}, {'L', "001000011"}, {'M', "101000010"}, {'N', "000010011"},
            {'O', "100010010"}, {'P', "001010010"}, {'Q', "000000111"}, {'R', "100000110"},
            {'S', "001000110"}, {'T', "000010110"}, {'U', "110000001"}, {'V', "011000001"},
            {'W', "111000000"}, {'X', "010010001"}, {'Y', "110010000"}, {'Z', "011010000"},
            {'-', "010000101"}, {'.', "110000100"}, {' ', "011000100"}, {'$', "010101000"},
            {'/', "010100010"}, {'+', "010001010"}, {'%', "000101010"}, {'*', "010010100"}
        };

        public CBarCode(string barCode)
        {
            BarCode = barCode;
            BarCodeWidgeToNarrowRatio = 3;
            BarCodeWeight = 1;
            BarCodeHeight = 26;
        }

        /// <summary>The text to encode, without the '*' start and stop characters.</summary>
        public string BarCode { get; set; }

        /// <summary>Width of a wide element as a multiple of a narrow one.</summary>
        public double BarCodeWidgeToNarrowRatio { get; set; }

        /// <summary>Width of a narrow element, in page units.</summary>
        public double BarCodeWeight { get; set; }

        /// <summary>Height of the bars, in page units.</summary>
        public int BarCodeHeight { get; set; }

        /// <summary>
        /// Lower-case letters are encoded as upper case; a character that Code 39 cannot encode
        /// throws ArgumentException.
        /// </summary>
        public string GetPaintBarString()
        {
            string text = "*" + BarCode.ToUpperInvariant() + "*";
            StringBuilder bars = new StringBuilder();
            foreach (char c in text)
            {
                string pattern;
                if (!Patterns.TryGetValue(c, out pattern))
                {
                    throw new ArgumentException("Code 39 cannot encode '" + c + "'.");
                }
                if (bars.Length > 0)
                {
                    bars.Append('0');
                }
                bars.Append(pattern);
            }
            return bars.ToString();
        }
    }
}

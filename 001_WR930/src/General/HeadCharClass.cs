/*
 * Turns a string into the initial letters of its Chinese characters and leaves other characters
 * unchanged. GetHeadCharacters tests each character with IsChineseCharacters and encodes the
 * Chinese ones in GB2312. It then folds the two bytes into a four-digit code and gets the letter
 * from FirstLetter. StaticGetHeadCharacters does the same through a new instance.
 */
using System;
using System.Text;

namespace WR930.General
{
    public class HeadCharClass
    {
        /// <summary>
        /// check the character is chinese character
        /// </summary>
        public bool IsChineseCharacters(string chrStr)
        {
            // Matches any character from 一 to 龥, so a longer string counts if any one of its
            // characters is in range; GetHeadCharacters only passes single characters.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[一-龥]");
            return regex.IsMatch(chrStr);
        }

        /// <summary>
        /// get The Head Characters of input string
        /// </summary>
        public string GetHeadCharacters(string chrStr)
        {
            // The result is built by appending one piece per input character, so an empty input
            // returns an empty string.
            string ch = string.Empty;

            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("gb2312");
            for (int i = 0; i < chrStr.Length; i++)
            {
                // Non-Chinese characters are copied as they are, so "A1中" keeps "A1" and adds one
                // letter for 中.
                if (!IsChineseCharacters(chrStr.Substring(i, 1)))
                {
                    ch += chrStr.Substring(i, 1);
                    continue;
                }

                byte[] btChr = enc.GetBytes(chrStr.Substring(i, 1));
                // A character that encodes to fewer than two bytes adds nothing, so it is dropped
                // rather than copied.
                if (btChr.Length < 2)
                    continue;

                // Subtracting 160 turns each byte into a row or position number. Bytes 0xB0 0xA1
                // give 16 and 1, so iChr = 1601, which maps to "A".
                int iChr = (btChr[0] - 160) * 100 + (btChr[1] - 160);

                // FirstLetter returns an empty string for codes outside its table, so such a
                // character also disappears from the result.
                ch += FirstLetter(iChr);
            }

            return ch;

        }

        /// <summary>
        /// FirstLetter
        /// </summary>
        public string FirstLetter(int nCode)
        {
            // The ranges are half-open and tested in order, so each code matches at most one. For
            // example, 1636 gives "A" and 1637 gives "B", while codes below 1601 or at 5590 and
            // above fall through to "".
            if (nCode >= 1601 && nCode < 1637) return "A";
            if (nCode >= 1637 && nCode < 1833) return "B";
            if (nCode >= 1833 && nCode < 2078) return "C";
            if (nCode >= 2078 && nCode < 2274) return "D";
            if (nCode >= 2274 && nCode < 2302) return "E";
            if (nCode >= 2302 && nCode < 2433) return "F";
            if (nCode >= 2433 && nCode < 2594) return "G";
            if (nCode >= 2594 && nCode < 2787) return "H";
            if (nCode >= 2787 && nCode < 3106) return "J";
            if (nCode >= 3106 && nCode < 3212) return "K";
            if (nCode >= 3212 && nCode < 3472) return "L";
            if (nCode >= 3472 && nCode < 3635) return "M";
            if (nCode >= 3635 && nCode < 3722) return "N";
            if (nCode >= 3722 && nCode < 3730) return "O";
            if (nCode >= 3730 && nCode < 3858) return "P";
            if (nCode >= 3858 && nCode < 4027) return "Q";
            if (nCode >= 4027 && nCode < 4086) return "R";
            if (nCode >= 4086 && nCode < 4390) return "S";
            if (nCode >= 4390 && nCode < 4558) return "T";
            if (nCode >= 4558 && nCode < 4684) return "W";
            if (nCode >= 4684 && nCode < 4925) return "X";
            if (nCode >= 4925 && nCode < 5249) return "Y";
            if (nCode >= 5249 && nCode < 5590) return "Z";

            return "";

        }

    public static  string StaticGetHeadCharacters(string chrStr)
    {
        // The class holds no fields, so a fresh instance per call gives the same result as any
        // other instance.
        HeadCharClass headChrClass = new HeadCharClass();
        return headChrClass.GetHeadCharacters(chrStr);
    }

    }//class
}//namespace

/*
 * Shapes Arabic text for a renderer that lays characters out left to right and does not join them.
 * convert splits the input on '\n', wraps each line at spaces into pieces of about lineCharsCount
 * characters with SplitLine, and passes each piece to convertLine. convertLine first reverses
 * every non-Arabic run and swaps bracket pairs. It then walks the line from its end, giving each
 * Arabic letter the contextual form its neighbours call for and folding lam with a following alef
 * into one ligature. The result is in visual left-to-right order. All state lives in static lookup
 * tables that are only read.
 */
using System;
using System.Text;


public class ArabicBidi
{
    #region Static data fields
    /// <summary>
    /// Number of entries that index_of and check_con scan in form_0; it matches the 36 entries each
    /// form table holds.
    /// </summary>
    static int count = 36;
    /// <summary>
    /// Base letters. A letter's index here picks its shape at the same index in form_1, form_2 and
    /// form_3, so all four tables must stay in the same order.
    /// </summary>
    static char[] form_0 = { 'ا', 'ب', 'ة', 'ت', 'ث', 'ج', 'ح', 'خ', 'د', 'ذ', 'ر', 'ز', 'س', 'ش', 'ص', 'ض', 'ط', 'ظ', 'ع', 'غ', 'ف', 'ق', 'ك', 'ل', 'م', 'ن', 'ه', 'و', 'ي', 'ى', 'ؤ', 'ئ', 'أ', 'إ', 'آ', 'ـ' };
    /// <summary>
    /// Shape used when the previous letter joins to this one and the next character is not a letter
    /// in form_0.
    /// </summary>
    static char[] form_1 = { 'ﺎ', 'ﺐ', 'ﺔ', 'ﺖ', 'ﺚ', 'ﺞ', 'ﺢ', 'ﺦ', 'ﺪ', 'ﺬ', 'ﺮ', 'ﺰ', 'ﺲ', 'ﺶ', 'ﺺ', 'ﺾ', 'ﻂ', 'ﻆ', 'ﻊ', 'ﻎ', 'ﻒ', 'ﻖ', 'ﻚ', 'ﻞ', 'ﻢ', 'ﻦ', 'ﻪ', 'ﻮ', 'ﻲ', 'ﻰ', 'ﺆ', 'ﺊ', 'ﺄ', 'ﺈ', 'ﺂ', 'ـ' };
    /// <summary>
    /// Shape used when the previous letter does not join but the next character is a letter in
    /// form_0.
    /// </summary>
    static char[] form_2 = { 'ﺍ', 'ﺑ', 'ﺔ', 'ﺗ', 'ﺛ', 'ﺟ', 'ﺣ', 'ﺧ', 'ﺩ', 'ﺫ', 'ﺭ', 'ﺯ', 'ﺳ', 'ﺷ', 'ﺻ', 'ﺿ', 'ﻃ', 'ﻇ', 'ﻋ', 'ﻏ', 'ﻓ', 'ﻗ', 'ﻛ', 'ﻟ', 'ﻣ', 'ﻧ', 'ﻫ', 'ﻭ', 'ﻳ', 'ﻯ', 'ﺅ', 'ﺋ', 'ﺃ', 'ﺇ', 'ﺁ', 'ـ' };
    /// <summary>
    /// Shape used when the previous letter joins and the next character is also a letter in form_0.
    /// </summary>
    static char[] form_3 = { 'ﺎ', 'ﺒ', 'ﺔ', 'ﺘ', 'ﺜ', 'ﺠ', 'ﺤ', 'ﺨ', 'ﺪ', 'ﺬ', 'ﺮ', 'ﺰ', 'ﺴ', 'ﺸ', 'ﺼ', 'ﻀ', 'ﻄ', 'ﻈ', 'ﻌ', 'ﻐ', 'ﻔ', 'ﻘ', 'ﻜ', 'ﻠ', 'ﻤ', 'ﻨ', 'ﻬ', 'ﻮ', 'ﻴ', 'ﻰ', 'ﺆ', 'ﺌ', 'ﺄ', 'ﺈ', 'ﺂ', 'ـ' };

    /// <summary>
    /// Letters that do not join to the letter after them; check_con returns false for these, so the
    /// following letter takes an unjoined shape.
    /// </summary>
    static char[] noncon = { 'ا', 'ة', 'د', 'ذ', 'ر', 'ز', 'و', 'ى', 'ؤ', 'ء', 'أ', 'إ', 'آ' };
    
    /// <summary>
    /// Diacritics. convertLine looks past one of them when it picks neighbours and copies them
    /// through unchanged; IsArabic counts them as Arabic.
    /// </summary>
    static char[] tashkeel = { 'َ', 'ً', 'ِ', 'ٍ', 'ُ', 'ٌ', 'ّ', 'ْ' };
    /// <summary>
    /// Only '\n' splits lines, so a '\r' before it stays at the end of the line.
    /// </summary>
    static char[] seps = { '\n' };
    /// <summary>
    /// Punctuation that belongs neither to Arabic nor to a non-Arabic run; FlipNoneBidiChars leaves
    /// these in place, so only the whole-line reversal moves them.
    /// </summary>
    static char[] simpoles = { '/', '.', '-', '+', '!', '?', '(', ')', '>', '<', '"', '\'', ',', '،', '؛' };

    #endregion

    #region Public static methods

    /// <summary>
    /// Rejoins the shaped pieces with '\n' and adds no newline after the last input line, so the
    /// output has as many line breaks as the wrapping produces.
    /// </summary>
    public static string convert(string in_text, int lineCharsCount)
    {

        StringBuilder sb = new StringBuilder(string.Empty); //出力用StringBuilder
        string[] lines = in_text.Split(seps);

        for (int i = 0; i < lines.Length; i++)
        {
            // SplitLine returns null when it works out no piece count above zero; the whole line
            // is then shaped as one.
            string[] sub_lines = SplitLine(lines[i], lineCharsCount);
            if (sub_lines == null)
            {
                sb.Append(convertLine(lines[i]));
                if (i < lines.Length - 1)
                {
                    sb.Append("\n");
                }
            }
            else
            {
                for (int k = 0; k < sub_lines.Length; k++)
                {
                    sb.Append(convertLine(sub_lines[k]));
                    if (k < sub_lines.Length - 1)
                    {
                        sb.Append("\n");
                    }
                    else if (i < lines.Length - 1)   //the last line
                    {
                        sb.Append("\n");
                    }
                }
            }

        }

        return sb.ToString();

    } // convert


    /// <summary>
    /// Example with no spaces: "abcdefgh" and chars 4. The count is 2. At j=3 no space has been
    /// seen, so the cut falls at j and gives "abcd". The rest, "efgh", is written as the last part.
    /// </summary>
    public static string[] SplitLine(string line, int chars)
    {
        string[] retVal = null;
        if (line.Length <= chars)
        {
            retVal = new string[1];
            retVal[0] = line;
            return retVal;
        }

        // Ceiling of length / chars, e.g. 10 characters at 4 per piece gives 2 and then 3.
        int nArrSize = line.Length / chars;
        if (line.Length > chars * nArrSize)
        {
            nArrSize++;
        }

        if (nArrSize > 0)
        {
            int spaceIdx = 0;
            int lastSpace = 0;
            int i = 0;
            int j = 0;
            int counter = 0;
            retVal = new string[nArrSize];
            //clear
            for (i = 0; i < nArrSize; i++)
            {
                retVal[i] = string.Empty;
            }

            i = 0;
            for (j = 0; j < line.Length; j++)
            {
                // Remembers the latest space, so a cut can fall back to the word boundary before
                // the limit.
                if (line[j] == ' ')
                {
                    spaceIdx = j;
                }

                counter++;

                if (counter >= chars)
                {
                    // There is no space since the previous cut, so the cut falls inside the word,
                    // after j, and the piece keeps the character at j.
                    if (spaceIdx <= lastSpace)
                    {
                        spaceIdx = j;
                    }

                    // When the cut is at a space, the piece ends just before that space.
                    retVal[i++] = line.Substring(lastSpace, (line[spaceIdx] == ' ' ? spaceIdx : spaceIdx + 1) - lastSpace);
                    // The next piece starts after the cut and after any further spaces, so it
                    // never begins with a space; j moves on by the same amount.
                    lastSpace = spaceIdx + 1;
                    while (lastSpace < line.Length && line[lastSpace] == ' ')
                    {
                        lastSpace++;
                    }

                    j = j + (lastSpace - spaceIdx);
                    counter = 0;
                }
            } // for

            //last part
            if ((line.Length - lastSpace) > 0)
            {
                retVal[nArrSize - 1] = line.Substring(lastSpace, line.Length - lastSpace);
            }

        } // nArrSize

        return retVal;

    }


    public static string convertLine(string in_text)
    {
        //Flip non arabic runs to show them correct when the line becomes opposite
        in_text = FlipNoneBidiChars(in_text);

        StringBuilder sbuf = new StringBuilder(string.Empty);//出力用StringBuilder

        // Because the walk runs from the end of the string, bef is the character that follows c in
        // the string and aft is the one that precedes it; -1 marks no neighbour.
        int c = -1, bef = -1, aft = -1;
        int i, l, u;



        l = in_text.Length;
        // i runs from 1 to l and c is in_text[l - i], so the output is built in reverse character
        // order.
        for (i = 1; i < l + 1; i++)
        {

            if (i > 1)
            {
                bef = in_text[l - (i - 1)];
                // Looks past a single diacritic to the letter beyond it; a second diacritic in a
                // row is not skipped.
                if (check_tashkeel(bef) && i > 2)
                {
                    bef = in_text[l - (i - 2)];
                }
            }
            else
            {
                bef = -1;
            }


            c = in_text[l - i];
            if (i < l)
            {
                aft = in_text[l - (i + 1)];
                if (check_tashkeel(aft) && i < l - 1)
                {
                    aft = in_text[l - (i + 2)];
                }
            }
            else
            {
                aft = -1;
            }


            // Characters that are not letters in form_0, including diacritics, spaces and Latin
            // text, are copied unchanged.
            u = index_of(c);

            if (u < 0) sbuf.Append((char)c);
            else
            {
                // An alef preceded by lam is dropped here, because the lam writes the combined
                // ligature when its turn comes.
                if ((c == '\u0627' && aft == '\u0644') ||//(ل(ا
                        (c == '\u0623' && aft == '\u0644') ||//(أ(ل
                        (c == '\u0625' && aft == '\u0644') ||//(إ(ل
                        (c == '\u0622' && aft == '\u0644')) continue;//(آ(ل
                else
                 if (c == '\u0644' && bef == '\u0627' && !check_con(aft)) sbuf.Append("\uFEFB");
                //وهو(ل(ا-last
                else

                    if (c == '\u0644' && bef == '\u0627' && check_con(aft)) sbuf.Append("\uFEFC"); else
                    if (c == '\u0644' && bef == '\u0623' && !check_con(aft)) sbuf.Append("\uFEF7"); else
                    if (c == '\u0644' && bef == '\u0623' && check_con(aft)) sbuf.Append("\uFEF8"); else
                    if (c == '\u0644' && bef == '\u0625' && !check_con(aft)) sbuf.Append("\uFEF9"); else
                    if (c == '\u0644' && bef == '\u0625' && check_con(aft)) sbuf.Append("\uFEFA"); else
                    if (c == '\u0644' && bef == '\u0622' && !check_con(aft)) sbuf.Append("\uFEF5"); else
                    if (c == '\u0644' && bef == '\u0622' && check_con(aft)) sbuf.Append("\uFEF6"); else
                    if (!check_con(aft) && index_of(bef) < 0) sbuf.Append(form_0[u]); else
                    if (!check_con(aft) && index_of(bef) >= 0) sbuf.Append(form_2[u]); else
                    if (check_con(aft) && index_of(bef) >= 0) sbuf.Append(form_3[u]); else
                    if (check_con(aft) && index_of(bef) < 0) sbuf.Append(form_1[u]);
            }
        }
        return sbuf.ToString();
    } // convertLine

    #endregion // Public static methods





    #region Low-level static methods

    static int index_of(int ch)
    {
        char lookchar = (char)ch;
        for (int i = 0; i < count; i++) if (lookchar == form_0[i]) return i;
        return -1;
    }


    static bool check_tashkeel(int ch)
    {
        char lookchar = (char)ch;
        for (int j = 0; j < tashkeel.Length; j++)
        {
            if (lookchar == tashkeel[j])
            {
                return true;
            }
        }
        return false;
    }


    /// <summary>
    /// True only for a letter in form_0 that is not in noncon, so -1, diacritics, spaces and
    /// non-Arabic characters all count as not joining.
    /// </summary>
    static bool check_con(int ch)
    {
        char lookchar = (char)ch;
        bool found = false;
        for (int i = 0; i < count; i++)
        {
            if (lookchar == form_0[i])
            {
                found = true;
                break;
            }
        }

        for (int i = 0; i < noncon.Length; i++)
        {
            if (lookchar == noncon[i])
            {
                found = false;
                break;
            }
        }

        return found;

    }

    /// <summary>
    /// Matches ASCII letters only.
    /// </summary>
    static bool IsEng(char ch)
    {
        return (ch >= 'a' && ch <= 'z') || (ch >= 'A' && ch <= 'Z');
    }

    /// <summary>
    /// Matches ASCII digits only, not Arabic-Indic digits.
    /// </summary>
    static bool IsNumber(char ch)
    {
        return (ch >= '0' && ch <= '9');
    }

    static bool IsSimpole(char ch)
    {
        int len = simpoles.Length;
        for (int i = 0; i < len; i++)
        {
            if (ch == simpoles[i])
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Swaps mirrored pairs so they face the right way once the line is reversed: "(x)" becomes
    /// ")x(" here and reads "(x)" after reversal.
    /// </summary>
    private static string FlipBrases(string line)
    {
        int len = line.Length;
        char ch;
        StringBuilder sb = new StringBuilder(line);
        for (int i = 0; i < len; i++)
        {
            ch = sb[i];
            if (ch == '(') sb[i] = ')';
            else if (ch == ')') sb[i] = '(';
            else if (ch == '>') sb[i] = '<';
            else if (ch == '<') sb[i] = '>';
        }

        return sb.ToString();

    }

    /// <summary>
    /// A space counts as non-bidi here, but FlipNoneBidiChars starts no run at one, so the spaces
    /// on both sides of a run stay where they stand.
    /// </summary>
    private static bool IsNoneBidi(char ch)
    {
        return (!IsArabic(ch) && !IsSimpole(ch));
    }

    /// <summary>
    /// Reverses every run of non-arabic characters in a line, so that they
    /// read correctly once the whole line is reversed, and then flips the braces.
    /// </summary>
    /// <param name="line">- String - bidi string
    /// @return String - line with reversed non-arabic runs</param>
    private static string FlipNoneBidiChars(string line)
    {
        int fi;
        int len = line.Length, i = 0;

        // The do-while below reads sb[0] before any bounds check, so an empty line has to return
        // here.
        if (len == 0) return string.Empty;

        StringBuilder sb = new StringBuilder(line);

        do
        {

            // A run starts only at a non-space, non-Arabic, non-punctuation character, and it may
            // then take in inner spaces.
            if (IsNoneBidi(sb[i]) && sb[i] != ' ')
            {
                fi = i;
                while (i < len)
                {
                    char ch = sb[i];

                    if (IsNoneBidi(ch) || ch == ' ')
                    {
                        i++;
                    }
                    else
                    {
                        break;
                    }
                }
                // Drops trailing spaces from the run, so a space between it and Arabic text keeps
                // its position.
                while (i - fi > 0 && sb[i - 1] == ' ')
                {
                    i--;
                }

                // Example: "ab 12" is one run and becomes "21 ba"; after the whole line is
                // reversed it reads "ab 12" again.
                int ml = i - fi;
                if (ml > 0)
                {
                    // Reads from the untouched input; runs do not overlap, so that range still
                    // matches sb.
                    string subs = line.Substring(fi, ml);
                    for (int j = 0; j < ml; j++) sb[fi + j] = subs[(ml - 1) - j];

                }
            }
            // Skips the character that ended the run; it is a space or a bidi character, and
            // neither can start a run.
            i++;
        } while (i < len);

        return FlipBrases(sb.ToString());

    }

    /// <summary>
    /// True for any base letter in form_0 or any diacritic.
    /// </summary>
    static bool IsArabic(char ch)
    {
        int c = ch;
        int u = index_of(c);
        if (u < 0) return check_tashkeel(c);

        return true;
    }

    /// <summary>
    /// Reverses runs that start at an Arabic letter or diacritic and continue over Arabic
    /// characters and spaces, then swaps bracket pairs the same way FlipNoneBidiChars does.
    /// </summary>
    static string FlipArabicChars(string line)
    {
        int fi;
        int len = line.Length, i = 0;

        if (len == 0) return string.Empty;

        StringBuilder sb = new StringBuilder(line);

        do
        {

            if (IsArabic(sb[i]))
            {
                fi = i;
                while (i < len)
                {
                    char ch = sb[i];

                    if (IsArabic(ch) || ch == ' ')
                    {
                        i++;
                    }
                    else
                    {
                        break;
                    }
                }
                //for loop adds 1 after while and if len is the length
                //then i must be len-1
                if (i == len) i = len - 1;

                while (i - fi > 0 && sb[i] == ' ')
                {
                    i--;
                }

                int ml = i - fi;
                if (ml > 0)
                {
                    string subs = line.Substring(fi, ml);
                    for (int j = 0; j < ml; j++) sb[fi + j] = subs[(ml - 1) - j];

                }
            }
            i++;
        } while (i < len);

        return FlipBrases(sb.ToString());





    }
    #endregion // Low-level static methods
}//class ArabicBidi

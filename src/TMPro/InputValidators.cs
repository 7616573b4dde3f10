/*
 * Two TextMeshPro input validators. The first accepts only the digits 0 to 9 and appends them to
 * the end of the text. The second rejects non-digits and uses the current text length to add each
 * digit along with its phone-number punctuation. The result builds up as "(###) ###-####" and
 * leaves the caret just after what was added.
 */
using UnityEngine;


namespace TMPro {
    /// <summary>
    /// Class for validating a single digit integer.
    /// </summary>
    [System.Serializable]
    public class TMP_DigitValidator : TMP_InputValidator
    {
        // Custom text input validation function
        public override char Validate(ref string text, ref int pos, char ch)
        {
            // Check for valid characters and if found insert them.
            if (ch >= '0' && ch <= '9')
            {
                // Appends at the end and moves pos by one, whatever pos was before. Returning
                // (char)0 rejects the character.
                text += ch;
                pos += 1;
                return ch;
            }
            return (char)0;
        }
    }


    /// <summary>
    /// Input Validator that will automatically format entered phone number information into (###) ###-####
    /// </summary>
    [System.Serializable]
    public class TMP_PhoneNumberValidator : TMP_InputValidator
    {
        // Custom text input validation function
        public override char Validate(ref string text, ref int pos, char ch)
        {
            Debug.Log("Trying to validate...");

            // Check for valid characters and if found insert them.
            if (ch < '0' || ch > '9')
                return (char)0;

            int length = text.Length;

            // The loop runs once for each position up to the text length. Only the case equal to
            // the length changes the text, and pos ends at the value set by that last case.
            for (int i = 0; i < length + 1; i++)
            {
                switch (i)
                {
                    case 0:
                        // Trace: empty text and '5' give "(5" with pos 2. Then length 2 gives
                        // "(55", and length 3 gives "(555) " with pos 6.
                        if (i == length) text = "(" + ch;
                        pos = 2;
                        break;
                    case 1:
                        if (i == length) text = text + ch;
                        pos = 2;
                        break;
                    case 2:
                        if (i == length) text = text + ch;
                        pos = 3;
                        break;
                    case 3:
                        if (i == length) text = text + ch + ") ";
                        pos = 6;
                        break;
                    case 4:
                        // Lengths 4, 5 and 9 supply the punctuation themselves when the text lacks
                        // it at those points.
                        if (i == length) text = text + ") " + ch;
                        pos = 7;
                        break;
                    case 5:
                        if (i == length) text = text + " " + ch;
                        pos = 7;
                        break;
                    case 6:
                        if (i == length) text = text + ch;
                        pos = 7;
                        break;
                    case 7:
                        if (i == length) text = text + ch;
                        pos = 8;
                        break;
                    case 8:
                        // Length 8, as in "(555) 555", gets the digit plus "-", which makes length
                        // 10 and pos 10.
                        if (i == length) text = text + ch + "-";
                        pos = 10;
                        break;
                    case 9:
                        if (i == length) text = text + "-" + ch;
                        pos = 11;
                        break;
                    case 10:
                        if (i == length) text = text + ch;
                        pos = 11;
                        break;
                    case 11:
                        if (i == length) text = text + ch;
                        pos = 12;
                        break;
                    case 12:
                        if (i == length) text = text + ch;
                        pos = 13;
                        break;
                    case 13:
                        if (i == length) text = text + ch;
                        // Length 13 gets the last digit, which makes the full 14-character form.
                        pos = 14;
                        break;
                    // At 14 or more characters, the text is not changed and pos stays at 14.
                    default:
                        break;
                };

            }

            return ch;
        }
    }
}

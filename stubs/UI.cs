// A stand-in for Unity's UI and TextMeshPro, not the real thing: the labels, the dropdown and the
// input validator base that the scripts in src/ use.
using UnityEngine;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class TMP_Dropdown : Behaviour
    {
        /// <summary>
        /// The chosen option; -1 when a dropdown with a placeholder has no choice.
        /// </summary>
        public int value { get; set; }
    }

    public abstract class TMP_InputValidator
    {
        /// <summary>
        /// Takes one typed character into text at the caret pos; returns it, or char 0 to refuse it.
        /// </summary>
        public abstract char Validate(ref string text, ref int pos, char ch);
    }
}

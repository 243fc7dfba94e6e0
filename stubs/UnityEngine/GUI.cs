// A plain stand-in for the Unity engine, not the engine: immediate-mode boxes, recorded rather than drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIContent
    {
        public string text;

        public GUIContent(string text)
        {
            this.text = text;
        }
    }

    public class GUIStyle
    {
        public Font font;
        public int fontSize;
        public bool wordWrap;

        public GUIStyle()
        {
        }

        public GUIStyle(GUIStyle other)
        {
            font = other.font;
            fontSize = other.fontSize;
            wordWrap = other.wordWrap;
        }

        /// <summary>
        /// The height of the text at this width: each glyph is half the font size wide and each line
        /// the font size plus 2 high; with wordWrap on, words go to a new line where they would pass
        /// the width.
        /// </summary>
        public float CalcHeight(GUIContent content, float width)
        {
            float size = fontSize > 0 ? fontSize : 12;
            int perLine = System.Math.Max(1, (int)(width / (size / 2)));
            int lines = 0;

            foreach (string paragraph in content.text.Split('\n'))
            {
                int used = 0;
                lines++;

                foreach (string word in paragraph.Split(' '))
                {
                    int needed = used == 0 ? word.Length : used + 1 + word.Length;

                    if (wordWrap && used > 0 && needed > perLine)
                    {
                        lines++;
                        needed = word.Length;
                    }

                    used = needed;
                }
            }

            return lines * (size + 2);
        }
    }

    public class GUISkin
    {
        public GUIStyle box = new GUIStyle();
    }

    public static class GUI
    {
        /// <summary>
        /// The text of each box drawn in this frame's OnGUI, for the host.
        /// </summary>
        public static List<string> drawnBoxes = new List<string>();

        public static void Box(Rect position, GUIContent content, GUIStyle style)
        {
            drawnBoxes.Add(content.text);
        }
    }
}

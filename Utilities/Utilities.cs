///////////////////////////////////////////////////////////////////////
// Utilities.cs - console helpers shared by the MTF15 programs       //
///////////////////////////////////////////////////////////////////////

using System;

namespace Utilities
{
    public class Utilities
    {
        /// <summary>
        /// Writes text as a section title, underlined with a line of the given character.
        /// </summary>
        public static void title(string text, char underline)
        {
            Console.Write("\n  {0}", text);
            Console.Write("\n  {0}", new string(underline, text.Length));
        }
    }
}

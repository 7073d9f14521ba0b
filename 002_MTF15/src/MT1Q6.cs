/*
 * Passes a StringBuilder by ref to a method that swaps the caller's variable for a new builder
 * holding the same text, then checks whether the variable still refers to the first object and
 * whether the contents match.
 */
using System;
using System.Text;
using Utilities;

namespace MTF15
{
    class MT1Q6
    {
        static void changeObjectInCallersScope(ref StringBuilder arg)
        {
            string temp = arg.ToString();
            // Because arg is ref, this reassignment rebinds the caller's sb; the text stays the
            // same.
            arg = new StringBuilder(temp);
        }
        static void Main(string[] args)
        {
            Utilities.Utilities.title("MT2Q2 - Function that changes passed object", '=');
            StringBuilder sb = new StringBuilder("original state");
            // Keeps the first reference so it can be compared after the call.
            StringBuilder original = sb;
            Console.Write("\n  Original state of StringBuilder is \"{0}\"", sb.ToString());
            changeObjectInCallersScope(ref sb);
            Console.Write("\n  State of StringBuilder after call is \"{0}\"", sb.ToString());
            Console.WriteLine();
            // StringBuilder has no == overload, so this compares references, not text.
            if (original == sb)
                Console.Write("\n  object was not changed");
            else
                Console.Write("\n  object was changed");
            if (original.Equals(sb))
                Console.Write("\n  state of object was not changed");
            else
                Console.Write("\n  state of object was changed");
            Console.Write("\n\n");
        }
    }
}

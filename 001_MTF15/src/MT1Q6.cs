/*
 *  This module changes the state of an argument in the caller's scope 
 *  (side effect).  Callers should generally not rely  on side-effects.
 */
using Utilities;
using System;
using System.Text;

namespace MTF15
{
    internal class MT1Q6
    {
        //---------< change reference object's state >-----------------
        /*
         * This function changes the state of a StringBuilder object that 
         * is defined in a caller's scope, but which is passed by value.
         */
        private static void changStateOfArgumentInCallersScope(StringBuilder arg)
        {
            // The reference is copied but both copies point at the caller's StringBuilder, so the
            // caller sees this append; assigning a new object to arg here would not reach the
            // caller.
            arg.Append(" modified");
        }

        //---------< changes value object's state >--------------------
        /*
         * This function changes the state of a value object 
         * that is defined in the caller's scope, but which is passed by reference
         */
        private static void changStateOfArgumentInCallersScope(ref double arg)
        {
            // This writes straight into the caller's variable, so every call adds another 2.5.
            arg += 2.5;
        }
        /*
         * This main function demonstrate Function with side-effects
         */
        static void Main(string[] args)
        {
            Utilities.Utilities.title("MT1Q6 - Function with side-effects",'=');

            StringBuilder state = new StringBuilder("original state");                                     //state of StringBuilder

            Console.Write("\n  Original state of StringBuilder is \"{0}\"", state.ToString());
            // The same state object is printed after the call, now reading "original state
            // modified".
            changStateOfArgumentInCallersScope(state);

            Console.Write("\n  State of StringBuilder after call is \"{0}\"", state.ToString());

            Console.WriteLine();
            double pi = 3.1415927;
            Console.Write("\n  Original state of double is \"{0}\"", pi);
            // Without ref, the method would add to a private copy and pi would still print
            // 3.1415927; with ref it prints about 5.6415927.
            changStateOfArgumentInCallersScope(ref pi);
            Console.Write("\n  State of double after call is \"{0}\"", pi);
            Console.Write("\n\n");

        }
    }
}

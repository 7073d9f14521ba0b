/*
 * Separates defining processing from applying it: one method returns a swap delegate, another
 * invokes it on a PairOfStrings, and Main prints the fields before and after.
 */
using System;
using Utils = Utilities.Utilities;
namespace MTF15
{
  class PairOfStrings
  {
    public string s1 { get; set; } = "s1";
    public string s2 { get; set; } = "s2";
  }

  class MT3Q1
  {
    //----< define, but don't execute processing on t's data >-----

    static Action<PairOfStrings> FunctionThatDefinesProcessing()
    {
      Console.Write("\n  define processing");
      // The lambda captures nothing, so the returned delegate acts only on whatever pair it is
      // later given.
      return (PairOfStrings pos) =>
      {
        // temp keeps s1 after it is overwritten, so "first string"/"second string" become "second
        // string"/"first string".
        string temp = pos.s1;
        pos.s1 = pos.s2;
        pos.s2 = temp;
      };
    }
    //----< invoke action delegate on pair of strings >-----

    static void FunctionThatUsesProcessing(Action<PairOfStrings> act, PairOfStrings pos)
    {
      Console.Write("\n  use processing");
      /* don't need to store anonymous delegate */
      act(pos);
    }
    //----< process with temporary Action delegate >-----

    static void Main(string[] args)
    {
      Utilities.Utilities.title("MT2Q2 - Functions that define and invoke processing", '=');
      PairOfStrings pos = new PairOfStrings();
      pos.s1 = "first string";
      pos.s2 = "second string";

      Console.Write("\n  original value of s1 =   \"{0}\"", pos.s1);
      Console.Write("\n  original value of s2 =   \"{0}\"", pos.s2);

      Action<PairOfStrings> act = FunctionThatDefinesProcessing();
      // PairOfStrings is a class, so the delegate changes the same object Main holds, and the
      // later prints show the swapped values.
      FunctionThatUsesProcessing(act, pos);

      Console.Write("\n  Persistent value of s1 = \"{0}\"", pos.s1);
      Console.Write("\n  Persistent value of s2 = \"{0}\"", pos.s2);

      Console.Write("\n\n");
    }
  }
}

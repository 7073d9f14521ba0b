using System;
using Utilities;

namespace MTF15
{
  class Talker : Imt5q5
  {
    public string say()
    {
      return "an instance of Talker";
    }
  }
  class UseT<T> where T : class, Imt5q5, new()
  {
    public string say()
    {
      // The text names UseT<Talker> whatever T is, so it misreports other type arguments.
      return "an instance of UseT<Talker> using " + t.say();
    }
    /// <summary>
    /// Only new() lets this create T; class and Imt5q5 allow a reference type and calling say().
    /// </summary>
    private T t = new T();
  }

  class MT5Q5
  {
    static void Main(string[] args)
    {
      Utilities.Utilities.title("MT5Q5 - generic class with constraint", '=');
      UseT<Talker> ut = new UseT<Talker>();
      Console.Write("\n  {0}\n\n", ut.say());
    }
  }
  
  interface Imt5q5
  {
    string say();   
  }
}

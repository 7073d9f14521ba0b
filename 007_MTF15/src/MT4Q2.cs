/*
 * Deep-copies a container of named Widget objects: Main fills the original with five widgets,
 * clones it, prints the copy's names, then uses reference equality to report whether the container
 * and its list are distinct objects.
 */
using System;
using System.Collections.Generic;
using Utilities;

namespace MTF15
{
  class Widget
  {
    string name_ = null;
    public Widget(string name)
    {
      name_ = name;
    }
    public Widget clone() { return new Widget(name_); }
    public string show() { return name_; }
  }

  class MT3Q1
  {
    List<Widget> low { get; set; } = new List<Widget>();

    public void add(Widget wgt) { low.Add(wgt); }

    public void add(List<Widget> Low) { low.AddRange(Low); }

    /// <summary>
    /// Clones each Widget into a new list, so the copy shares neither its list nor any element with
    /// this one.
    /// </summary>
    MT3Q1 clone()
    {
      MT3Q1 result = new MT3Q1();
      List<Widget> tmp = new List<Widget>();
      foreach (Widget wgt in low)
        tmp.Add(wgt.clone());
      result.add(tmp);
      return result;
    }

    static void Main(string[] args)
    {
      Utilities.Utilities.title("MT2Q2 - Class that defines clone()", '=');
      MT3Q1 original = new MT3Q1();
      original.add(new List<Widget>{new Widget("Chico"), new Widget("Harpo"), new Widget("Groucho"),
        new Widget("Gummo"), new Widget("Zeppo") });

      MT3Q1 clone = original.clone();

      foreach (Widget wgt in clone.low)
        Console.Write("\n  {0}", wgt.show());
      Console.WriteLine();
      // Compares references; clone returns a new object, so the else branch runs.
      if (clone == original)
        Console.Write("\n  returned object not clone of original object");
      else 
        Console.Write("\n  returned clone of original object");
      // The clone appended into its own initialized list, so these references differ too.
      if (clone.low == original.low)
        Console.Write("\n  returned object's list is not clone of original object's list");
      else
        Console.Write("\n  returned object's list is clone of original object's list");
      Console.Write("\n\n");
    }
  }
}

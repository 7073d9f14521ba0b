/*
 * Prints MT1Q3's type name, namespace and method names, then calls doSomething twice through
 * reflection. The first call uses an instance created directly, and the second uses one built
 * through the parameterless constructor that reflection finds.
 */
using System;
using System.Reflection;
using Utilities;

namespace MTF15
{

    public class MT1Q3
    {
        public void doSomething()
        {
            Console.Write("\n  doing something");
        }

        /// <summary>
        /// Only the lookup and the call go through reflection here; Invoke fails unless the new
        /// MT1Q3 is an instance of t.
        /// </summary>
        private void invoke_doSomethingWithReflection_1(Type t)
        {
            MT1Q3 instance = new MT1Q3();
            MethodInfo method = t.GetMethod("doSomething");
            method.Invoke(instance, new object[] { });
        }
        private void invoke_doSomethingWithReflection_2(Type t)
        {
            // The empty Type array selects the parameterless constructor; GetConstructor returns
            // null if t has none.
            ConstructorInfo ctor = t.GetConstructor(new Type[] { });
            object instance = ctor.Invoke(new object[] { }); // instance of t
            MethodInfo method = t.GetMethod("doSomething");
            method.Invoke(instance, new object[] { });
        }
        static void Main(string[] args)
        {
            Utilities.Utilities.title("MT1Q3 - Simple Reflection", '=');
            MT1Q3 mT1Q3 = new MT1Q3();
            Type type = mT1Q3.GetType();
            Console.Write("\n  {0}", type);
            Console.Write("\n  t.Name: {0}", type.Name);
            Console.Write("\n  t.Namespace: {0}", type.Namespace);
            // Adding NonPublic and Static lists the private helpers and Main, not just public
            // instance methods.
            MethodInfo[] methods = type.GetMethods(
		      BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            foreach (MethodInfo m in methods)
                Console.Write("\n    {0}", m.Name);
            Console.WriteLine();

            Utilities.Utilities.title("Invoking discovered method", '-');
            mT1Q3.invoke_doSomethingWithReflection_1(type);
            mT1Q3.invoke_doSomethingWithReflection_2(type);
            Console.Write("\n\n");
        }
    }
}

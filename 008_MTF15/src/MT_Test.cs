///////////////////////////////////////////////////////////////////////
// MT_Test.cs - Final Examination Test Implementation                //
// ver 1.0                                                           //
///////////////////////////////////////////////////////////////////////

using System;
using System.Threading;
using System.Linq;

namespace MTF15
{
    /// <summary>
    /// Wraps a value type so every read and write happens under a lock on the wrapper, then has two
    /// threads add to one shared double, one adding 1.0 ten times and the other 2.0 ten times.
    /// Starting from 0.5, the final value is 0.5 + 10 + 20 = 30.5.
    /// </summary>
    public class ThreadSafe<T>
    where T : struct {
        /// <summary>
        /// Guarded by lock(this), the same object callers lock on, so callers can widen a critical
        /// section.
        /// </summary>
        T t_;

        public ThreadSafe(T t)
        {
            lock (this) { t_ = t; }
        }

        public T getValue()
        {
            lock (this) { return t_; }
        }

        public void setValue(T t)
        {
            lock (this) { t_ = t; }
        }
    }

    class MT_Test
    {
        static void Main(string[] args)
        {
            ThreadSafe<double> d = new ThreadSafe<double>(0.5);
            Action<ThreadSafe<double>> a1 = (t) =>
            {
                for (int i = 0; i < 10; ++i)
                {
                    // Holding the wrapper's own lock makes the read, add and write one step, so
                    // the other thread cannot store its sum in between.
                    lock (t) { t.setValue(t.getValue() + 1.0); }
                    // Read again after the lock is released, so the printed value may already
                    // include the other thread's addition.
                    Console.Write("\n  value of d = {0} on thread {1}", t.getValue(), Thread.CurrentThread.ManagedThreadId);
                    Thread.Sleep(10);
                }
            };
            Action<ThreadSafe<double>> a2 = (t) =>
            {
                for (int i = 0; i < 10; ++i)
                {
                    // The lock is re-entrant, so the nested getValue and setValue locks succeed on
                    // this thread.
                    lock (t) { t.setValue(t.getValue() + 2.0); }
                    Console.Write("\n  value of d = {0} on thread {1}", t.getValue(), Thread.CurrentThread.ManagedThreadId);
                    Thread.Sleep(5);
                }
            };
            Thread t1 = new Thread(() => a1(d));
            Thread t2 = new Thread(() => a2(d));
            t1.Start();
            t2.Start();
            // Both joins finish before the final read, so it sees every addition.
            t1.Join();
            t2.Join();
            Console.Write("\n  value of d = {0}", d.getValue());
            Console.Write("\n\n");
        }
    }
}

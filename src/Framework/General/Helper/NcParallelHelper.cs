/*
 * Runs an action for every element on thread-pool threads in batches. The caller is blocked until
 * a batch has finished before the next one starts, so at most pAnzahlThreads actions run at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace GalmeVio.Framework.General.Helper
{
    public static class NcParallelHelper
    {
        private static object mlock = 1;
        /// <summary>
        /// Uses batches of 64, the most handles WaitHandle.WaitAll accepts.
        /// </summary>
        public static void EachParallel<T>(this IEnumerable<T> list, Action<T> action)
        {
            EachParallel(list, 64, action);
        }

        public static void EachParallel<T>(this IEnumerable<T> list, int pAnzahlThreads, Action<T> action)
        {
            // Copies the input once, so counting and slicing below do not re-run the source.
            list = list.ToArray();
            int l_count = list.Count();
            if (l_count == 0)
            {
                return;// list is empty so nothing to do
            }
            if (l_count == 1)
            {
                action.Invoke(list.First());// list only contains one element don't even use threads
                return;
            }

            //list decomposition is rounded up which means that we only need one 

            // wait handle but could have multiple actions
            for (int parentCount = 0; parentCount * pAnzahlThreads < l_count; parentCount++)
            {
                // The batch index times the batch size gives the slice, e.g. 130 elements in
                // batches of 64 run as 64, 64 and 2.
                IEnumerable<T> l_elements = list.Skip(parentCount * pAnzahlThreads).Take(pAnzahlThreads);
                ManualResetEvent[] resetEvents = new ManualResetEvent[l_elements.Count()];
                int i2 = 0;
                foreach (T element in l_elements)
                {
                    resetEvents[i2] = new ManualResetEvent(false);

                    void Proc(object state)
                    {
                        int index = (int)((object[])state)[0];
                        T element2 = (T)((object[])state)[1];
                        action.Invoke(element2);
                        resetEvents[index].Set();
                    }

                    // The slot index travels in the state array because the callback runs later,
                    // after i2 has moved on; each callback sets only its own event.
                    System.Threading.ThreadPool.QueueUserWorkItem(Proc, new object[] { i2, element });
                    i2++;
                }
                try
                {
                    WaitHandle.WaitAll(resetEvents);// wait until each action is completed // this is why it won't work on an STA thread core because WaitAll needs a MTA thread core
                }
                catch (ArgumentNullException)
                {
                }
                foreach (ManualResetEvent resetEvent in resetEvents)
                {
                    resetEvent.Dispose();
                }
            }// for
        }
    }
}

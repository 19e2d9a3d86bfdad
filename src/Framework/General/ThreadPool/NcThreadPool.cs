/*
 * Runs named tasks on their own background threads, grouped so that each group has at most a fixed
 * number running at once. QueTask adds a task to the group's waiting list and tries to start one.
 * Each task thread calls back when it finishes, which frees its slot and starts the next waiting
 * task, so the queue drains without a polling loop. The waiting list also serves as the lock for
 * itself and for the running count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace GalmeVio.Framework.General.ThreadPool
{
    /// <summary>
    /// Erzeugt die Task-Gruppen des Programms.
    /// </summary>
    public class NcThreadPool
    {
        public NiTaskGroup TaskGroupErzeugen(string pName, int pAnzahlThreads)
        {
            return new NcTaskGroup(pName, pAnzahlThreads);
        }
    }

    /// <summary>
    /// Warteschlange von Tasks, die auf Hintergrund-Threads laufen, höchstens pAnzahlThreads zugleich.
    /// Eine Ausnahme eines Tasks wird ins Log geschrieben.
    /// </summary>
    public class NcTaskGroup : NiTaskGroup
    {
        private readonly List<NcTask> mWarteschlange = new List<NcTask>();
        private readonly string mName;
        private readonly int mAnzahlThreads;
        /// <summary>
        /// Counts the running tasks and is changed only under the lock on mWarteschlange.
        /// </summary>
        private int mLaufend;

        public NcTaskGroup(string pName, int pAnzahlThreads)
        {
            mName = pName;
            mAnzahlThreads = pAnzahlThreads;
        }

        public NiTask QueTask(string pName, Func<object, object> pMethode, object pParameter = null, NeTaskPrioritaet pPrioritaet = NeTaskPrioritaet.kLazy)
        {
            NcTask task = new NcTask(pName, pMethode, pParameter, pPrioritaet);
            lock (mWarteschlange)
                mWarteschlange.Add(task);
            NaechstenStarten();
            return task;
        }

        private void NaechstenStarten()
        {
            NcTask task;
            lock (mWarteschlange)
            {
                // With pAnzahlThreads at 0 or less, no task ever starts.
                if (mLaufend >= mAnzahlThreads || mWarteschlange.Count == 0)
                    return;
                // Bei gleicher Priorität gilt die Reihenfolge des Einreihens.
                task = mWarteschlange.OrderByDescending(t => t.Prioritaet).First();
                mWarteschlange.Remove(task);
                // The task is counted inside the lock before its thread starts, so two concurrent
                // calls cannot both take the last slot. With a limit of 2 and three tasks queued,
                // the third waits for the first callback.
                mLaufend++;
            }
            // The callback runs on the finishing task's own thread, inside its finally block.
            task.Starten(() =>
            {
                lock (mWarteschlange)
                    mLaufend--;
                NaechstenStarten();
            });
        }

        private class NcTask : NiTask
        {
            private readonly Func<object, object> mMethode;
            private readonly object mParameter;
            private Thread mThread;
            private volatile bool mBeendet;

            public string Name { get; private set; }
            public NeTaskPrioritaet Prioritaet { get; private set; }

            public bool Beendet
            {
                get { return mBeendet; }
            }

            public NcTask(string pName, Func<object, object> pMethode, object pParameter = null, NeTaskPrioritaet pPrioritaet = NeTaskPrioritaet.kLazy)
            {
                Name = pName;
                mMethode = pMethode;
                mParameter = pParameter;
                Prioritaet = pPrioritaet;
            }

            public void Starten(Action pFertig)
            {
                mThread = new Thread(() =>
                {
                    try
                    {
                        // A task cancelled while waiting still gets a thread and runs its
                        // callback, but it skips the method.
                        if (!mBeendet)
                            mMethode(mParameter);
                    }
                    catch (ThreadAbortException)
                    {
                        // Cancelling the abort lets the thread leave normally through finally, so
                        // the slot is freed.
                        Thread.ResetAbort();
                    }
                    catch (Exception tmpEx)
                    {
                        // The method's return value is discarded, and failures reach only the log,
                        // tagged with the task name.
                        NcEnvironment.Log.Error(tmpEx, false, "Task {0}", Name);
                    }
                    finally
                    {
                        mBeendet = true;
                        pFertig();
                    }
                });
                // As a background thread, a running task does not keep the process alive at exit.
                mThread.IsBackground = true;
                mThread.Name = Name;
                mThread.Start();
            }

            /// <summary>
            /// Ein wartender Task startet nicht mehr, ein laufender wird abgebrochen.
            /// </summary>
            public void TaskAbbrechen()
            {
                mBeendet = true;
                if (mThread != null && mThread.IsAlive)
                    mThread.Abort();
            }
        }
    }
}

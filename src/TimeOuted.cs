/*
 * Runs one piece of work with a time limit; Python's grading uses it so that a candidate's program
 * stuck in a loop cannot hold the grader.
 */
using System;
using System.Threading;

namespace GalneRa
{
    delegate void Dohandler();

    class TimeOuted
    {
        public Dohandler Do;

        /// <summary>Runs Do on its own thread and waits at most timeout; true when Do finished in time.</summary>
        public bool DoWithTimeout(TimeSpan timeout)
        {
            Thread worker = new Thread(() => Do()) { IsBackground = true };
            worker.Start();
            if (worker.Join(timeout))
            {
                return true;
            }
            worker.Abort();
            return false;
        }
    }
}

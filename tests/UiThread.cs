using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace MeterMonitor.Tests
{
    /// <summary>
    /// Runs test bodies on one long-lived UI thread that keeps pumping messages between tests. Every
    /// window (and the static windows of FormManager) is then owned by a thread that answers the
    /// Invoke calls with which readings from meter threads reach the forms.
    /// </summary>
    public static class UiThread
    {
        private static readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();

        static UiThread()
        {
            var t = new Thread(() =>
            {
                while (true)
                {
                    Action a;
                    if (_queue.TryTake(out a, 10))
                        a();
                    Application.DoEvents();
                }
            });
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        public static void Run(Action body)
        {
            ExceptionDispatchInfo error = null;
            var done = new ManualResetEventSlim();
            _queue.Add(() =>
            {
                try { body(); }
                catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                finally { done.Set(); }
            });
            if (!done.Wait(TimeSpan.FromMinutes(2)))
                throw new TimeoutException("The UI thread did not finish the test body.");
            if (error != null)
                error.Throw();
        }

        /// <summary>
        /// Pumps messages on the UI thread until the condition holds or the time runs out.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }
    }
}

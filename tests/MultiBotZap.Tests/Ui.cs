/*
 * Runs every UI body of the test run on one background STA thread. The static constructor starts
 * that thread, installs a WindowsFormsSynchronizationContext on it and runs a message loop. Run
 * posts a body to that context and blocks the calling test thread until the body ends or times
 * out. Until polls a condition while yielding, so the loop keeps handling messages.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MultiBotZap.Tests
{
    /// <summary>One WinForms thread for the whole run, pumping messages as the program's own does.</summary>
    public static class Ui
    {
        private static readonly SynchronizationContext context;

        static Ui()
        {
            // The constructor waits on ready until the thread has made the context; without that
            // wait, context could be read while still null.
            var ready = new ManualResetEventSlim();
            SynchronizationContext created = null;
            var thread = new Thread(() =>
            {
                created = new WindowsFormsSynchronizationContext();
                SynchronizationContext.SetSynchronizationContext(created);
                ready.Set();
                // Application.Run with no form pumps messages until the thread ends; IsBackground
                // keeps it from holding the process open.
                Application.Run();
            }) { IsBackground = true };
            // WinForms controls need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            context = created;
        }

        /// <summary>Runs the body on the WinForms thread and waits for it.</summary>
        public static T Run<T>(Func<Task<T>> body, int seconds = 60)
        {
            var done = new TaskCompletionSource<T>();
            // Post queues the body on the UI thread, and awaits inside it resume there because
            // that thread's context is set.
            context.Post(async _ =>
            {
                try { done.SetResult(await body()); }
                catch (Exception e) { done.SetException(e); }
            }, null);
            // Only the test thread blocks here. A body that threw faults done, so Wait rethrows it
            // as an AggregateException; on timeout the body keeps running.
            if (!done.Task.Wait(TimeSpan.FromSeconds(seconds))) throw new TimeoutException("the UI body did not finish");
            return done.Task.Result;
        }

        public static void Run(Func<Task> body, int seconds = 60) => Run(async () => { await body(); return 0; }, seconds);

        /// <summary>
        /// A plain action is wrapped as an already finished task so it can share the async path.
        /// </summary>
        public static void Run(Action body) => Run(() => { body(); return Task.FromResult(0); });

        /// <summary>Waits, letting the WinForms thread work, until the condition holds.</summary>
        public static async Task Until(Func<bool> condition, int seconds = 20)
        {
            // The deadline is measured on wall-clock time, 20 seconds by default.
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException("condition not reached");
                // Awaiting the delay, rather than sleeping, hands the thread back so UI messages
                // run between checks every 20 ms.
                await Task.Delay(20);
            }
        }
    }
}

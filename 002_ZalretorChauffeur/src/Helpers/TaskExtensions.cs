using System;
using System.Linq;
using System.Threading.Tasks;

namespace Zalretor.Chauffeur.Helpers
{
    public static class TaskExtensions
    {
        /// <summary>
        /// Raises the event on the thread pool, each handler in turn, and completes when all have run.
        /// A handler's exception is kept in the returned task.
        /// </summary>
        public static Task InvokeAsync(this EventHandler handler, object sender = null, EventArgs e = null)
        {
            if (handler == null)
            {
                return Task.CompletedTask;
            }

            var args = e ?? EventArgs.Empty;
            var calls = handler.GetInvocationList()
                .Cast<EventHandler>()
                .Select(h => Task.Run(() => h(sender, args)));

            return Task.WhenAll(calls);
        }

        /// <summary>
        /// Lets the task run on without waiting for it; its exception, if any, is observed so it isn't rethrown later.
        /// </summary>
        public static void RunAndIgnoreResult(this Task task)
        {
            task?.ContinueWith(t => { var ignored = t.Exception; }, TaskContinuationOptions.OnlyOnFaulted);
        }
    }
}

using System;
using VelbeLio;

namespace VelbeLioExample
{
    /// <summary>
    /// A caller of the order position store settings (005): keeps one shared settings object and
    /// takes a changed copy from each clone helper for a single save, leaving the shared one as it is.
    /// </summary>
    public static class Program
    {
        private static void logSaved() { }
        private static void refreshList() { }

        private static void print(string title, OrderPositionStoreInformation information)
        {
            Console.WriteLine("{0}: callback {1}, mode {2}, user value {3}", title,
                ((Delegate)information.PostExecuteCallback).Method.Name, information.AsynchronousMode, information.UserValue ?? "(none)");
        }

        public static int Main(string[] args)
        {
            var shared = new OrderPositionStoreInformation
            {
                PostExecuteCallback = (Action)logSaved,
                AsynchronousMode = AsynchronousMode.Asynchronous,
                UserValue = "task list"
            };
            print("shared", shared);
            print("CloneSetPostExecuteCallback", shared.CloneSetPostExecuteCallback((Action)refreshList));
            print("CloneSetUserValue", shared.CloneSetUserValue("bug list"));
            print("CloneSetAsynchronousMode", shared.CloneSetAsynchronousMode(AsynchronousMode.Synchronous));
            print("shared", shared);
            return 0;
        }
    }
}

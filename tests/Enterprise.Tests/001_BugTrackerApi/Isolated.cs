using System;

namespace Enterprise.Tests.BugTrackerApiTests
{
    /// <summary>
    /// Runs a test body in a new application domain. Under Mono, once System.Web's URL encoder has
    /// run in the tests' domain, that domain's application settings read empty, and the work-item
    /// server replacement no longer finds its data file; bodies that encode run here instead.
    /// The domains are not unloaded: Mono's domain unloading crashes the test host now and then.
    /// </summary>
    internal static class Isolated
    {
        public static void Run(CrossAppDomainDelegate body)
        {
            AppDomain domain = AppDomain.CreateDomain("Isolated test", null, AppDomain.CurrentDomain.SetupInformation);
            domain.DoCallBack(new Runner { Body = body }.Run);
        }

        /// <summary>
        /// Assertion exceptions are not serializable: their text comes back in a plain exception.
        /// </summary>
        [Serializable]
        private sealed class Runner
        {
            public CrossAppDomainDelegate Body;

            public void Run()
            {
                try
                {
                    Body();
                }
                catch (Exception x)
                {
                    throw new Exception(x.GetType().Name + ": " + x.Message + Environment.NewLine + x.StackTrace);
                }
            }
        }
    }
}

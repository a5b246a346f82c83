/*
 * Tests the clone setters of OrderPositionStoreInformation: each CloneSet method must give a new
 * object with one value changed and the others copied, while the original keeps every value it
 * had. CloneSetAsynchronousMode also replaces the user value, with the value passed or with null
 * when none is.
 */
using VelbeLio;
using Xunit;

namespace Enterprise.Tests.VelbeLioTests
{
    public class OrderPositionStoreInformationTests
    {
        /// <summary>
        /// Builds a fresh object on each call, with a distinct value in each of the four
        /// properties, so any copy that loses or swaps a value fails the equality checks.
        /// </summary>
        private static OrderPositionStoreInformation original()
        {
            return new OrderPositionStoreInformation
            {
                ThreadPoolManager = "pool",
                PostExecuteCallback = "callback",
                AsynchronousMode = AsynchronousMode.Asynchronous,
                UserValue = "user"
            };
        }

        [Fact]
        public void CloneSetters_ChangeTheCopyAndLeaveTheOriginal()
        {
            var information = original();

            var withCallback = information.CloneSetPostExecuteCallback("other");
            Assert.Equal("other", withCallback.PostExecuteCallback);
            Assert.Equal("pool", withCallback.ThreadPoolManager);
            Assert.Equal(AsynchronousMode.Asynchronous, withCallback.AsynchronousMode);
            Assert.Equal("user", withCallback.UserValue);

            var withUserValue = information.CloneSetUserValue(42);
            Assert.Equal(42, withUserValue.UserValue);
            Assert.Equal("callback", withUserValue.PostExecuteCallback);

            // The checks on the original come after both clones, so a setter that changed the
            // original and then copied it would fail here.
            Assert.NotSame(information, withCallback);
            Assert.Equal("callback", information.PostExecuteCallback);
            Assert.Equal("user", information.UserValue);
        }

        [Fact]
        public void CloneSetAsynchronousMode_OverwritesTheUserValue()
        {
            var information = original();

            var synchronous = information.CloneSetAsynchronousMode(AsynchronousMode.Synchronous);
            Assert.Equal(AsynchronousMode.Synchronous, synchronous.AsynchronousMode);
            Assert.Equal("pool", synchronous.ThreadPoolManager);
            // No user value was passed, so the clone's "user" is replaced with null even though
            // only the mode was asked to change.
            Assert.Null(synchronous.UserValue);
            Assert.Equal("callback", synchronous.PostExecuteCallback);

            var decide = information.CloneSetAsynchronousMode(AsynchronousMode.Decide, "new");
            Assert.Equal("new", decide.UserValue);
            // The original still holds Asynchronous and "user" after two mode clones.
            Assert.Equal(AsynchronousMode.Asynchronous, information.AsynchronousMode);
            Assert.Equal("user", information.UserValue);
        }
    }
}

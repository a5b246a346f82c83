/*
 * Uses reflection to check that each string handler property declared on RichEditClientSideEvents
 * starts empty, keeps what is assigned to it, and appears exactly once in GetEventNames, which
 * must also list EndCallback.
 */
using System.Linq;
using DevExpress.Web.ASPxRichEdit;
using Xunit;

namespace Enterprise.Tests.RichEditTests
{
    public class ClientSideEventsTests
    {
        [Fact]
        public void ClientSideEvents_KeepEachHandlerUnderTheNameTheyList()
        {
            var events = new RichEditClientSideEvents();
            // The DeclaringType filter drops inherited properties, so the count of 19 covers only
            // the handlers this class declares itself.
            var properties = typeof(RichEditClientSideEvents).GetProperties()
                .Where(p => p.DeclaringType == typeof(RichEditClientSideEvents) && p.PropertyType == typeof(string)).ToList();
            Assert.Equal(19, properties.Count);
            Assert.All(properties, p => Assert.Equal("", p.GetValue(events, null)));
            foreach (var property in properties)
                property.SetValue(events, "on" + property.Name, null);
            var names = events.GetEventNames();
            foreach (var property in properties)
            {
                Assert.Equal("on" + property.Name, property.GetValue(events, null));
                Assert.Contains(property.Name, names);
            }
            Assert.Equal(names.Count, names.Distinct().Count());
            Assert.Contains("EndCallback", names);
        }
    }
}

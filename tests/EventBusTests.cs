/*
 * Tests the factory and the readable type-name helpers, using a stub bus that only records the
 * queue name it was built with and accepts every other call.
 */
using GALDELOR.EventBus.Abstractions;
using GALDELOR.EventBus.Events;
using GALDELOR.EventBus.Extensions;
using Xunit;

namespace GALDELOR.EventBus.Tests
{
    public class EventBusTests
    {
        // The caller's part: a bus that only knows the queue it was made for.
        private class NamedBus : IEventBus
        {
            public string QueueName { get; set; }
            public Task CreateTopicAsync(string topic) => Task.CompletedTask;
            public bool Publish<T>(IntegrationEvent<T> @event) => true;
            public Task<bool> PublishAsync<T>(IntegrationEvent<T> data) => Task.FromResult(true);
            public void Subscribe<T>(string topic) where T : IEventBusHandler { }
        }

        [Fact]
        public void FactoryHandsBackTheBusTheDelegateMadeForEachName()
        {
            // The delegate stores the name it is given, so each assertion shows which name reached
            // it.
            var factory = new EventBusFactory(name => new NamedBus { QueueName = name });

            Assert.Equal("orders", ((NamedBus)factory.GetService("orders")).QueueName);
            Assert.Equal("payments", ((NamedBus)factory.GetService("payments")).QueueName);
        }

        [Theory]
        [InlineData(typeof(string), "String")]
        [InlineData(typeof(List<int>), "List<Int32>")]
        [InlineData(typeof(Dictionary<string, List<int>>), "Dictionary<String,List`1>")]
        public void TypeNameIsReadable(Type type, string expected)
        {
            Assert.Equal(expected, type.GetGenericTypeName());
        }

        [Fact]
        public void ObjectIsNamedByItsRuntimeType()
        {
            // Declared as object, so the expected name must come from the runtime type, not the
            // static one.
            object @event = new IntegrationEvent<int>();

            Assert.Equal("IntegrationEvent<Int32>", @event.GetGenericTypeName());
        }
    }
}

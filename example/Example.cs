/*
 * Runs one topic end to end: a factory-made in-memory bus gets a topic and a printing handler, two
 * events are published to it, and each event's readable type name is printed. The topic must exist
 * first, since subscribing and publishing index the topic map directly and would throw on an
 * unknown topic.
 */
#:project ../src/GALDELOR.EventBus.csproj
#:property Nullable=disable
#:property PublishAot=false
// This example plays the caller's part: an in-memory IEventBus and a handler, not a broker client.
using GALDELOR.EventBus;
using GALDELOR.EventBus.Abstractions;
using GALDELOR.EventBus.Events;
using GALDELOR.EventBus.Extensions;

var factory = new EventBusFactory(queueName => new InMemoryBus());
var bus = factory.GetService("orders");
await bus.CreateTopicAsync("created");
bus.Subscribe<PrintHandler>("created");

var first = new IntegrationEvent<int> { ID = "1", Topic = "created", Partition = 0, Message = 42 };
var second = new IntegrationEvent<string> { ID = "2", Topic = "created", Partition = 0, Message = "hello" };
bus.Publish(first);
await bus.PublishAsync(second);
Console.WriteLine(first.GetGenericTypeName());
Console.WriteLine(second.GetGenericTypeName());

class InMemoryBus : IEventBus
{
    /// <summary>
    /// Handler types per topic; subscribing the same type twice makes it run twice per event.
    /// </summary>
    private readonly Dictionary<string, List<Type>> _handlers = new();

    public Task CreateTopicAsync(string topic)
    {
        // Creating a topic again keeps the handlers already subscribed to it.
        _handlers.TryAdd(topic, new List<Type>());
        return Task.CompletedTask;
    }

    public bool Publish<T>(IntegrationEvent<T> @event) => PublishAsync(@event).GetAwaiter().GetResult();

    public async Task<bool> PublishAsync<T>(IntegrationEvent<T> data)
    {
        var handled = true;
        foreach (var type in _handlers[data.Topic])
        {
            var handler = (IEventBusHandler)Activator.CreateInstance(type);
            // A fresh handler is created for each event; the result is true only if every handler
            // returns true, and true when none is subscribed. Message 42 arrives as "42".
            handled &= await handler.HandleAsync(data.Topic, data.Message?.ToString());
        }
        return handled;
    }

    public void Subscribe<T>(string topic) where T : IEventBusHandler => _handlers[topic].Add(typeof(T));
}

class PrintHandler : IEventBusHandler
{
    public Task<bool> HandleAsync(string topic, string message)
    {
        Console.WriteLine($"{topic}: {message}");
        return Task.FromResult(true);
    }
}

/*
 * Declares an event bus contract for creating topics, publishing typed events synchronously or
 * asynchronously, and subscribing handler types to topics.
 */
using GALDELOR.EventBus.Events;

namespace GALDELOR.EventBus.Abstractions
{
    public interface IEventBus
    {
        Task CreateTopicAsync(string topic);

        bool Publish<T>(IntegrationEvent<T> @event);

        Task<bool> PublishAsync<T>(IntegrationEvent<T> data);

        void Subscribe<T>(string topic) where T : IEventBusHandler;
    }
}

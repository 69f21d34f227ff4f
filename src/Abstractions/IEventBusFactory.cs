/*
 * Contract for obtaining an event bus instance for a given queue name.
 */
namespace GALDELOR.EventBus.Abstractions
{
    public interface IEventBusFactory
    {
        IEventBus GetService(string queueName);
    }
}

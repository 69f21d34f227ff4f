/*
 * Handler contract that receives a topic and its message as a string and returns a boolean
 * asynchronously.
 */
namespace GALDELOR.EventBus.Abstractions
{
    public interface IEventBusHandler
    {
        Task<bool> HandleAsync(string topic, string message);
    }
}

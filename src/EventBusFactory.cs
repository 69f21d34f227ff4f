/*
 * Resolves event buses by passing each queue name to a delegate supplied at construction.
 */
using GALDELOR.EventBus.Abstractions;

namespace GALDELOR.EventBus
{
    public class EventBusFactory : IEventBusFactory
    {
        private Func<string, IEventBus> _eventBusFactory = null;
        public EventBusFactory(Func<string, IEventBus> eventBusFactory = null)
        {
            _eventBusFactory = eventBusFactory;
        }

        public IEventBus GetService(string queueName)
        {
            // A delegate must be supplied at construction, because with the null default this call
            // throws NullReferenceException.
            return _eventBusFactory(queueName);
        }
    }
}

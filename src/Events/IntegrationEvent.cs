/*
 * Carries a typed payload along with an identifier, a topic and a partition number.
 */
namespace GALDELOR.EventBus.Events
{
    public class IntegrationEvent<T>
    {
        public string ID { get; set; }
        public string Topic { get; set; }
        public int Partition { get; set; }
        public T Message { get; set; }
        public IntegrationEvent() { }
    }
}

/*
 * Builds readable type names, writing a generic type as its base name followed by its argument
 * names in angle brackets.
 */
namespace GALDELOR.EventBus.Extensions
{
    public static class GenericTypeExtensions
    {
        public static string GetGenericTypeName(this Type type)
        {
            string nameType = string.Empty;

            if (type.IsGenericType)
            {
                // Only each argument's short Name is used, so a nested generic argument keeps its
                // backtick form, such as List`1.
                string generic = string.Join(",", type.GetGenericArguments().Select(t => t.Name).ToArray());

                // Cuts the arity suffix at the backtick, so Dictionary`2 with string and int
                // becomes Dictionary<String,Int32>.
                nameType = type.Name.Remove(type.Name.IndexOf('`')) + "<" + generic + ">";
            }
            else
            {
                nameType = type.Name;
            }

            return nameType;
        }

        public static string GetGenericTypeName(this object @object)
        {
            // Formats the runtime type of the object rather than its declared type.
            return @object.GetType().GetGenericTypeName();
        }
    }
}

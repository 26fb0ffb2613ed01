// Stands in for the DevExpress.Utils.Extensions collection helper the program calls on its row
// lists: IndexOf with a condition, the position of the first item that meets it.
namespace DevExpress.Utils.Extensions
{
    public static class CollectionExtensions
    {
        /// <summary>The index of the first item for which predicate is true, or -1.</summary>
        public static int IndexOf<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            int index = 0;
            foreach (T item in source)
            {
                if (predicate(item)) return index;
                index++;
            }
            return -1;
        }
    }
}

/*
 * Copies every entry of the second dictionary into the first. Values for keys present in both are
 * overwritten, and the second dictionary is left unchanged.
 */
namespace Entities.NewInstructions.Helpers
{
    public static class DictionaryExtensionMethods
    {
        public static void Merge<TKey,TValue>(this IDictionary<TKey,TValue> primaryDictionary, IDictionary<TKey,TValue> mergingDictionary)
        {
            foreach(var item in mergingDictionary)
            {
                primaryDictionary[item.Key] = item.Value;
            }
        }
    }
}

/*
 * Generic list of transforms exposed through IDataTransformList, so callers can create, count and
 * fetch items without knowing the concrete type.
 */
using System.Collections.Generic;
using CyvaLix.DataTransform.Interfaces;

namespace CyvaLix.DataTransform.Class
{
    class DataTransformList<T> : IDataTransformList where T : IDataTransform, new()
    {
        private List<T> items = new List<T>();

        /// <summary>
        /// Creates a fresh T, appends it and returns it, so the caller configures the stored
        /// instance in place.
        /// </summary>
        public IDataTransform Add()
        {
            T item = new T();
            items.Add(item);
            return item;
        }

        public int Count()
        {
            return items.Count;
        }

        public IDataTransform Item(int index)
        {
            return items[index];
        }
    }
}

/*
 * Minimal list contract for creating, counting and indexing transforms.
 */
namespace CyvaLix.DataTransform.Interfaces
{
    public interface IDataTransformList
    {
        IDataTransform Add();

        IDataTransform Item(int index);

        int Count();
    }
}

/*
 * Contract for one analog transform: formula type, coefficients, source and target columns, and an
 * applied flag set by the service.
 */
namespace CyvaLix.DataTransform.Interfaces
{
    public interface IDataTransform
    {
        DataTransformType transformType { get; set; }
        float A { get; set; }
        float B { get; set; }
        float C { get; set; }
        Database.Column x { get; set; }
        Database.Column y { get; set; }
        Database.Column z { get; set; }
        Database.Column targetColumn { get; set; }
        bool applied { get; set; }
    }
}

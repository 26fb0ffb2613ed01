/*
 * Holds one equivalent circuit used for fitting: a numeric ID, a description and its raw byte
 * data. Name joins the ID and the description, so for example ID 3 with description RC gives "3.
 * RC".
 */
namespace Entities.NewInstructions.Parameters.OrdinalStringParameters.Analysis;

public class EquivalentCircuitDefinition
{
    public EquivalentCircuitDefinition(int analysisFitId, string description, byte[] data)
    {
        this.AnalysisFitId = analysisFitId;
        this.Description = description;
        this.Data = data;
    }

    public int AnalysisFitId { get; set; }
    public string Description { get; set; }
    public byte[] Data { get; set; }
    
    /// <summary>
    /// We unpack the name here so that we dont have to do it twice
    /// </summary>
    public string Name => $"{AnalysisFitId}. {Description}";
}

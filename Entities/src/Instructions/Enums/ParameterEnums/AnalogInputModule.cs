/*
 * Lists analog input modules as 0 to 10, with AnIn as the default. Unlike its siblings it has no
 * Description attributes.
 */
namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum AnalogInputModule
    {
        AnIn = 0,
        Pda,
        mPda,
        sPda,
        PdaT,
        RefT,
        CoinT,
        TCMK,
        OctoPdaT,
        OctoPpeT,
        CellT
    }
}

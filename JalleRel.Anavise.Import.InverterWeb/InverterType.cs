/*
 * Inverter types that the first line of an InverterWeb file can name.
 */
namespace JalleRel.Anavise.Import.InverterTools
{
    public enum InverterType
    {
        SolarMax,
        SolarMax600,
        SolarMax1100,
        SolarStar
    }
}

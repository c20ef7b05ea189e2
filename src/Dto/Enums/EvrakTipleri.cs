/*
 * Byte-backed document kinds: Fis is 0, Fatura 1, Iade 2.
 */
namespace NorsaVio.IngenicoApi.Dto.Enums
{
    public enum EvrakTipleri : byte
    {
        Fis,
        Fatura,
        Iade
    }
}

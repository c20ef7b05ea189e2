/*
 * Numeric ISO 4217 currency codes, with zero meaning no currency.
 */
namespace NorsaVio.IngenicoApi.Service
{
    public enum ECurrency
    {
        CURRENCY_NONE = 0,
        CURRENCY_TL = 949,
        CURRENCY_DOLAR = 840,
        CURRENCY_EU = 978,
        CURRENCY_GPR = 826
    }
}

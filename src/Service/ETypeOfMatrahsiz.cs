/*
 * Matrahsiz types 1 to 4: ilac, muayene, muayene recete and invoice collection.
 */
namespace NorsaVio.IngenicoApi.Service
{
    public enum ETypeOfMatrahsiz
    {
        MATRAHSIZ_TYPE_ILAC = 1,
        MATRAHSIZ_TYPE_MUAYANE = 2,
        MATRAHSIZ_TYPE_MUAYANE_RECETE = 3,
        MATRAHSIZ_TYPE_INVOICE_COLLECTION = 4

    }
}

/*
 * Discount subtype codes 1 to 4: banking, receipt, banking matrahsiz and VAS.
 */
namespace NorsaVio.IngenicoApi.Service
{
    public enum DiscountSubtypes
    {
        DICOUNT_SUBTYPE_BANKING_INDIRIM = 1,
        DICOUNT_SUBTYPE_RECEIPT_INDIRIM = 2,
        DICOUNT_SUBTYPE_BANKING_INDIRIM_MATRAHSIZ = 3,
        DICOUNT_SUBTYPE_VAS_INDIRIM = 4
    }
}

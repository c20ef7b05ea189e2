/*
 * Transaction fiscal types 0 to 4: sale, refund, void, non-fiscal sale and info.
 */
namespace NorsaVio.IngenicoApi.Service
{
    public enum ETransactionFiscalType
    {
        TRANSACTION_FISCAL_TYPE_SALE = 0,
        TRANSACTION_FISCAL_TYPE_REFUND = 1,
        TRANSACTION_FISCAL_TYPE_VOID = 2,
        TRANSACTION_FISCAL_TYPE_NON_FISCAL_SALE = 3,
        TRANSACTION_FISCAL_TYPE_INFO = 4
    }
}

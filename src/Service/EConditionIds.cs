/*
 * Condition ids: 1 for payment total, 2 for ticket-payment completion.
 */
namespace NorsaVio.IngenicoApi.Service
{
    public enum EConditionIds
    {
        GMP3_CONTITION_ID_PAYMENT_TOTAL_AMOUNT = 1,
        GMP3_CONTITION_ID_IS_TICKET_PAYMENT_COMPLETED = 2
    }
}

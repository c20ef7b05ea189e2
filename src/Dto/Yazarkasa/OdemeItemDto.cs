/*
 * One payment: a PaymentTypes kind, an index number and an amount.
 */
using NorsaVio.IngenicoApi.Dto.Enums;

namespace NorsaVio.IngenicoApi.Dto.Yazarkasa
{
    public class OdemeItemDto
    {
        public PaymentTypes OdemeTipi { get; set; }
        public int OdemeTipiIndex { get; set; }
        public decimal OdemeTutari { get; set; }
    }
}

/*
 * Item promotion kinds: 1 is a discount, 2 an increase.
 */
namespace NorsaVio.IngenicoApi.Service
{
    public enum EItemPromotionType
    {
        ITEM_PROMOTION_DISCOUNT = 1,
        ITEM_PROMOTION_INCREASE = 2
    }
}

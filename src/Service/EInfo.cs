/*
 * Info function ids 0xef10 to 0xef16, one each for device, fiscal, FRAM, DB, daily, event, EKU.
 */
namespace NorsaVio.IngenicoApi.Service
{
    public enum EInfo
    {
        TLV_FUNC_INFO_DEVICE = 0xef10,
        TLV_FUNC_INFO_FISCAL = 0xef11,
        TLV_FUNC_INFO_FRAM = 0xef12,
        TLV_FUNC_INFO_DB = 0xef13,
        TLV_FUNC_INFO_DAILY = 0xef14,
        TLV_FUNC_INFO_EVENT = 0xef15,
        TLV_FUNC_INFO_EKU = 0xef16
    }
}

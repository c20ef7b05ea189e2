namespace NorsaVio.IngenicoApi.Service
{
    public enum EKU_STATUS_t
    {
        EKU_STATUS_VIRGIN,
        /*EKU is blank. Neither a Z or EKU INI record exists.*/
        EKU_STATUS_ACTIVE,
        /*EKU is active. There is a EKU INI record but no Z record yet*/
        EKU_STATUS_CLOSED,
        /*EKU is closed. There is a Z record but no new EKU INI record yet*/
        EKU_STATUS_UNDEFINED /*EKU is in undefined state. That means the header storage has corruption!
		 A new Z should be applied to complete the EKU transaction set
		 or an EKU format action should be made.
 */
    }
}

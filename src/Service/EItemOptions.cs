namespace NorsaVio.IngenicoApi.Service
{
	public enum EItemOptions
	{
		ITEM_OPTION_TAX_EXCEPTION_TAXLESS = 0x1000,
		ITEM_TAX_EXCEPTION_VAT_INCLUDED_TO_PRICE=0x1000,  //vat included to total amount of section
		ITEM_TAX_EXCEPTION_VAT_NOT_INCLUDED_TO_PRICE=0x8000  //vat will be added later
	}
}

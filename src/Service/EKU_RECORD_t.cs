/*
 * One EKU record: uint timestamp, amount and VAT, F and Z numbers, type and status.
 */
using System;

namespace NorsaVio.IngenicoApi.Service
{
	public struct EKU_RECORD_t
	{
		public uint DateTime;
		public uint Amount;
		public uint Vat;
		public ushort FNo;
		public ushort ZNo;
		public ushort Type;
		public ushort Status;
	}
}

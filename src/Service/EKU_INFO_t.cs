/*
 * EKU state snapshot: last record, free and used map and data space, header usage, status and CPU
 * CRC.
 */
namespace NorsaVio.IngenicoApi.Service
{
	public struct EKU_INFO_t
	{
		public EKU_RECORD_t LastRecord;
		public uint MapFreeArea;
		public uint MapUsedArea;
		public uint DataFreeArea;
		public uint DataUsedArea;
		public ushort HeaderUsed;
		public ushort HeaderTotal;
		public EKU_STATUS_t Status;
		public ushort CpuCRC;
	}
}

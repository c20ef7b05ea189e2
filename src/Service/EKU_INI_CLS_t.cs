/*
 * EKU init/close record: a uint timestamp with Z and F numbers.
 */
using System;

namespace NorsaVio.IngenicoApi.Service
{
	public struct EKU_INI_CLS_t
	{
		public uint DateTime;
		public ushort ZNo;
		public ushort FNo;
	}
}

/*
 * One document line: stock id and name, barcode, unit, quantity, the Tutar and SatirTutar amounts,
 * a KDV index and rate, and a line discount.
 */
namespace NorsaVio.IngenicoApi.Dto.Yazarkasa
{
    public class EvrakItemDto
    {
        public int StokId { get; set; }
        public byte KdvSira { get; set; }
        public decimal KdvOrani { get; set; }
        public string BirimAdi { get; set; }
        public decimal Miktar { get; set; }
        public decimal Tutar { get; set; }
        public decimal SatirTutar { get; set; }
        public string Barkod { get; set; }
        public string StokAdi { get; set; }
        public decimal IndirimTutari { get; set; }
    }
}

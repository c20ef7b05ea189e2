/*
 * Department record holding its number, name, KDV index and rate, and price and limit amounts.
 */
namespace NorsaVio.IngenicoApi.Dto.Yazarkasa
{
    public class DepartmanDto
    {
        public int DepartmanNo { get; set; }
        public string DepartmanAdi { get; set; }
        public byte KdvNo { get; set; }
        public int KdvOran { get; set; }
        public decimal Fiyat { get; set; }
        public decimal Limit { get; set; }
    }
}

/*
 * Plain account record holding codes, tax office and tax number details, discount, campaign and
 * pricing settings, and e-invoice flags; ToString joins Adi and Soyadi with a space.
 */
using System;

namespace NorsaVio.IngenicoApi.Dto
{
    public class CariDto
    {
        public int Id { get; set; }
        public string Kodu { get; set; }
        public string Adi { get; set; }
        public string Soyadi { get; set; }
        public string VergiDaireKodu { get; set; }
        public string VergiDaireAdi { get; set; }
        public string VergiNo { get; set; }
        public byte DovizCinsi { get; set; }
        public string EPostaAdresi { get; set; }
        public string IskontoKodu { get; set; }
        public string KampanyaKodu { get; set; }
        public decimal IskontoOrani { get; set; }
        public bool Kilitli { get; set; }
        public bool EFaturaAktif { get; set; }
        public DateTime EFaturaTarih { get; set; }
        public int FiyatListeNo { get; set; }
        public int OdemePlanNo { get; set; }
        public bool PerakendeCari { get; set; }

        /// <summary>
        /// If both names are null the result is a single space, because interpolation writes null
        /// as an empty string.
        /// </summary>
        public override string ToString() => $"{Adi} {Soyadi}";
    }
}

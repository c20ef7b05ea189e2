/*
 * Holds a Z report: header fields, ZRaporKisim breakdown lists for receipts, invoices and refunds,
 * ZRaporOdeme payment rows, cancel totals, counts and daily totals. DisplayName attributes from
 * System.ComponentModel carry the Turkish captions that a display layer can read.
 */
using System.Collections.Generic;

namespace NorsaVio.IngenicoApi.Dto.Yazarkasa
{
    public class ZRaporDto
    {
        /// <summary>
        /// Date and time are kept as strings rather than DateTime, so no format is enforced here.
        /// </summary>
        public string Tarih { get; set; }
        public string Saat { get; set; }
        public string Kullanici { get; set; }

        /// <summary>
        /// The three breakdown lists share the ZRaporKisim row shape.
        /// </summary>
        [System.ComponentModel.DisplayName("Günlük Fiş Dökümü")]
        public List<ZRaporKisim> FisDokum { get; set; }
        [System.ComponentModel.DisplayName("Günlük Fatura Dökümü")]
        public List<ZRaporKisim> FaturaDokum { get; set; }
        [System.ComponentModel.DisplayName("Günlük İade Dökümü")]
        public List<ZRaporKisim> IadeDokum { get; set; }

        [System.ComponentModel.DisplayName("Ödeme Bilgileri")]
        public List<ZRaporOdeme> OdemeBilgileri { get; set; }

        /// <summary>
        /// Cancel totals are split between whole-document and single-line cancels.
        /// </summary>
        [System.ComponentModel.DisplayName("Belge İptal Toplamı")]
        public decimal BelgeIptalToplami { get; set; }
        [System.ComponentModel.DisplayName("Satır İptal Toplamı")]
        public decimal SatirIptalToplami { get; set; }

        [System.ComponentModel.DisplayName("Toplam Fiş Sayısı")]
        public int ToplamFisSayisi { get; set; }
        [System.ComponentModel.DisplayName("Toplam Fatura Sayısı")]
        public int ToplamFaturaSayisi { get; set; }
        [System.ComponentModel.DisplayName("Toplam İade Sayısı")]
        public int ToplamIadeSayisi { get; set; }

        [System.ComponentModel.DisplayName("İndirim Toplam")]
        public decimal ToplamIndirim { get; set; }
        [System.ComponentModel.DisplayName("Kdv Toplam")]
        public decimal ToplamKdv { get; set; }

        [System.ComponentModel.DisplayName("Günlük Hasılat")]
        public decimal ToplamCiro { get; set; }
    }

    /// <summary>
    /// One breakdown row: a description with its KDV total and overall total.
    /// </summary>
    public class ZRaporKisim
    {
        [System.ComponentModel.DisplayName("Açıklama")]
        public string Aciklama { get; set; }
        [System.ComponentModel.DisplayName("Kdv Toplamı")]
        public decimal KdvToplam { get; set; }
        [System.ComponentModel.DisplayName("Toplam")]
        public decimal Toplam { get; set; }
    }

    /// <summary>
    /// One payment row: payment type name, cash or bank account name, and amount.
    /// </summary>
    public class ZRaporOdeme
    {
        [System.ComponentModel.DisplayName("Ödeme Tipi")]
        public string OdemeTipi { get; set; }

        [System.ComponentModel.DisplayName("Kasa/Banka Adı")]
        public string HesapAdi { get; set; }
        [System.ComponentModel.DisplayName("Tutar")]
        public decimal Tutar { get; set; }
    }
}

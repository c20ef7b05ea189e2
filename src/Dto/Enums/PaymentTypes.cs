/*
 * Byte-backed payment kinds valued 0 to 3, each with a display Description.
 */
using System.ComponentModel;

namespace NorsaVio.IngenicoApi.Dto.Enums
{
    public enum PaymentTypes : byte
    {
        [Description("Nakit")]
        Nakit,

        [Description("Kredi Kartı")]
        KrediKarti,

        [Description("Açık Hesap")]
        AcikHesap,

        [Description("Yemek Çeki")]
        YemekCeki

    }
}

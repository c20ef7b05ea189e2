/*
 * Document taken by the fisgonder endpoint: a date, an EvrakTipleri kind, item lines, payments, an
 * overall discount, a Vkn and a document number.
 */
using System;
using System.Collections.Generic;
using NorsaVio.IngenicoApi.Dto.Enums;

namespace NorsaVio.IngenicoApi.Dto.Yazarkasa
{
    public class EvrakDto
    {
        public DateTime Tarih { get; set; }
        public decimal IndirimTutari { get; set; }
        public EvrakTipleri EvrakTipi { get; set; }
        public List<EvrakItemDto> Lines { get; set; }
        public List<OdemeItemDto> Odemeler { get; set; }
        public string Vkn { get; set; }
        public string BelgeNo { get; set; }
    }
}

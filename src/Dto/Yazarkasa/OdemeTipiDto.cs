/*
 * A named payment type with its index; ToString returns the name.
 */
using System;

namespace NorsaVio.IngenicoApi.Dto.Yazarkasa
{
    public class OdemeTipiDto
    {
        public string Adi { get; set; }

        public int Index { get; set; }

        public override string ToString() => Adi;

    }
}

/*
 * Removes a fixed set of punctuation and currency symbols from a string by chained replacements.
 */
using System;
using System.Collections.Generic;

namespace NorsaVio.IngenicoApi.Dto.Extensions
{
    public static class StringExtensions
    {
        public static string KarakterTemizle(this string metin)
        {
            var charList = new List<string> { "*", "+", "/", "-", ",", ".", ";", "~", "<", ">", "|", "-", "?", "[", "]", "(", ")", "{", "}", "&", "%", "$", "#", "£", "₺", "€", "'", "\"", "!", "\\", "_" };
            // Every occurrence of each symbol is removed, so "a-b.c" gives "abc"; a null input
            // throws on the first Replace.
            foreach (var car in charList) { metin = metin.Replace(car, ""); }
            return metin;
        }
    }
}

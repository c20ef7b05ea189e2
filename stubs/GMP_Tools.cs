/*
 * Stand-in for the fiscal register's SDK (the real one can't be had here): its text helpers.
 */
using System;
using System.Text;

namespace Ingenico.GMP.TechCert
{
    /// <summary>Text helpers of the SDK.</summary>
    public static class GMP_Tools
    {
        /// <summary>The bytes up to the first NUL as text.</summary>
        public static string GetStringFromBytes(byte[] bytes)
        {
            int len = Array.IndexOf(bytes, (byte)0);
            return Encoding.UTF8.GetString(bytes, 0, len < 0 ? bytes.Length : len);
        }

        /// <summary>The bytes up to the first NUL as text.</summary>
        public static string SetEncoding(byte[] bytes)
        {
            return GetStringFromBytes(bytes);
        }
    }
}

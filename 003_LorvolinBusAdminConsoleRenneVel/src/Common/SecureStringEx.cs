/*
 * Extension helpers that move SecureString content between protected and plain forms: comparing
 * two secure strings character by character, converting one to a managed string, appending a plain
 * string, and refilling one from a BSTR pointer. Equals and ConvertToString copy the contents into
 * unmanaged BSTR buffers and zero those buffers before freeing them.
 */
using System;
using System.Linq;
using System.Security;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    using System.Runtime.InteropServices;

    public static class SecureStringEx
    {
        /// <summary>
        /// Two nulls count as equal and a single null as unequal; differing lengths return false
        /// before any unmanaged copy is made.
        /// </summary>
        public static bool Equals(this SecureString string1, SecureString string2)
        {
            if (string1 == null && string2 == null)
            {
                return true;
            }
            else if (string1 == null || string2 == null)
            {
                return false;
            }
            else if (string1.Length != string2.Length)
            {
                return false;
            }

            IntPtr string1Ptr = IntPtr.Zero;
            IntPtr string2Ptr = IntPtr.Zero;

            try
            {
                string1Ptr = Marshal.SecureStringToBSTR(string1);
                string2Ptr = Marshal.SecureStringToBSTR(string2);

                // Each UTF-16 character takes two bytes in the BSTR, so character i is read at
                // byte offset i*2, and All stops at the first mismatch; for "ab" against "ac" the
                // offsets 0 and 2 are compared and the check fails at 2.
                return Enumerable.Range(0, string1.Length)
                                 .All(i => Marshal.ReadInt16(string1Ptr, i * 2) == Marshal.ReadInt16(string2Ptr, i * 2));
            }
            finally
            {
                // ZeroFreeBSTR overwrites each buffer with zeros before releasing it, so the
                // copied characters do not stay in unmanaged memory.
                Marshal.ZeroFreeBSTR(string1Ptr);
                Marshal.ZeroFreeBSTR(string2Ptr);
            }
        }

        /// <summary>
        /// A null input gives an empty string rather than null.
        /// </summary>
        public static string ConvertToString(this SecureString secureString)
        {
            string ret = string.Empty;
            if (secureString == null)
                return ret;

            IntPtr ptr = Marshal.SecureStringToBSTR(secureString);
            try
            {
                ret = Marshal.PtrToStringBSTR(ptr);
            }
            finally
            {
                Marshal.ZeroFreeBSTR(ptr);
            }

            return ret;
        }

        public static void AppendString(this SecureString secureString, string value)
        {
            var stringValue = value;
            for (int i = 0; i < stringValue.Length; i++)
            {
                var c = stringValue[i];
                secureString.AppendChar(c);
            }
        }

        public static void CopyFromBSTR(this SecureString secureString, IntPtr bstr, int count)
        {
            // Clearing first makes the BSTR content replace the existing characters instead of
            // adding to them.
            secureString.Clear();

            // count is in characters, not bytes, so the reads cover byte offsets 0, 2, ... up to
            // 2*(count-1).
            foreach (var c in Enumerable.Range(0, count)
                .Select(i => (char)Marshal.ReadInt16(bstr, (i * 2))))
            {
                secureString.AppendChar(c);
            }
        }
    }
}

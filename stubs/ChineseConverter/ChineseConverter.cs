// Stand-in for Microsoft's TraditionalChineseToSimplifiedConverter library, which no registry
// here serves. It hands the conversion on to the system's OpenCC (libopencc, config t2s.json).
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Microsoft.International.Converters.TraditionalChineseToSimplifiedConverter
{
    public enum ChineseConversionDirection
    {
        TraditionalToSimplified
    }

    public static class ChineseConverter
    {
        const string OpenCC = "libopencc.so.1.1";

        [DllImport(OpenCC)]
        static extern IntPtr opencc_open(string configFileName);
        [DllImport(OpenCC)]
        static extern IntPtr opencc_convert_utf8(IntPtr opencc, byte[] input, UIntPtr length);
        [DllImport(OpenCC)]
        static extern void opencc_convert_utf8_free(IntPtr str);

        // Opened once: loading the dictionaries is the slow part.
        static readonly Lazy<IntPtr> t2s = new Lazy<IntPtr>(() => opencc_open("t2s.json"));

        /// <summary>
        /// The direction argument is ignored, and this stub always converts traditional to
        /// simplified through OpenCC, unlike Microsoft's library, which also converts simplified to
        /// traditional when asked.
        /// </summary>
        public static string Convert(string text, ChineseConversionDirection direction)
        {
            if (t2s.Value == new IntPtr(-1))
                throw new InvalidOperationException("OpenCC could not open t2s.json");
            byte[] input = Encoding.UTF8.GetBytes(text);
            IntPtr output = opencc_convert_utf8(t2s.Value, input, new UIntPtr((uint)input.Length));
            if (output == IntPtr.Zero)
                throw new InvalidOperationException("OpenCC could not convert the text");
            try
            {
                int length = 0;
                while (Marshal.ReadByte(output, length) != 0)
                    length++;
                byte[] result = new byte[length];
                Marshal.Copy(output, result, 0, length);
                return Encoding.UTF8.GetString(result);
            }
            finally
            {
                opencc_convert_utf8_free(output);
            }
        }
    }
}

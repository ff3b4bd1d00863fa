/*
 * Formats byte counts in binary units and converts between units. FileSizeUnit defines B through
 * PB, each 1024 times the previous. FileSize picks the largest unit from B to TB that the size
 * reaches, divides by it and rounds.
 */
using System;

namespace Fenratra.Core.Utils
{
    public class FileSize
    {
        private double _byteSize;

        public FileSize(double byteSize)
        {
            _byteSize = byteSize;
        }

        public string ToDisplaySize(int digits = 0)
        {
            // Thresholds are checked from small to large, so the first unit whose next step
            // exceeds the size wins; 1536 bytes with digits 1 gives "1.5 KB".
            if (FileSizeUnit.KB.Value > _byteSize)
            {
                return Math.Round(_byteSize, digits).ToString() + " " + FileSizeUnit.B.Label1;
            }

            if (FileSizeUnit.MB.Value > _byteSize)
            {
                // Math.Round uses banker's rounding by default, so with digits 0 both 1536 and
                // 2560 bytes show as "2 KB".
                return Math.Round(_byteSize / FileSizeUnit.KB.Value, digits).ToString() + " " + FileSizeUnit.KB.Label1;
            }

            if (FileSizeUnit.GB.Value > _byteSize)
            {
                return Math.Round(_byteSize / FileSizeUnit.MB.Value, digits).ToString() + " " + FileSizeUnit.MB.Label1;
            }

            if (FileSizeUnit.TB.Value > _byteSize)
            {
                return Math.Round(_byteSize / FileSizeUnit.GB.Value, digits).ToString() + " " + FileSizeUnit.GB.Label1;
            }

            // Sizes of a TB or more stay in TB, so PB is never shown here.
            return Math.Round(_byteSize / FileSizeUnit.TB.Value, digits).ToString() + " " + FileSizeUnit.TB.Label1;
        }

        public static double ConvertUnit(double size, FileSizeUnit fromUnit, FileSizeUnit toUnit, int digits = 0)
        {
            // Example: 2 GB to MB is 2 * 1073741824 / 1048576 = 2048.
            return Math.Round(size * fromUnit.Value / toUnit.Value, digits);
        }
    }

    public sealed class FileSizeUnit : LabelValuePair<long>
    {
        public FileSizeUnit(long value, params string[] labels) : base(value, labels)
        {
        }

        public static readonly FileSizeUnit B = new(1, "B");
        /// <summary>
        /// Static fields initialize in textual order, so each unit can build on the one declared
        /// before it.
        /// </summary>
        public static readonly FileSizeUnit KB = new(B.Value * 1024, "KB");
        public static readonly FileSizeUnit MB = new(KB.Value * 1024, "MB");
        public static readonly FileSizeUnit GB = new(MB.Value * 1024, "GB");
        public static readonly FileSizeUnit TB = new(GB.Value * 1024, "TB");
        public static readonly FileSizeUnit PB = new(TB.Value * 1024, "PB");

        /// <summary>
        /// Exact, case-sensitive match on Label1, for example "KB"; any other name returns null.
        /// </summary>
        public static FileSizeUnit? GetByName(string name)
        {
            if (string.Equals(B.Label1, name))
            {
                return B;
            }
            else if (string.Equals(KB.Label1, name))
            {
                return KB;
            }
            else if (string.Equals(MB.Label1, name))
            {
                return MB;
            }
            else if (string.Equals(GB.Label1, name))
            {
                return GB;
            }
            else if (string.Equals(TB.Label1, name))
            {
                return TB;
            }
            else if (string.Equals(PB.Label1, name))
            {
                return PB;
            }
            return null;
        }
    }
}

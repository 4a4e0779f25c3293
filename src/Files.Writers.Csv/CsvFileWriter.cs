/*
 * Writes CSV records to a named file through the stream writer's formatting, defaulting to UTF-8.
 */
using System.Globalization;
using System.IO;
using System.Text;

namespace BRASATEC.Files.Writers.Csv
{
    public class CsvFileWriter : CsvStreamWriter
    {
        public CsvFileWriter(string file, CultureInfo? locale = null)
            : this(file, Encoding.UTF8, locale)
        {
        }

        /// <summary>
        /// Passing false to StreamWriter overwrites an existing file instead of appending to it.
        /// </summary>
        public CsvFileWriter(string file, Encoding encoding, CultureInfo? locale = null)
            : base(new StreamWriter(file, false, encoding), encoding, locale)
        {
        }
    }
}

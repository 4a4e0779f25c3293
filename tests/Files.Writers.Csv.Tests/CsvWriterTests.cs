/*
 * Checks the writers' exact output: field formatting and quoting with CRLF record ends, delimiter
 * and number format taken from a given culture, and file encoding.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Xunit;

namespace BRASATEC.Files.Writers.Csv.Tests
{
    public class CsvWriterTests
    {
        [Fact]
        public void WritesFieldsOfEachKind()
        {
            var text = new StringWriter();
            var writer = new CsvStreamWriter(text);
            // Null yields an empty field.
            writer.WriteRecord(1, 1.5, "a,b", null, true);
            writer.WriteRecord(new List<object?> { "x", 2 });
            writer.Close();
            Assert.Equal("1,1.5,\"a,b\",,True\r\nx,2\r\n", text.ToString());
        }

        [Fact]
        public void LocaleChoosesDelimiterAndNumberFormat()
        {
            // Setting the current culture to invariant ensures the pt-BR separators come from the
            // constructor argument, not the machine.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var text = new StringWriter();
            using (var writer = new CsvStreamWriter(text, new CultureInfo("pt-BR"))) {
                // Expected: semicolon delimiter, comma decimals, and "a;b" quoted because it holds
                // the delimiter.
                writer.WriteRecord(1.5, "a;b", 2.5m);
            }
            Assert.Equal("1,5;\"a;b\";2,5\r\n", text.ToString());
        }

        [Fact]
        public void FileWriterWritesUtf8OrEncodingGiven()
        {
            var file = Path.GetTempFileName();
            using (var writer = new CsvFileWriter(file)) {
                writer.WriteRecord("ç");
            }
            Assert.Equal("ç\r\n", File.ReadAllText(file));
            using (var writer = new CsvFileWriter(file, Encoding.Latin1)) {
                writer.WriteRecord("ç", 1);
            }
            // Bytes are compared because ReadAllText would decode the Latin-1 ç byte as UTF-8.
            Assert.Equal(Encoding.Latin1.GetBytes("ç,1\r\n"), File.ReadAllBytes(file));
            File.Delete(file);
        }
    }
}

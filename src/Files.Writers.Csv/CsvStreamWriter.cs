/*
 * Wraps a CsvHelper writer around a text writer and turns each call with a sequence of values into
 * one CSV row. Each value is written as a field, then the row is ended. Close and Dispose both
 * dispose the CsvHelper writer.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using CsvHelper;
using CsvHelper.Configuration;
using BRASATEC.Extensions.Core;

namespace BRASATEC.Files.Writers.Csv
{
    public class CsvStreamWriter : IDisposable
    {
        protected CsvWriter Writer;

        public CsvStreamWriter(TextWriter stream, CultureInfo? locale = null)
            : this(stream, Encoding.UTF8, locale)
        {
        }

        public CsvStreamWriter(TextWriter stream, Encoding encoding, CultureInfo? locale = null)
        {
            // Without a locale, values use the invariant culture, so a double 1.5 is written as
            // "1.5" rather than "1,5".
            Writer = new CsvWriter(stream, new CsvConfiguration(locale ?? CultureInfo.InvariantCulture) {
                Encoding = encoding
            }, false);
        }

        public void WriteRecord(IEnumerable<object?> fields)
        {
            WriteRecord(fields.AsArray());
        }

        public void WriteRecord(params object?[] fields)
        {
            foreach (var field in fields) {
                // A null field becomes an empty cell. Any type other than int, double or string is
                // converted to text with the writer's culture before it is written.
                if (field is int i)
                    Writer.WriteField(i);
                else if (field is double d)
                    Writer.WriteField(d);
                else if (field is string s)
                    Writer.WriteField(s);
                else if (field == null)
                    Writer.WriteField(String.Empty);
                else
                    Writer.WriteField(Convert.ToString(field, Writer.Configuration.CultureInfo));
            }

            Writer.NextRecord();
        }

        public void Close()
        {
            Writer?.Dispose();
        }

        public void Dispose()
        {
            Close();
        }
    }
}

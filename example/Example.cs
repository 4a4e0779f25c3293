/*
 * Writes two CSV records to the file named by args[0], then prints it.
 */
#:project ../src/Files.Writers.Csv
using System;
using System.IO;
using BRASATEC.Files.Writers.Csv;

using (var writer = new CsvFileWriter(args[0])) {
    writer.WriteRecord("item", "price");
    writer.WriteRecord("tea", 1.5);
}
Console.Write(File.ReadAllText(args[0]));

/*
 * Reads comma-separated text files with the Visual Basic TextFieldParser and maps each parsed
 * record through a function the caller supplies.
 */
using Microsoft.VisualBasic.FileIO;
using System.Text;

namespace MelteLin.Utils
{
    public class CsvUtils
    {
        /// <summary>
        /// Keeps every record as its raw string array by passing an identity mapper to Read.
        /// </summary>
        public static List<string[]> ReadCsvFile(string csvFile, Encoding? defaultEncoding = null)
        {
            return Read(csvFile, (i, data) => { return data; }, defaultEncoding);
        }

        /// <summary>
        /// 从 .csv 文本读取数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="path"></param>
        /// <param name="func"></param>
        /// <param name="defaultEncoding"></param>
        /// <returns></returns>
        public static List<T> Read<T>(string path, Func<int, string[], T> func, Encoding? defaultEncoding = null) where T : class
        {
            // Without an encoding, the file is read as UTF-8.
            defaultEncoding ??= Encoding.UTF8;
            List<T> retVal = new List<T>();
            using (TextFieldParser? parser = new TextFieldParser(path, defaultEncoding))
            {
                parser.TextFieldType = FieldType.Delimited;
                parser.SetDelimiters(",");
                // Spaces around fields are kept exactly as they appear in the file.
                parser.TrimWhiteSpace = false;
                int rowIndex = 0;
                while (!parser.EndOfData)
                {
                    string[]? row = parser.ReadFields();
                    if (row != null)
                    {
                        // func gets the 0-based index of the record and its fields. Returning null
                        // skips the record; for example, returning null when the index is 0 drops
                        // a header line.
                        T? model = func.Invoke(rowIndex, row);
                        if (model != null)
                        {
                            retVal.Add(model);
                        }
                    }
                    // The index advances for skipped records too, so it always counts records
                    // read, not records kept.
                    rowIndex++;
                }
            }
            return retVal;
        }
    }
}

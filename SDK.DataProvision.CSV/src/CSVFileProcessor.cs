/*
 * Reads CSV files into header/footer data plus typed rows, and writes such data back out, driven
 * by a CSVFileMap. A read passes the CsvReader through an optional field header line, then an
 * optional custom header line, then the records, then an optional custom footer taken from the
 * last line. A write emits the same parts in the same order. The map is registered before every
 * read or write, and the path last given to Read or Write is kept in a field and stamped on each
 * read exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CsvHelper;
using CsvHelper.Configuration;
using SDK.DataProvision.Interfaces;

namespace SDK.DataProvision.CSV
{
    public class CSVFileProcessor : ICSVFileProcessor
    {
        private string _filePath;

        /// <summary>
        /// Tries up to three encodings in turn: the map's primary, the platform default, then the
        /// map's secondary. An attempt counts as failed if it throws or yields no rows. Only the
        /// third attempt's exceptions reach the caller, and its result is returned even if empty.
        /// </summary>
        public IFileData<THeaderFooter, TRecordData> Read<THeaderFooter, TRecordData>(CSVFileMap<THeaderFooter, TRecordData> map, string path) where THeaderFooter : new()
        {
            _filePath = path;
            IFileData<THeaderFooter, TRecordData> fileData = null;
            bool readWithCustomEncoding = false;
            try
            {
                fileData = Read(map, new StreamReader(path, map.ImportEncoding.Primary));

                if (fileData.Rows.Count == 0)
                {
                    // Empty content is treated like a decode failure, so the next encoding gets a
                    // chance.
                    throw new InvalidDataException();
                }
            }
            catch (Exception)
            {
                readWithCustomEncoding = true;
            }

            if (readWithCustomEncoding)
            {
                readWithCustomEncoding = false;
                try
                {
                    fileData = Read(map, new StreamReader(path, Encoding.Default));

                    if (fileData.Rows.Count == 0)
                    {
                        throw new InvalidDataException();
                    }
                }
                catch (Exception)
                {
                    readWithCustomEncoding = true;
                }
            }

            if (readWithCustomEncoding)
            {
                readWithCustomEncoding = false;
                fileData = Read(map, new StreamReader(path, map.ImportEncoding.Secondary));
            }

            return fileData;
        }

        public void Write<THeaderFooter, TRecordData>(IFileData<THeaderFooter, TRecordData> data, CSVFileMap<THeaderFooter, TRecordData> map, string path) where THeaderFooter : new()
        {
            _filePath = path;
            Write(data, map, new StreamWriter(path));
        }

        internal void Write<THeaderFooter, TRecordData>(IFileData<THeaderFooter, TRecordData> data, CSVFileMap<THeaderFooter, TRecordData> map, TextWriter writer) where THeaderFooter : new()
        {
            // CustomInit sees the header/footer data before Register. Register builds the column
            // map only on its first call, so later writes with the same map reuse that first map.
            map.CustomInit(data.AdditionalData);
            map.Register();

            using (CsvWriter csvWriter = new CsvWriter(writer, map.Configuration))
            {
                // The custom header line goes straight to the underlying writer, ahead of the
                // field header line and all records.
                WriteNonFieldHeader(writer, map, data);

                if (map.HasFieldHeaders)
                {
                    csvWriter.WriteHeader<TRecordData>();
                    csvWriter.NextRecord();
                }

                foreach (TRecordData record in data.Rows)
                {
                    csvWriter.WriteRecord(record);
                    csvWriter.NextRecord();
                    map.PostRecordWrite(record);
                }

                WriteFooter(writer, map, data);
            }
        }

        private IFileData<THeaderFooter, TRecordData> Read<THeaderFooter, TRecordData>(CSVFileMap<THeaderFooter, TRecordData> map, StreamReader streamReader) where THeaderFooter : new()
        {
            // Calling this on every read is harmless, since Register returns at once after its
            // first call.
            map.Register();
            FileData<THeaderFooter, TRecordData> fileData = new FileData<THeaderFooter, TRecordData>();

            using (CsvReader reader = new CsvReader(streamReader, map.Configuration))
            {
                // A field header row is the first line of the file.
                if (map.HasFieldHeaders && reader.Read())
                {
                    reader.ReadHeader();
                }

                // The custom header, if any, is the next line after the field header; every
                // remaining line is a record or the footer.
                ReadNonFieldHeader(fileData, reader, map);
                ReadRowsAndFooter(fileData, reader, map);
            }

            return fileData;
        }

        private void ReadNonFieldHeader<THeaderFooter, TRecordData>(IFileData<THeaderFooter, TRecordData> fileData, CsvReader reader, CSVFileMap<THeaderFooter, TRecordData> map) where THeaderFooter : new()
        {
            // Starts at its default; it is filled by a header map here or created later when a
            // footer is read.
            fileData.AdditionalData = default(THeaderFooter);
            if (map.FileHeaderMap != null)
            {
                try
                {
                    if (reader.Read())
                    {
                        if (fileData.AdditionalData == null)
                        {
                            fileData.AdditionalData = new THeaderFooter();
                        }

                        map.FileHeaderMap.Read(reader.Context.Record, fileData.AdditionalData);
                    }
                }
                catch (Exception e)
                {
                    // Any failure while reading or mapping the header line is rethrown with the
                    // file path and that line's raw fields.
                    throw new ReadHeaderException(_filePath, reader.Context.Record, e);
                }
            }
        }

        private void ReadRowsAndFooter<THeaderFooter, TRecordData>(IFileData<THeaderFooter, TRecordData> fileData,
            CsvReader reader, CSVFileMap<THeaderFooter, TRecordData> map) where THeaderFooter : new()
        {
            fileData.Rows = new List<TRecordData>();
            bool hasRowToRead = reader.Read();

            bool processRow = true;
            bool fileFooterMapAlreadyProcessed = false;
            string[] currentRowData = null;
            int currentIndex = -1;
            while (hasRowToRead)
            {
                processRow = true;
                // Raw fields and row number are captured before conversion, so they are still at
                // hand for the exception or for footer parsing after the reader moves on.
                currentRowData = reader.Context.Record;
                currentIndex = reader.Context.Row;
                try
                {                    
                    TRecordData record = reader.GetRecord<TRecordData>();
                    map.PostRecordRead(record);
                    fileData.Rows.Add(record);
                }
                catch (Exception e)
                {
                    // Without a footer map, any line that can't be converted is a record error,
                    // and the read aborts.
                    if (map.FileFooterMap == null)
                    {
                        SignalRowReadException(map, currentRowData, currentIndex, e);
                    }
                    else
                    {
                        // With a footer map, a failing line is taken as the footer only when it is
                        // the last line. The reader is advanced here to find out, and processRow
                        // stops the loop from advancing a second time. Example: lines A, B, F
                        // where F can't convert gives Rows A and B with the footer read from F; if
                        // B failed instead, reading stops with a record error.
                        hasRowToRead = reader.Read();
                        processRow = false;
                        if (hasRowToRead)
                        {
                            SignalRowReadException(map, currentRowData, currentIndex, e);
                        }
                        else
                        {
                            fileFooterMapAlreadyProcessed = ReadFileFooter(fileData, map, currentRowData);
                        }
                    }
                }

                if (processRow)
                {
                    hasRowToRead = reader.Read();
                }
            }

            // If the last line converted cleanly as a record, it is still the footer: it is
            // dropped from Rows and its raw fields go to the footer map. Example: A, B, F all
            // convertible gives Rows A and B, with the footer read from F.
            if (map.FileFooterMap != null && fileFooterMapAlreadyProcessed == false)
            {
                fileData.Rows.RemoveAt(fileData.Rows.Count - 1);
                ReadFileFooter(fileData, map, currentRowData);
            }

            map.PostFileRead(fileData);
        }

        private bool ReadFileFooter<THeaderFooter, TRecordData>(IFileData<THeaderFooter, TRecordData> fileData,
            CSVFileMap<THeaderFooter, TRecordData> map, string[] currentRowData) where THeaderFooter : new()
        {
            // Created here when no header map has already filled the data.
            if (fileData.AdditionalData == null)
            {
                fileData.AdditionalData = new THeaderFooter();
            }

            try
            {
                map.FileFooterMap.Read(currentRowData, fileData.AdditionalData);
            }
            catch (Exception e)
            {
                throw new ReadFooterException(_filePath, currentRowData, e);
            }

            return true;
        }

        private void SignalRowReadException<THeaderFooter, TRecordData>(CSVFileMap<THeaderFooter, TRecordData> map,
            string[] currentRowData, int currentIndex, Exception e) where THeaderFooter : new()
        {
            // The map is told first, so it can log the error or throw its own exception before
            // this one is thrown.
            ReadRecordException recordException = new ReadRecordException(_filePath, currentIndex, currentRowData, e);
            map.HandleReadException(recordException);
            throw recordException;
        }

        private void WriteNonFieldHeader<THeaderFooter, TRecordData>(TextWriter writer, CSVFileMap<THeaderFooter, TRecordData> map, IFileData<THeaderFooter, TRecordData> data)
            where THeaderFooter : new()
        {
            if (map.FileHeaderMap != null)
            {
                // Header fields are joined with the map's delimiter and written as one line; for
                // example, fields X and Y with delimiter ";" give X;Y.
                IList<string> headerData = map.FileHeaderMap.Write(data.AdditionalData);
                string headerString = string.Empty;
                for (int i = 0; i < headerData.Count; i++)
                {
                    headerString += headerData[i];
                    if (i < headerData.Count - 1)
                    {
                        headerString += map.Delimiter;
                    }
                }

                // ReSharper disable once AssignNullToNotNullAttribute
                writer.WriteLine(headerString);
            }
        }

        private static void WriteFooter<THeaderFooter, TRecordData>(TextWriter writer, CSVFileMap<THeaderFooter, TRecordData> map, IFileData<THeaderFooter, TRecordData> data)
            where THeaderFooter : new()
        {
            if (map.FileFooterMap != null)
            {
                // A null footer list writes nothing. Otherwise the fields are joined like the
                // header, but no line break follows them.
                IList<string> footerData = map.FileFooterMap.Write(data.AdditionalData);
                if (footerData != null)
                {
                    string footerString = string.Empty;
                    for (int i = 0; i < footerData.Count; i++)
                    {
                        footerString += footerData[i];
                        if (i < footerData.Count - 1)
                        {
                            footerString += map.Delimiter;
                        }
                    }

                    // ReSharper disable once AssignNullToNotNullAttribute
                    writer.Write(footerString);
                }
            }
        }

        /// <summary>
        /// Looks up the class map registered for TRecordData in the given configuration and returns
        /// its member maps, or null when there is none.
        /// </summary>
        private MemberMapCollection GetPropertyMaps<TRecordData>(Configuration mapConfiguration)
        {
            var maps = mapConfiguration.Maps;
            if (maps != null)
            {
                var map = maps[typeof (TRecordData)];
                if (map != null)
                {
                    return map.MemberMaps;
                }
            }

            return null;
        }
    }
}

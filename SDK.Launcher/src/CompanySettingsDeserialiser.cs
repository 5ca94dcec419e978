/*
 * Parses the encrypted company list file into a CompanySettings instance. Every structure is read
 * through StreamExtensions.ReadStruct with a single DecryptOperation, in file order: a version
 * header, the company header, then fixed-size company records whose layout depends on the record
 * version. Records not marked deleted become InternalCompany entries sharing the resolved data
 * folder. The file write times are stored only once the whole read succeeds, which is what lets
 * CompanySettings detect later changes.
 */
namespace SDK.Launcher
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using AppServices;

    internal class CompanySettingsDeserialiser
    {
        /// <summary>
        /// Entry point used by CompanySettings.RefreshInstanceIfChanged; the object passed in is
        /// reset and refilled rather than replaced.
        /// </summary>
        public static void Deserialise(ref CompanySettings settings)
        {
            var deserialiser = new CompanySettingsDeserialiser();
            deserialiser.Get(ref settings);
        }

        private void Get(ref CompanySettings settings)
        {
            string fileName = DataPath.DetermineFilePath(CompanySettings.PayrollUsr);
            this.FromPayrollUsr(fileName, ref settings);
        }

        private void FromPayrollUsr(string fileName, ref CompanySettings settings)
        {
            // Locking on the instance keeps two reloads of the same object from interleaving Reset
            // with the record adds.
            lock (settings)
            {
                if (!System.IO.File.Exists(fileName))
                {
                    throw new InvalidDataException(@"Invalid company list file");
                }

                if (settings == null)
                {
                    throw new InvalidOperationException("Company settings information is null");
                }

                // The data folder comes from the appdata.txt and PayData.txt chain; when that
                // yields nothing, the folder holding the company list is used instead.
                var dataPath = DataPath.DetermineDataPath();
                if (string.IsNullOrEmpty(dataPath))
                {
                    dataPath = Path.GetDirectoryName(fileName); 
                }

                // A trailing backslash makes the prefix match and Substring in the version 3
                // branch cut exactly at a folder boundary.
                if (dataPath != null && (!dataPath.EndsWith(@"\")))
                {
                    dataPath += @"\";
                }

                // Clearing first means a failed read leaves an empty list and a LastWriteTime of
                // DateTime.MinValue, never a mix of old and new entries.
                settings.Reset();

                try
                {
                    // The same decrypt step is applied to every structure read below.
                    IByteOperation[] operations = { new DecryptOperation(201) };

                    using (var dataStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    {
                        // The record count is the file length less the company header, divided
                        // by the record size of the file's version. A version 3 file of 3 + 271 +
                        // 2 × 374 = 1022 bytes gives (1022 − 271) / 374 = 2; the 3 version-header
                        // bytes drop out in the integer division.
                        long dataSize = dataStream.Length;
                        // Reading the version header leaves the stream at the company header,
                        // which is read once the record count is worked out.
                        var header = dataStream.ReadStruct<VERSIONHEADER>(operations);
                        // The company header size is taken off for every version, since the same
                        // COMPANYHEADER_V3 layout is read whatever the record version.
                        dataSize -= Marshal.SizeOf(typeof(COMPANYHEADER_V3));

                        switch (header.sRecordVersionNumber)
                        {
                            case 3:
                                dataSize /= Marshal.SizeOf(typeof(COMPANYRECORD_V3));
                                break;
                            case 2:
                                dataSize /= Marshal.SizeOf(typeof(COMPANYRECORD_V2));
                                break;
                            case 1:
                                dataSize /= Marshal.SizeOf(typeof(COMPANYRECORD_V1));
                                break;
                            // An unknown record version gives a count of zero, so the company
                            // header is still read but no company is added.
                            default:
                                dataSize = 0;
                                break;
                        }

                        var header2 = dataStream.ReadStruct<COMPANYHEADER_V3>(operations);
                        // The demo path and data folder are set before the records, so they are
                        // filled even when the file holds no records.
                        settings.DemoData = header2.szDemoCompanyPath;
                        settings.Path = dataPath;
                        // Each pass consumes one record from the stream, deleted or not, so the
                        // records after it stay aligned.
                        for (int i = 0; i < dataSize; i++)
                        {
                            switch (header.sRecordVersionNumber)
                            {
                                case 3:
                                    var company = dataStream.ReadStruct<COMPANYRECORD_V3>(operations);
                                    // A cEmpty of 'Y' marks a deleted slot; it is skipped, but its
                                    // bytes have already been read.
                                    if (company.cEmpty != 'Y')
                                    {
                                        string path = company.szPath;
                                        // Only version 3 paths are rewritten: a UNC path lying
                                        // under the data folder, compared case-insensitively, is
                                        // cut to the part after it. With dataPath "\\srv\pay\" and
                                        // szPath "\\SRV\pay\ACME" the stored Path is "ACME"; any
                                        // other path is kept whole.
                                        if (dataPath != null && path.StartsWith(@"\\")
                                                              && path.ToLowerInvariant().StartsWith(
                                                                  dataPath.ToLowerInvariant()))
                                        {
                                            path = path.Substring(dataPath.Length, path.Length - dataPath.Length);
                                        }

                                        settings.Companies.Add(new InternalCompany
                                        {
                                            Name = company.szName,
                                            TaxDistRef = company.szTaxDistRef,
                                            CompanyId = company.szCompanyID,
                                            Path = path,
                                            DataFolder = dataPath
                                        });
                                    }

                                    break;
                                case 2:
                                    var company2 = dataStream.ReadStruct<COMPANYRECORD_V2>(operations);
                                    if (company2.cEmpty != 'Y')
                                    {
                                        settings.Companies.Add(new InternalCompany
                                        {
                                            Name = company2.szName,
                                            TaxDistRef = company2.szTaxDistRef,
                                            CompanyId = company2.szCompanyID,
                                            Path = company2.szPath,
                                            DataFolder = dataPath
                                        });
                                    }

                                    break;
                                case 1:
                                    var company3 = dataStream.ReadStruct<COMPANYRECORD_V1>(operations);
                                    if (company3.cEmpty != 'Y')
                                    {
                                        // Version 1 records have no tax district reference field,
                                        // so TaxDistRef is set empty.
                                        settings.Companies.Add(new InternalCompany
                                        {
                                            Name = company3.szName,
                                            TaxDistRef = string.Empty,
                                            CompanyId = company3.szCompanyID,
                                            Path = company3.szPath,
                                            DataFolder = dataPath
                                        });
                                    }

                                    break;
                                default:
                                    throw new InvalidDataException("Invalid data in company list");
                            }
                        }
                    }

                    // The timestamps are taken only after every record is parsed; if anything
                    // above throws, these lines are skipped and the stale times force the next
                    // refresh to reload.
                    FileInfo file = new FileInfo(fileName);
                    settings.LastWriteTime = file.LastWriteTime;
                    settings.LastDataPathWriteTime = DataPath.DataPathLastModifiedTime;
                    settings.LastPayUSRWriteTime = DataPath.PayUSRLastModifiedTime;
                }
                catch (Exception ex)
                {
                    // Any exception raised while reading or mapping is rethrown as
                    // InvalidDataException with the cause as its inner exception; the missing-file
                    // check above sits outside this wrapper and keeps its own message.
                    throw new InvalidDataException(@"Invalid company list data", ex);
                }
            }
        }
    }
}

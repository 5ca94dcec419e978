/*
 * Keeps a payroll's submission records in one XML file rooted at SubmissionLog. Add reads the
 * whole list, appends one record and rewrites the file, so records stay in the order added.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    /// <summary>
    /// The record of every submission sent for a payroll, an XML file of submission-state records.
    /// </summary>
    public class SubmissionLog
    {
        /// <summary>
        /// Held static because the framework does not cache a serializer built with a root
        /// override.
        /// </summary>
        private static readonly XmlSerializer Serializer =
            new XmlSerializer(typeof(List<SubmissionStateData>), new XmlRootAttribute("SubmissionLog"));

        private readonly string _path;

        public SubmissionLog(string path)
        {
            _path = path;
        }

        public List<SubmissionStateData> Read()
        {
            if (!File.Exists(_path))
            {
                // A missing file means nothing is logged yet, so the first Add starts from an
                // empty list.
                return new List<SubmissionStateData>();
            }

            using (var stream = File.OpenRead(_path))
            {
                return (List<SubmissionStateData>)Serializer.Deserialize(stream);
            }
        }

        public void Add(SubmissionStateData record)
        {
            var records = Read();
            records.Add(record);
            var folder = Path.GetDirectoryName(_path);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }

            using (var stream = File.Create(_path))
            {
                Serializer.Serialize(stream, records);
            }
        }
    }
}

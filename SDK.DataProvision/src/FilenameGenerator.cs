using System;
using SDK.DataProvision.Interfaces;

namespace SDK.DataProvision
{
    public abstract class FilenameGenerator : IFilenameGenerator
    {
        /// <summary>
        /// Constructor takes the FileType (CSV, XML) so the extension can be automatically appended based
        /// on this value.
        /// </summary>
        /// <param name="fileType">The extension</param>
        public FilenameGenerator(FileType fileType = FileType.CSV)
        {
            FileType = fileType;

            Filename = string.Empty;

            InvalidChars = new char[0];
        }

        /// <summary>
        /// The extension
        /// </summary>
        public FileType FileType { get; private set; }

        /// <summary>
        /// The entry point into the generator for any client.  Calls the base class immediately
        /// so it can do all the generic behaviours such as cleanup etc and then calls back into
        /// the sub-class for the specific filename.
        /// </summary>
        /// <param name="data">The object related to the filename</param>
        /// <param name="createDate">The file date</param>
        /// <returns>The file name</returns>
        public string Generate(object data, DateTime createDate)
        {
            Filename = DoGenerateWithoutExtension(data, createDate);

            RemoveInvalidCharacters();

            AddExtension();

            return Filename;
        }

        protected string Filename;

        /// <summary>
        /// Do the generation specific to the object. 
        /// </summary>
        /// <param name="data">Might be request object of some sort</param>
        /// <param name="createDate">File date</param>
        /// <returns>The filename string</returns>
        protected abstract string DoGenerateWithoutExtension(dynamic data, DateTime createDate);

        public virtual char[] InvalidChars { get; private set; }

        public static string GetDateString(DateTime date)
        {
            return date.ToString("yyyy_MM_dd_hh_mm_ss");
        }

        public static string Period(DateTime? earningsPeriodStartDate)
        {
            return "W" + DateCalculator.GetTaxWeek(earningsPeriodStartDate);
        }

        public abstract string Description { get; }

        /// <summary>
        /// Remove the invalid characters from the filename.
        /// </summary>
        protected virtual void RemoveInvalidCharacters()
        {
            foreach (var c in InvalidChars)
            {
                Filename = Filename.Replace(c.ToString(), string.Empty);
            }
        }

        /// <summary>
        /// Add the appropriate extension based on the file type .  We can change to use
        /// the interface extensions and use the FileType.GetExtension() method wherever that
        /// works (not weekly file) to make this consistent.
        /// </summary>
        protected void AddExtension()
        {
            Filename = Filename + "." + FileType.ToString().ToLower();
        }
    }
}

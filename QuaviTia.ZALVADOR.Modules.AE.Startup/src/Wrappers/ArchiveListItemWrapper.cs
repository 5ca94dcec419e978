/*
 * Wraps an archive list DTO and adds bindable details for one archive entry: the company, the file
 * path, and the pay date, frequency, tax week and tax month it covers.
 */
using AE.HillValley.ViewModels;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Druid.MVVM.WPF.Wrappers;
using System;

namespace AE.HillValley.Wrappers
{
    public class ArchiveListItemWrapper: WrapperBase<ArchiveListItemDTO>
    {
        public ArchiveListItemWrapper(ArchiveListItemDTO archiveListItem)
            : base(archiveListItem)
        {
        }

        /// <summary>
        /// Plain auto-properties set by callers; they are not read from the wrapped DTO here.
        /// </summary>
        public string CompanyName { get; set; }
        public string FilePath { get; set; }
        public DateTime PayDate { get; set; }
        public SDK.API.Interfaces.Enumerations.UpdatePayFrequency PayFrequencies { get; set; }
        public DateTime DateTimeCreated { get; set; }
        public int TaxWeek { get; set; }
        public int TaxMonth { get; set; }
    }
}

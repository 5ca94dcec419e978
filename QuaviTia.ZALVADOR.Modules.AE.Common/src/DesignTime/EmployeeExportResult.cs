/*
 * Provides a fixed export result that is built on the first read of Data and kept on the instance.
 * The setters for Data and Validation discard the value they are given. Validation always reads as
 * null, and reading either validation-result enumeration throws NotImplementedException.
 */
using System.Collections.Generic;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;

namespace AECommon.DesignTime
{
    public class EmployeeExportResult : IEmployeeExportResult
    {
        private bool _processed;

        public EmployeeExportResult(bool processed = false)
        {
            _processed = processed;
        }

        private ICollection<ExportDTO> _data;
        /// <summary>
        /// On the first get it takes the current time once and builds thirteen records with one
        /// file path. Four records in group 1 are dated now, three in group 2 are dated seven days
        /// earlier, and six in group 3 are dated fourteen days earlier. Later gets return that same
        /// list.
        /// </summary>
        public ICollection<ExportDTO> Data
        {
            get
            {
                if (_data == null)
                {
                    var date = System.DateTime.Now;

                    _data = new List<ExportDTO>();

                    for (int i = 0; i < 4; i++)
                    {
                        _data.Add(new ExportDTO() { CreatedDate = date, FilePath = @"c:\something\somewhere\thing.csv", GroupId = 1 });
                    }

                    date = date.Subtract(new System.TimeSpan(7, 0, 0, 0));

                    for (int i = 0; i < 3; i++)
                    {
                        _data.Add(new ExportDTO() { CreatedDate = date, FilePath = @"c:\something\somewhere\thing.csv", GroupId = 2 });
                    }

                    date = date.Subtract(new System.TimeSpan(7, 0, 0, 0));

                    for (int i = 0; i < 6; i++)
                    {
                        _data.Add(new ExportDTO() { CreatedDate = date, FilePath = @"c:\something\somewhere\thing.csv", GroupId = 3 });
                    }
                }

                return _data;
            }
            // Assignments are discarded, so Data always returns the generated list.
            set { }
        }

        public IValidationCollection Validation
        {
            // Always null, so callers reading Validation must check for null.
            get { return null; }
            set { }
        }

        /// <summary>
        /// Reading this property, or NonEmployeeValidationResults, throws NotImplementedException.
        /// </summary>
        public IEnumerable<IEmployeeValidationResult> EmployeeValidationResults
        {
            get { throw new System.NotImplementedException(); }
        }

        public IEnumerable<IValidationResult> NonEmployeeValidationResults
        {
            get { throw new System.NotImplementedException(); }
        }
    }
}

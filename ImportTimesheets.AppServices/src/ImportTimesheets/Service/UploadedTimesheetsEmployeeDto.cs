/*
 * Holds an uploaded employee's name, email address and identifier as settable strings.
 */
namespace ImportTimesheets.Service
{
    public class UploadedTimesheetsEmployeeDto
    {
        public string Name { get; set; }

        public string EmailAddress { get; set; }

        public string Uuid { get; set; }
    }
}

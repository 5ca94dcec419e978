namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// One error the tax authority's gateway gave for a submission, as kept in the submission log.
    /// </summary>
    public class SubmissionError
    {
        public string Number { get; set; }

        /// <summary>
        /// "business" for an error in the submitted data, "fatal" for one in the message itself.
        /// </summary>
        public string Type { get; set; }

        public string Text { get; set; }

        /// <summary>
        /// Where in the submitted document the error lies, when the gateway says.
        /// </summary>
        public string Location { get; set; }
    }
}

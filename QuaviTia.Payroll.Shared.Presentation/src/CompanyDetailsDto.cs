namespace QuaviTia.Payroll.Shared.Presentation
{
    /// <summary>
    /// This is filled by hand in CompanyController, not by AutoMapper, so a new field must be added
    /// there as well.
    /// </summary>
    public class CompanyDetailsDto
    {
        /// <summary>
        /// The corporation tax reference number of the company
        /// </summary>
        public string CorporationTaxRef { get; set; }

        /// <summary>
        /// The Self-Assessment tax reference number of the company
        /// </summary>
        public string Sautref { get; set; }

        /// <summary>
        /// The Econ reference of the company
        /// </summary>
        public string Econ { get; set; }

        /// <summary>
        /// The Name of the Company
        /// </summary>
        public string CompanyName { get; set; }
    }
}

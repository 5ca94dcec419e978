/*
 * Describes a pay element by category, type, reference and description, with flags for salary
 * sacrifice and auto-enrolment. The reflection copy constructor turns any IFurloughPayElement into
 * this class for the claim store.
 */
using System;
using QuaviTia.Payroll.JRS.Infrastructure.Interfaces;
using System.Reflection;

namespace QuaviTia.Payroll.JRS.Infrastructure
{
    public class FurloughPayElement: IFurloughPayElement
    {
        public FurloughPayElement() { }

        public FurloughPayElement(IFurloughPayElement e)
        {
            // Copies each property declared on IFurloughPayElement; the source must not be null.
            foreach (PropertyInfo pi in typeof(IFurloughPayElement).GetProperties())
            {
                pi.SetValue(this, pi.GetValue(e));
            }
        }

        #region IFurloughPayElement Members

        public PayElementCategories Category { get; set; }
        public int Reference { get; set; }
        public string Description { get; set; }
        public PayElementTypes PayElementType { get;set; }
        public bool IsSalarySacrifice { get; set; }

        public Boolean AutoEnrolmentFlag { get;set; }
    
        #endregion
    }
}

using Autoenrolment.DataProvision.Interfaces;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace AutoEnrolment.Tests
{
    /// <summary>
    /// The rows of a pension provider file.
    /// </summary>
    [TestClass]
    public class PensionDataRecordTests
    {
        /// <summary>
        /// A copy of a row keeps the worker's job-holder type and the period.
        /// </summary>
        [TestMethod]
        public void ACloneKeepsTheJobHolderTypeAndPeriod()
        {
            var record = new PensionDataRecord { Surname = "Smith", AEType = JobHolderType.Eligible, Period = "M01" };

            var clone = (PensionDataRecord)record.Clone();

            Assert.AreEqual("Smith", clone.Surname);
            Assert.AreEqual(JobHolderType.Eligible, clone.AEType);
            Assert.AreEqual("M01", clone.Period);
        }
    }
}

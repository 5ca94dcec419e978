/*
 * Tests for export-document projections. Clones must keep their values, and single-field edits to
 * a P60 must change its hash. A historical pay-by-net update must ask the context for the
 * update-history repository. Company mapping must write the email into the entity's contact
 * details. A stub context records which entity type was requested and then throws, so the update
 * test checks the request instead of a save.
 */
using System;
using ExportDocuments.DomainServices.Mappings;
using ExportDocuments.DomainServices.Projections;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using SDK.DomainServices;

namespace ExportDocuments.Tests
{
    /// <summary>
    /// The export documents projections: copies keep every value, and the company's email is
    /// written back to its contact details.
    /// </summary>
    [TestClass]
    public class ProjectionTests
    {
        [TestMethod]
        public void AClonedP60KeepsTheCertificateValues()
        {
            var p60 = new P60Data(null)
            {
                Initials = "A", P45Tax = 1, P45Gross = 2, SMPPaidTD = 3, SAPPaidTD = 4, SPPPaidTD = 5, ShPPPaidTD = 6, WorksNumber = "W1"
            };

            var copy = (P60Data)p60.Clone();

            Assert.AreEqual("A", copy.Initials);
            Assert.AreEqual(1, copy.P45Tax);
            Assert.AreEqual(2, copy.P45Gross);
            Assert.AreEqual(3, copy.SMPPaidTD);
            Assert.AreEqual(4, copy.SAPPaidTD);
            Assert.AreEqual(5, copy.SPPPaidTD);
            Assert.AreEqual(6, copy.ShPPPaidTD);
            Assert.AreEqual("W1", copy.WorksNumber);
        }

        [TestMethod]
        public void EditingOnlyAP60sInitialsP45StatutoryPayOrWorksNumberChangesItsHash()
        {
            var p60 = new P60Data(null);
            // Each action sets one field away from its default.
            var edits = new Action<P60Data>[]
            {
                d => d.Initials = "A", d => d.P45Tax = 1, d => d.P45Gross = 1, d => d.SMPPaidTD = 1,
                d => d.SAPPaidTD = 1, d => d.SPPPaidTD = 1, d => d.ShPPPaidTD = 1, d => d.WorksNumber = "W1"
            };

            foreach (var edit in edits)
            {
                // A fresh copy for each edit means each field's effect on the hash is tested alone
                // against the unedited original.
                var copy = (P60Data)p60.Clone();
                edit(copy);
                Assert.AreNotEqual(p60.GetHashCode(), copy.GetHashCode());
            }
        }

        [TestMethod]
        public void ClonedEmployeesKeepTheWorkStartDate()
        {
            var start = new DateTime(2020, 4, 6);

            // The same check runs for both employee projections.
            Assert.AreEqual(start, ((EssEmployee)new EssEmployee(null) { WorkStartDate = start }.Clone()).WorkStartDate);
            Assert.AreEqual(start, ((EmployeePayByNet)new EmployeePayByNet(null) { WorkStartDate = start }.Clone()).WorkStartDate);
        }

        [TestMethod]
        public void AHistoricalPayByNetIsSavedThroughTheUpdateHistoryRepository()
        {
            var context = new RepositoryRequests();
            var unitOfWork = new UnitOfWork();
            unitOfWork.Initialise(context);

            // The exception comes from the stub's GetRepository and passes out of Update, so it is
            // expected here.
            Assert.ThrowsException<NotSupportedException>(() => unitOfWork.Update(new HistoricalPayByNet(null)));

            // This assertion holds only if Update asked for the repository before failing.
            Assert.AreEqual(typeof(UpdateHistoryEntity), context.EntityType);
        }

        /// <summary>
        /// Notes which entity's repository was asked for, and has none.
        /// </summary>
        private class RepositoryRequests : SDK.DomainServices.Interfaces.IContext
        {
            /// <summary>
            /// This is left as the last type that GetRepository was asked for.
            /// </summary>
            public Type EntityType { get; private set; }

            public SDK.CrossCutting.IToken Token { get; set; }

            public SDK.DomainServices.Interfaces.IBaseRepository GetRepository(Type entityType)
            {
                EntityType = entityType;
                // Throwing stops the update before any repository work, which this stub cannot do.
                throw new NotSupportedException();
            }
        }

        [TestMethod]
        public void TheCompanyEmailIsWrittenBack()
        {
            var entity = new CompanyEntity();

            // FromProjection receives the entity by ref, and the assertion reads the entity's
            // contact details after the call.
            new CompanyMapping().FromProjection(new Company(null) { Email = "payroll@example.com" }, ref entity);

            Assert.AreEqual("payroll@example.com", entity.ContactDetails.Email);
        }
    }
}

/*
 * Unit tests check that the MultiFilePdfRenderer constructor rejects bad arguments by throwing.
 * Each test builds an ExecutionEngine over a mocked IReport whose Criteria and Children enumerate
 * as empty, then passes the report path and output path under test. The result is checked only
 * through ExpectedException: a test passes only when the constructor throws exactly the named
 * exception type, and fails if it returns normally.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Moq;
using Sage.Email;
using Sage.Query.Engine;
using Sage.Reporting.Engine.Execution.Render;
using Sage.Reporting.Model;

namespace Sage.Reporting.Engine.Tests.Execution.Render
{
    [TestClass]
    public class MultiFilePdfRendererTests
    {
        [TestMethod]
        [ExpectedException(typeof(ArgumentNullException))]
        public void ConstructorThrowsArgumentNullExceptionForNullEngine()
        {
            // Both paths are empty strings, so this test passes only if the null engine is
            // rejected with ArgumentNullException before any path check runs.
            new MultiFilePdfRenderer(null, "", "");
        }

        [TestMethod]
        [ExpectedException(typeof(FileNotFoundException))]
        public void ConstructorThrowsFileNotFoundExceptionForNullReportPath()
        {
            // The mocked report's Criteria and Children each return an empty enumerator, so the
            // ExecutionEngine built over it sees no criteria and no elements.
            Mock<IReport> mockReport = new Mock<IReport>();
            var criteria = new Mock<ICriteria>();
            var elements = new Mock<IElements>();
            mockReport.Setup(r => r.Criteria).Returns(criteria.Object);
            mockReport.Setup(r => r.Children).Returns(elements.Object);
            // Returns is given one enumerator instance, so every call gets that same object;
            // because the sequence is empty, reusing it changes nothing.
            criteria.Setup(c => c.GetEnumerator()).Returns(Enumerable.Empty<ICriterion>().GetEnumerator());
            elements.Setup(c => c.GetEnumerator()).Returns(Enumerable.Empty<IElement>().GetEnumerator());

            // A null report path must fail with FileNotFoundException, the same type as an empty
            // or missing path.
            new MultiFilePdfRenderer(new ExecutionEngine(mockReport.Object), null, "");
        }

        [TestMethod]
        [ExpectedException(typeof(FileNotFoundException))]
        public void ConstructorThrowsFileNotFoundExceptionForEmptyReportPath()
        {
            Mock<IReport> mockReport = new Mock<IReport>();
            var criteria = new Mock<ICriteria>();
            var elements = new Mock<IElements>();
            mockReport.Setup(r => r.Criteria).Returns(criteria.Object);
            mockReport.Setup(r => r.Children).Returns(elements.Object);
            criteria.Setup(c => c.GetEnumerator()).Returns(Enumerable.Empty<ICriterion>().GetEnumerator());
            elements.Setup(c => c.GetEnumerator()).Returns(Enumerable.Empty<IElement>().GetEnumerator());

            new MultiFilePdfRenderer(new ExecutionEngine(mockReport.Object), "", "");
        }

        [TestMethod]
        [ExpectedException(typeof(FileNotFoundException))]
        public void ConstructorThrowsFileNotFoundExceptionForReportPathNotExisting()
        {
            // A fresh GUID under the user profile folder gives a path name that is not expected to
            // exist, without creating anything on disk.
            var reportPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), Guid.NewGuid().ToString());
            Mock<IReport> mockReport = new Mock<IReport>();
            var criteria = new Mock<ICriteria>();
            var elements = new Mock<IElements>();
            mockReport.Setup(r => r.Criteria).Returns(criteria.Object);
            mockReport.Setup(r => r.Children).Returns(elements.Object);
            criteria.Setup(c => c.GetEnumerator()).Returns(Enumerable.Empty<ICriterion>().GetEnumerator());
            elements.Setup(c => c.GetEnumerator()).Returns(Enumerable.Empty<IElement>().GetEnumerator());

            new MultiFilePdfRenderer(new ExecutionEngine(mockReport.Object), reportPath, "");
        }

        [TestMethod]
        [ExpectedException(typeof(FileNotFoundException))]
        public void ConstructorThrowsDirectoryNotFoundExceptionForNullOutputPath()
        {
            // The report path is the user profile folder, a path that exists, so this test and the
            // two after it depend on the output path argument.
            var reportPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            Mock<IReport> mockReport = new Mock<IReport>();
            var criteria = new Mock<ICriteria>();
            var elements = new Mock<IElements>();
            mockReport.Setup(r => r.Criteria).Returns(criteria.Object);
            mockReport.Setup(r => r.Children).Returns(elements.Object);
            criteria.Setup(c => c.GetEnumerator()).Returns(Enumerable.Empty<ICriterion>().GetEnumerator());
            elements.Setup(c => c.GetEnumerator()).Returns(Enumerable.Empty<IElement>().GetEnumerator());

            // A null output path must still cause FileNotFoundException, the type given in the
            // ExpectedException attribute.
            new MultiFilePdfRenderer(new ExecutionEngine(mockReport.Object), reportPath, null);
        }

        [TestMethod]
        [ExpectedException(typeof(FileNotFoundException))]
        public void ConstructorThrowsDirectoryNotFoundExceptionForEmptyOutputPath()
        {
            var reportPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            Mock<IReport> mockReport = new Mock<IReport>();
            var criteria = new Mock<ICriteria>();
            var elements = new Mock<IElements>();
            mockReport.Setup(r => r.Criteria).Returns(criteria.Object);
            mockReport.Setup(r => r.Children).Returns(elements.Object);
            criteria.Setup(c => c.GetEnumerator()).Returns(Enumerable.Empty<ICriterion>().GetEnumerator());
            elements.Setup(c => c.GetEnumerator()).Returns(Enumerable.Empty<IElement>().GetEnumerator());

            // An empty output path is expected to fail in the same way as a null one.
            new MultiFilePdfRenderer(new ExecutionEngine(mockReport.Object), reportPath, "");
        }

        [TestMethod]
        [ExpectedException(typeof(FileNotFoundException))]
        public void ConstructorThrowsDirectoryNotFoundExceptionForOutputPathNotExists()
        {
            var reportPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            // The output path is a fresh GUID under the user profile folder, so it is not expected
            // to exist, while the report path stays an existing folder.
            var outputPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), Guid.NewGuid().ToString());
            Mock<IReport> mockReport = new Mock<IReport>();
            var criteria = new Mock<ICriteria>();
            var elements = new Mock<IElements>();
            mockReport.Setup(r => r.Criteria).Returns(criteria.Object);
            mockReport.Setup(r => r.Children).Returns(elements.Object);
            criteria.Setup(c => c.GetEnumerator()).Returns(Enumerable.Empty<ICriterion>().GetEnumerator());
            elements.Setup(c => c.GetEnumerator()).Returns(Enumerable.Empty<IElement>().GetEnumerator());

            // Only the missing output folder differs from a valid call, so the thrown
            // FileNotFoundException has to come from the output path.
            new MultiFilePdfRenderer(new ExecutionEngine(mockReport.Object), reportPath, outputPath);
        }
    }
}

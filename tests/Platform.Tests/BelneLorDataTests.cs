/*
 * Checks that EscapeSql doubles a single quote for a single-quoted literal while leaving double
 * quotes as they are.
 */
using BelneLor.Common.Data;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Platform.Tests
{
    [TestClass]
    public class BelneLorDataTests
    {
        [TestMethod]
        public void EscapedTextInASingleQuotedLiteralKeepsItsDoubleQuotes()
        {
            Assert.AreEqual("Say \"hi\" to O''Brien", DbConversion.EscapeSql("Say \"hi\" to O'Brien"));
        }
    }
}

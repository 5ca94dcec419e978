/*
 * Unit tests pin down how EMailGroup.DoAddressesMatch compares three caller-supplied address lists
 * (To, CC and BCC, in that argument order) against the matching lists on the group's EmailMessage.
 * Each test builds a fresh group, sometimes fills one list on a new Sage.Email.Email, then asserts
 * a single boolean result. Together they fix these rules: a null argument gives false, a count
 * difference in any one list gives false, and a same-count list with different contents gives
 * false. A list holding the same single address as the message, with the other two lists empty on
 * both sides, gives true.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Sage.Email;
using System.Collections.Generic;

namespace Sage.Reporting.Engine.Tests.Execution.Render.Email
{
    /// <summary>
    /// Every test method builds its own EMailGroup, so the tests share no state and can run in any
    /// order.
    /// </summary>
    [TestClass]
    public class EMailGroupTests
    {
        /// <summary>
        /// The group gets no EmailMessage here, so false is expected from the null To argument
        /// alone. The CC and BCC tests below follow the same pattern, with the null moved to the
        /// second and third argument.
        /// </summary>
        [TestMethod]
        public void DoAddressesMatchReturnsFalseForNullToAddresses()
        {
            // Given
            var eMailGroup = new EMailGroup();

            // When Then
            Assert.IsFalse(eMailGroup.DoAddressesMatch(null, new List<string>(), new List<string>()));
        }

        [TestMethod]
        public void DoAddressesMatchReturnsFalseForNullCCAddresses()
        {
            // Given
            var eMailGroup = new EMailGroup();

            // When Then
            Assert.IsFalse(eMailGroup.DoAddressesMatch(new List<string>(), null, new List<string>()));
        }

        [TestMethod]
        public void DoAddressesMatchReturnsFalseForNullBCCAddresses()
        {
            // Given
            var eMailGroup = new EMailGroup();

            // When Then
            Assert.IsFalse(eMailGroup.DoAddressesMatch(new List<string>(), new List<string>(), null));
        }

        /// <summary>
        /// Nothing is added to the message's lists, so one To address is compared against an empty
        /// list: a count of 1 against 0 must give false. The next two tests repeat this check for
        /// CC and for BCC.
        /// </summary>
        [TestMethod]
        public void DoAddressesMatchReturnsFalseForCountOfToAddresses()
        {
            // Given
            var eMailGroup = new EMailGroup() { EmailMessage = new Sage.Email.Email() };

            // When Then
            Assert.IsFalse(eMailGroup.DoAddressesMatch(new List<string>() { "unit@test.com" }, new List<string>(), new List<string>()));
        }

        [TestMethod]
        public void DoAddressesMatchReturnsFalseForCountOfCCAddresses()
        {
            // Given
            var eMailGroup = new EMailGroup() { EmailMessage = new Sage.Email.Email() };

            // When Then
            Assert.IsFalse(eMailGroup.DoAddressesMatch(new List<string>(), new List<string>() { "unit@test.com" }, new List<string>()));
        }

        [TestMethod]
        public void DoAddressesMatchReturnsFalseForCountOfBCCAddresses()
        {
            // Given
            var eMailGroup = new EMailGroup() { EmailMessage = new Sage.Email.Email() };

            // When Then
            Assert.IsFalse(eMailGroup.DoAddressesMatch(new List<string>(), new List<string>(), new List<string>() { "unit@test.com" }));
        }

        /// <summary>
        /// Both sides hold one To address, so the counts agree and false must come from the
        /// differing content alone. The CC and BCC variants below repeat this for the other two
        /// lists.
        /// </summary>
        [TestMethod]
        public void DoAddressesMatchReturnsFalseForUnmatchedToAddresses()
        {
            // Given
            var eMailGroup = new EMailGroup();
            eMailGroup.EmailMessage = new Sage.Email.Email();
            eMailGroup.EmailMessage.ToAddresses.Add("no@math.com");

            // When Then
            Assert.IsFalse(eMailGroup.DoAddressesMatch(new List<string>() { "unit@test.com" }, new List<string>(), new List<string>()));
        }

        [TestMethod]
        public void DoAddressesMatchReturnsFalseForUnmatchedCCAddresses()
        {
            // Given
            var eMailGroup = new EMailGroup();
            eMailGroup.EmailMessage = new Sage.Email.Email();
            eMailGroup.EmailMessage.CCAddresses.Add("no@math.com");

            // When Then
            Assert.IsFalse(eMailGroup.DoAddressesMatch(new List<string>(), new List<string>() { "unit@test.com" }, new List<string>()));
        }

        [TestMethod]
        public void DoAddressesMatchReturnsFalseForUnmatchedBCCAddresses()
        {
            // Given
            var eMailGroup = new EMailGroup();
            eMailGroup.EmailMessage = new Sage.Email.Email();
            eMailGroup.EmailMessage.BccAddresses.Add("no@math.com");

            // When Then
            Assert.IsFalse(eMailGroup.DoAddressesMatch(new List<string>(), new List<string>(), new List<string>() { "unit@test.com" }));
        }

        /// <summary>
        /// The message and the caller hold the same single To address, with nothing in CC or BCC on
        /// either side, so all three lists agree and the result is true. The CC and BCC variants
        /// below move the address to the other lists.
        /// </summary>
        [TestMethod]
        public void DoAddressesMatchReturnsTrueForMatchedToAddresses()
        {
            // Given
            var eMailGroup = new EMailGroup();
            eMailGroup.EmailMessage = new Sage.Email.Email();
            eMailGroup.EmailMessage.ToAddresses.Add("unit@test.com");

            // When Then
            Assert.IsTrue(eMailGroup.DoAddressesMatch(new List<string>() { "unit@test.com" }, new List<string>(), new List<string>()));
        }

        [TestMethod]
        public void DoAddressesMatchReturnsTrueForMatchedCCAddresses()
        {
            // Given
            var eMailGroup = new EMailGroup();
            eMailGroup.EmailMessage = new Sage.Email.Email();
            eMailGroup.EmailMessage.CCAddresses.Add("unit@test.com");

            // When Then
            Assert.IsTrue(eMailGroup.DoAddressesMatch(new List<string>(), new List<string>() { "unit@test.com" }, new List<string>()));
        }

        [TestMethod]
        public void DoAddressesMatchReturnsTrueForMatchedBCCAddresses()
        {
            // Given
            var eMailGroup = new EMailGroup();
            eMailGroup.EmailMessage = new Sage.Email.Email();
            eMailGroup.EmailMessage.BccAddresses.Add("unit@test.com");

            // When Then
            Assert.IsTrue(eMailGroup.DoAddressesMatch(new List<string>(), new List<string>(), new List<string>() { "unit@test.com" }));
        }

        /// <summary>
        /// Both sides hold two To entries, so the counts match. The caller's pair is two empty
        /// strings, while the message holds one real address and one empty string. False shows that
        /// matching is not just "each caller entry appears somewhere in the message list", since ""
        /// does appear there.
        /// </summary>
        [TestMethod]
        public void DoAddressesMatchReturnsFalseForUnmatchedEmptyAddresses()
        {
            // Given
            var eMailGroup = new EMailGroup();
            eMailGroup.EmailMessage = new Sage.Email.Email();
            eMailGroup.EmailMessage.ToAddresses.Add("unit@test.com");
            // Adding the empty string as a second entry brings the message's To count to 2, the
            // same as the caller's list.
            eMailGroup.EmailMessage.ToAddresses.Add("");

            // When Then
            Assert.IsFalse(eMailGroup.DoAddressesMatch(new List<string>() { "" , ""}, new List<string>(), new List<string>()));
        }

        /// <summary>
        /// Same two-entry check as the To case above, applied to the CC list.
        /// </summary>
        [TestMethod]
        public void DoAddressesMatchReturnsFalseForUnmatchedEmptyCcAddresses()
        {
            // Given
            var eMailGroup = new EMailGroup();
            eMailGroup.EmailMessage = new Sage.Email.Email();
            eMailGroup.EmailMessage.CCAddresses.Add("unit@test.com");
            eMailGroup.EmailMessage.CCAddresses.Add("");

            // When Then
            Assert.IsFalse(eMailGroup.DoAddressesMatch(new List<string>(), new List<string>() { "", "" }, new List<string>()));
        }

        /// <summary>
        /// Same two-entry check applied to the BCC list, the third argument.
        /// </summary>
        [TestMethod]
        public void DoAddressesMatchReturnsFalseForUnmatchedEmptyBccAddresses()
        {
            // Given
            var eMailGroup = new EMailGroup();
            eMailGroup.EmailMessage = new Sage.Email.Email();
            eMailGroup.EmailMessage.BccAddresses.Add("unit@test.com");
            eMailGroup.EmailMessage.BccAddresses.Add("");

            // When Then
            Assert.IsFalse(eMailGroup.DoAddressesMatch(new List<string>(), new List<string>(), new List<string>() { "", "" }));
        }
    }
}

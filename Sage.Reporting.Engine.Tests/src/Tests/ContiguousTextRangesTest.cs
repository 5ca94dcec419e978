using Microsoft.VisualStudio.TestTools.UnitTesting;
using Sage.Reporting.Model;
using System;
using System.Collections.Generic;
using Sage.Reporting.Engine.Model;
using Moq;

namespace Sage.Reporting.Engine.Tests
{
    [TestClass]
    public class ContiguousTextRangesTest
    {
        #region Class Members

        /// <summary>
        /// Keys are range starts, so the values are enumerated in order of position; the coverage
        /// helpers read this field rather than taking it as a parameter.
        /// </summary>
        private SortedDictionary<int, ITextFormatting> _ranges;

        #endregion

        #region Test Methods

        /// <summary>
        /// Ensure that a string with no ranges ends up as one range, spanning the
        /// range and containing the same text.
        /// </summary>
        [TestMethod]
        public void NoRangeBecomesOne()
        {
            var attributes = new Sage.Reporting.Engine.Model.TextAttributes();
            var style = new Sage.Reporting.Engine.Model.TextStyle();
            attributes.Text = "01234567890123456789";
            var ranges = new Sage.Reporting.Engine.Model.ContiguousTextRanges();
            // The joined dictionary is stored in the field because IsTheRangeCovered reads _ranges
            // rather than a parameter.
            _ranges = ranges.JoinTextIntoDictionary(attributes, style);

            // Ensure that there was 1 range created and it covers the entire text with no overlap.
            Assert.IsTrue(IsTheRangeCovered(attributes.Text.Length));
            Assert.AreEqual(1, _ranges.Count);
        }

        /// <summary>
        /// A scenario with one range that has a length of zero characters should be
        /// rejected and give a definition of the entire text as one range.
        /// </summary>
        [TestMethod]
        public void RangeOfNoLengthIsRejected()
        {
            var attributes = new Sage.Reporting.Engine.Model.TextAttributes();
            var style = new Sage.Reporting.Engine.Model.TextStyle();
            attributes.Text = "01234567890123456789";
            // A length of zero covers no characters, so the only expected run is the one for the
            // whole text.
            AddTextRangeToTextAttributes(attributes, 1, 0);
            var ranges = new Sage.Reporting.Engine.Model.ContiguousTextRanges();
            _ranges = ranges.JoinTextIntoDictionary(attributes, style);

            // Ensure that there was 1 range created and it covers the entire text with no overlap.
            Assert.IsTrue(IsTheRangeCovered(attributes.Text.Length));
            Assert.AreEqual(1, _ranges.Count);
        }

        /// <summary>
        /// A scenario with one range that has a start value that exceeds the last index
        /// of the text should be rejected and give a definition of the entire text as one range.
        /// </summary>
        [TestMethod]
        public void RangeWithStartTooHighIsRejected()
        {
            var attributes = new Sage.Reporting.Engine.Model.TextAttributes();
            var style = new Sage.Reporting.Engine.Model.TextStyle();
            attributes.Text = "01234567890123456789";
            // A start of 20 in a 20-character text is one past the last index, so the range is
            // discarded.
            AddTextRangeToTextAttributes(attributes, 20, 1);
            var ranges = new Sage.Reporting.Engine.Model.ContiguousTextRanges();
            _ranges = ranges.JoinTextIntoDictionary(attributes, style);

            // Ensure that there was 1 range created and it covers the entire text with no overlap.
            Assert.IsTrue(IsTheRangeCovered(attributes.Text.Length));
            Assert.AreEqual(1, _ranges.Count);
        }

        /// <summary>
        /// Ensures that when a single range is placed in the middle of a block of text,
        /// the text ends up with 3 valid ranges. One at the beginning, one for the range
        /// and one at the end.
        /// </summary>
        [TestMethod]
        public void OneRangeInTheMiddleBecomesThree()
        {
            var attributes = new Sage.Reporting.Engine.Model.TextAttributes();
            var style = new Sage.Reporting.Engine.Model.TextStyle();
            attributes.Text = "01234567890123456789";
            // Characters 7 to 12 form the styled run, which leaves runs at 0-6 and 13-19 around
            // it.
            AddTextRangeToTextAttributes(attributes, 7, 6);
            var ranges = new Sage.Reporting.Engine.Model.ContiguousTextRanges();
            _ranges = ranges.JoinTextIntoDictionary(attributes, style);

            // Ensure that there were 3 ranges created and they cover the entire text with no overlap.
            Assert.IsTrue(IsTheRangeCovered(attributes.Text.Length));
            Assert.AreEqual(3, _ranges.Count);
        }

        /// <summary>
        /// When a single range is defined over the entire text, the number of ranges should
        /// remain as one.
        /// </summary>
        [TestMethod]
        public void OneRangeSpanningAllRemainsOne()
        {
            var attributes = new Sage.Reporting.Engine.Model.TextAttributes();
            var style = new Sage.Reporting.Engine.Model.TextStyle();
            attributes.Text = "01234567890123456789";
            AddTextRangeToTextAttributes(attributes, 0, 20);
            var ranges = new Sage.Reporting.Engine.Model.ContiguousTextRanges();
            _ranges = ranges.JoinTextIntoDictionary(attributes, style);

            // Ensure that there was 1 range created and it covers the entire text with no overlap.
            Assert.IsTrue(IsTheRangeCovered(attributes.Text.Length));
            Assert.AreEqual(1, _ranges.Count);
        }

        /// <summary>
        /// When two ranges are defined over the entire text (back to back), the number of ranges
        /// should remain as two.
        /// </summary>
        [TestMethod]
        public void TwoRangesSpanningAllRemainsTwo()
        {
            var attributes = new Sage.Reporting.Engine.Model.TextAttributes();
            var style = new Sage.Reporting.Engine.Model.TextStyle();
            attributes.Text = "01234567890123456789";
            AddTextRangeToTextAttributes(attributes, 0, 10);
            // The second range begins exactly where the first ends, so no gap run is expected
            // between them.
            AddTextRangeToTextAttributes(attributes, 10, 10);
            var ranges = new Sage.Reporting.Engine.Model.ContiguousTextRanges();
            _ranges = ranges.JoinTextIntoDictionary(attributes, style);

            // Ensure that there were 2 ranges created and they cover the entire text with no overlap.
            Assert.IsTrue(IsTheRangeCovered(attributes.Text.Length));
            Assert.AreEqual(2, _ranges.Count);
        }

        /// <summary>
        /// Ensures that when two ranges are placed in the middle of a block of text,
        /// the text ends up with 4 valid ranges. One at the beginning, two in the middle
        /// for the ranges and one at the end.
        /// </summary>
        [TestMethod]
        public void TwoRangesInTheMiddleBecomesFour()
        {
            var attributes = new Sage.Reporting.Engine.Model.TextAttributes();
            var style = new Sage.Reporting.Engine.Model.TextStyle();
            attributes.Text = "01234567890123456789";
            AddTextRangeToTextAttributes(attributes, 5, 5);
            AddTextRangeToTextAttributes(attributes, 10, 5);
            var ranges = new Sage.Reporting.Engine.Model.ContiguousTextRanges();
            _ranges = ranges.JoinTextIntoDictionary(attributes, style);

            // Ensure that there were 4 ranges created and they cover the entire text with no overlap.
            Assert.IsTrue(IsTheRangeCovered(attributes.Text.Length));
            Assert.AreEqual(4, _ranges.Count);
        }

        [TestMethod]
        public void TwoRangesInTheMiddleBecomesFive()
        {
            var attributes = new Sage.Reporting.Engine.Model.TextAttributes();
            var style = new Sage.Reporting.Engine.Model.TextStyle();
            attributes.Text = "01234567890123456789";
            AddTextRangeToTextAttributes(attributes, 5, 4);
            // Two gaps remain, at 9-10 and 15-19, besides the leading run at 0-4, which gives five
            // runs in all.
            AddTextRangeToTextAttributes(attributes, 11, 4);
            var ranges = new Sage.Reporting.Engine.Model.ContiguousTextRanges();
            _ranges = ranges.JoinTextIntoDictionary(attributes, style);

            // Ensure that there were 5 ranges created and they cover the entire text with no overlap.
            Assert.IsTrue(IsTheRangeCovered(attributes.Text.Length));
            Assert.AreEqual(5, _ranges.Count);
        }

        [TestMethod]
        public void TextRanges_OneRangeNoOverlap_OneFontSize()
        {
            var attributes = new Sage.Reporting.Engine.Model.TextAttributes();
            var style = new Sage.Reporting.Engine.Model.TextStyle();
            attributes.Text = "012345";
            AddTextRangeToTextAttributes(attributes, 0, 6);

            // Ensure our default style is set.
            style.Size = 10.0F;

            var ranges = new Sage.Reporting.Engine.Model.ContiguousTextRanges();
            _ranges = ranges.JoinTextIntoDictionary(attributes, style);

            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 0, 10.0), "Position 0 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 1, 10.0), "Position 1 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 2, 10.0), "Position 2 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 3, 10.0), "Position 3 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 4, 10.0), "Position 4 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 5, 10.0), "Position 5 is invalid.");
        }            

        [TestMethod]
        public void TextRanges_TwoRangesOverlap_TwoFontSizes()
        {
            var attributes = new Sage.Reporting.Engine.Model.TextAttributes();
            var style = new Sage.Reporting.Engine.Model.TextStyle();
            attributes.Text = "012345";
            // The later range, sized 12, replaces the earlier one over characters 3-5, and the
            // first range keeps only 0-2.
            AddTextRangeToTextAttributes(attributes, 0, 6, 10);
            AddTextRangeToTextAttributes(attributes, 3, 3, 12);
            var ranges = new Sage.Reporting.Engine.Model.ContiguousTextRanges();
            _ranges = ranges.JoinTextIntoDictionary(attributes, style);

            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 0, 10.0), "Position 0 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 1, 10.0), "Position 1 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 2, 10.0), "Position 2 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 3, 12.0), "Position 3 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 4, 12.0), "Position 4 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 5, 12.0), "Position 5 is invalid.");
        }           

        [TestMethod]
        public void TextRanges_TwoRangesOverlapWithSameStart_TwoFontSizes()
        {
            var attributes = new Sage.Reporting.Engine.Model.TextAttributes();
            var style = new Sage.Reporting.Engine.Model.TextStyle();
            attributes.Text = "012345";
            AddTextRangeToTextAttributes(attributes, 0, 6, 10);
            // With the same start, the later range still wins over its span, and the earlier range
            // continues after it at 3-5.
            AddTextRangeToTextAttributes(attributes, 0, 3, 12);
            var ranges = new Sage.Reporting.Engine.Model.ContiguousTextRanges();
            _ranges = ranges.JoinTextIntoDictionary(attributes, style);

            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 0, 12.0), "Position 0 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 1, 12.0), "Position 1 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 2, 12.0), "Position 2 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 3, 10.0), "Position 3 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 4, 10.0), "Position 4 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 5, 10.0), "Position 5 is invalid.");
        }

        [TestMethod]
        public void TextRanges_TwoRangesOverlapWithSameStart_OneFontSize()
        {
            var attributes = new Sage.Reporting.Engine.Model.TextAttributes();
            var style = new Sage.Reporting.Engine.Model.TextStyle();
            attributes.Text = "012345";
            AddTextRangeToTextAttributes(attributes, 2, 2, 10);
            // The later range covers the whole text, so the earlier size 10 at 2-3 is fully
            // replaced by 12.
            AddTextRangeToTextAttributes(attributes, 0, 6, 12);
            var ranges = new Sage.Reporting.Engine.Model.ContiguousTextRanges();
            _ranges = ranges.JoinTextIntoDictionary(attributes, style);

            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 0, 12.0), "Position 0 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 1, 12.0), "Position 1 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 2, 12.0), "Position 2 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 3, 12.0), "Position 3 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 4, 12.0), "Position 4 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 5, 12.0), "Position 5 is invalid.");
        }    

        [TestMethod]
        public void TextRanges_ThreeRangesOverlap_ThreeFontSizes()
        {
            var attributes = new Sage.Reporting.Engine.Model.TextAttributes();
            var style = new Sage.Reporting.Engine.Model.TextStyle();
            attributes.Text = "012345";
            AddTextRangeToTextAttributes(attributes, 0, 6, 10);
            AddTextRangeToTextAttributes(attributes, 2, 4, 12);
            // Each later range is nested inside the one before, so sizes step 10, 12 and 14 across
            // the text.
            AddTextRangeToTextAttributes(attributes, 4, 2, 14);
            var ranges = new Sage.Reporting.Engine.Model.ContiguousTextRanges();
            _ranges = ranges.JoinTextIntoDictionary(attributes, style);

            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 0, 10.0), "Position 0 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 1, 10.0), "Position 1 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 2, 12.0), "Position 2 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 3, 12.0), "Position 3 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 4, 14.0), "Position 4 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 5, 14.0), "Position 5 is invalid.");
        }

        [TestMethod]
        public void TextRanges_FourRangesOverlap_TwoFontSizes()
        {
            var attributes = new Sage.Reporting.Engine.Model.TextAttributes();
            var style = new Sage.Reporting.Engine.Model.TextStyle();
            attributes.Text = "012345";
            AddTextRangeToTextAttributes(attributes, 0, 2, 10);
            AddTextRangeToTextAttributes(attributes, 2, 2, 12);
            AddTextRangeToTextAttributes(attributes, 4, 2, 10);
            // The last range overwrites the middle of three adjacent ranges; only the ends at 0
            // and 5 keep size 10.
            AddTextRangeToTextAttributes(attributes, 1, 4, 14);
            var ranges = new Sage.Reporting.Engine.Model.ContiguousTextRanges();
            _ranges = ranges.JoinTextIntoDictionary(attributes, style);

            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 0, 10.0), "Position 0 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 1, 14.0), "Position 1 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 2, 14.0), "Position 2 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 3, 14.0), "Position 3 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 4, 14.0), "Position 4 is invalid.");
            Assert.IsTrue(ConfirmTextSizeOfPosition(_ranges, 5, 10.0), "Position 5 is invalid.");
        }             

        /// <summary>
        /// Ensures that if a range is not found - an edge condition or traversal test should
        /// cause a false result.
        /// </summary>
        [TestMethod]
        public void RangeCoveredTest_NoRangeCausesFalse()
        {
            // Define ranges using start and length.
            _ranges = new SortedDictionary<int, ITextFormatting>();

            // Act and Assert
            Assert.IsFalse(IsTheRangeCovered(1));
        }

        /// <summary>
        /// Ensures that a range that spans its length causes true.
        /// </summary>
        [TestMethod]
        public void RangeCoveredTest_OneFullRangeSpansLengthCausesTrue()
        {
            // Define ranges using start and length.
            _ranges = new SortedDictionary<int, ITextFormatting>();
            // The expected length is passed separately, so these tests check the helper itself
            // with no joined text.
            AddRangeToCollection(0, 10);

            // Act and Assert
            Assert.IsTrue(IsTheRangeCovered(10));
        }

        /// <summary>
        /// Ensures that a range that spans its length causes true except for the last range in the string.
        /// This will ensure flaws in the traversal code of range checking do not prevent full traversal
        /// of the range collection.
        /// </summary>
        [TestMethod]
        public void RangeCoveredTest_RangeAtBeginningFailsToSpanLengthCausesFalse()
        {
            // Define ranges using start and length.
            _ranges = new SortedDictionary<int, ITextFormatting>();
            // Characters 5-9 stay uncovered here, and the check must report that even though the
            // only range is well formed.
            AddRangeToCollection(0, 5);

            // Act and Assert
            Assert.IsFalse(IsTheRangeCovered(10));
        }

        /// <summary>
        /// Ensures that a range that spans its length causes true except for the last range in the string.
        /// This will ensure flaws in the traversal code of range checking do not prevent full traversal
        /// of the range collection.
        /// </summary>
        [TestMethod]
        public void RangeCoveredTest_RangeAtEndFailsToSpanLengthCausesFalse()
        {
            // Define ranges using start and length.
            _ranges = new SortedDictionary<int, ITextFormatting>();
            // The gap is at 0-4 this time, before the only range, so the check can't stop at the
            // first range it finds.
            AddRangeToCollection(5, 5);

            // Act and Assert
            Assert.IsFalse(IsTheRangeCovered(10));
        }

        /// <summary>
        /// Ensures that a range with two ranges working together to span a length causes true.
        /// </summary>
        [TestMethod]
        public void RangeCoveredTest_TwoRangesSpanLengthCausesTrue()
        {
            // Define ranges using start and length.
            _ranges = new SortedDictionary<int, ITextFormatting>();
            AddRangeToCollection(0, 5);
            AddRangeToCollection(5, 5);

            // Act and Assert
            Assert.IsTrue(IsTheRangeCovered(10));
        }              

        /// <summary>
        /// Ensures that a range with two ranges working together to span a length causes false.
        /// </summary>
        [TestMethod]
        public void RangeCoveredTest_TwoRangesDontSpanLengthCausesFalse()
        {
            // Define ranges using start and length.
            _ranges = new SortedDictionary<int, ITextFormatting>();
            AddRangeToCollection(0, 4);
            // Characters 4 and 5 fall between the two ranges, so the count there stays at zero.
            AddRangeToCollection(6, 4);

            // Act and Assert
            Assert.IsFalse(IsTheRangeCovered(10));
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Determines if the continguous ranges which are defined represent a one-to-one
        /// mapping of all characters within a total numeric length.
        /// </summary>
        /// <param name="lengthOfRanges">The numeric total of characters being represented as ranges.</param>
        private bool IsTheRangeCovered(int lengthOfRanges)
        {
            // Ensure that we have a valid length.
            if (lengthOfRanges <= 0)
            {
                // A zero or negative length would give an array with nothing to check, and the
                // loop would wrongly report full coverage.
                throw new ArgumentException("The length of the range must exceed 0.");
            }

            // Prepare to track usage of ranges for this string.
            Int32[] rangeUsage = new Int32[lengthOfRanges];
            for (int index = 0; index < rangeUsage.Length; index++)
            {
                // New arrays already hold zeros, so this loop only makes the starting count
                // explicit.
                rangeUsage[index] = 0;
            }

            // Increment the usage of all ranges as they are detected.
            foreach (ITextRange range in _ranges.Values)
            {
                // The end is inclusive; for example, start 7 and length 6 gives characters 7 to
                // 12.
                int end = range.Start + range.Length - 1;
                for (int cntr = range.Start; cntr <= end; cntr++)
                {
                    // A range that runs past lengthOfRanges throws IndexOutOfRangeException here
                    // instead of returning false.
                    rangeUsage[cntr]++;
                }
            }

            // Test if all ranges were used exactly once.
            bool result = true;
            for (int index = 0; index < rangeUsage.Length; index++)
            {
                // A count of zero marks a gap and a count of two or more marks an overlap, and
                // either one fails.
                if (rangeUsage[index] != 1)
                {
                    // Range is either not covered, or covered more than once.
                    result = false;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Adds a Range to the range-cache to support enhanced text formatting.
        /// </summary>
        private void AddRangeToCollection(int start, int length)
        {
            ITextFormatting range = new TextFormatting();
            range.Start = start;
            range.Length = length;
            // The start is the key, so adding two ranges with the same start throws.
            _ranges.Add(start, range);
        }

        /// <summary>
        /// Adds a Range to the list of attributes passed in.
        /// </summary>
        /// <param name="attributes">Instance object that has text attributes.</param>
        /// <param name="start">Starting character.</param>
        /// <param name="length">Length of characters selected.</param>
        /// <param name="fontSize">Font size to use when rendering.</param>
        private void AddTextRangeToTextAttributes(ITextAttributes attributes, int start, int length, int fontSize = 0)
        {
            ITextFormatting range = new TextFormatting();
            range.Start = start;
            range.Length = length;
            // A size of zero means none was given, so the range keeps whatever default
            // TextFormatting has.
            if (fontSize > 0)
            {
                range.TextStyle.Size = fontSize;
            }
            // Ranges keep the order they are added in, which matters because later overlapping
            // ranges take precedence.
            attributes.Attributes.Add(range);
        }

        /// <summary>
        /// Confirms that the resulting Text Range collection has the proper font size for the position specified.
        /// </summary>
        /// <param name="rangesOfText">Collection of ranges for the text to confirm.</param>
        /// <param name="position">Position of character being verified.</param>
        /// <param name="fontSize">Expected Font Size after formatting.</param>
        private bool ConfirmTextSizeOfPosition(SortedDictionary<int, ITextFormatting> rangesOfText, int position, double fontSize)
        {
            var sizeFound = false;
            foreach (var range in rangesOfText.Values)
            {
                var rangeStart = range.Start;
                var rangeLength = range.Length;
                // The end is exclusive, so a position equal to start plus length belongs to the
                // next run.
                if (position >= rangeStart && position < rangeStart + rangeLength)
                {
                    // The size is read from the resolved font, not from TextStyle.Size, and is
                    // compared within 0.1 so float rounding can't fail the test.
                    sizeFound = Math.Abs((range.TextStyle.Font.Size) - fontSize) < .1;
                    // Only the first run that holds the position is checked; with overlapping
                    // runs, later ones are never looked at.
                    break;
                }
            }
            return sizeFound;
        }
        #endregion
    }
}

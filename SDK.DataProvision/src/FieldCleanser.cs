using System;
using System.Text.RegularExpressions;
using SDK.DataProvision.Interfaces;

namespace SDK.DataProvision
{
    public class FieldCleanser : IFieldCleanser
    {
        public IValidationResults Results { get; set; }

        /// <summary>
        /// Null or empty data comes back unchanged with no warning. Otherwise the data changes only
        /// when the result differs and then fully matches the pattern, and one warning is added per
        /// changed field.
        /// </summary>
        public string Cleanse(string validCharacterPattern, string data, string name, string code, string location, bool cleanseMultipleSpaces = false)
        {
            if (!string.IsNullOrEmpty(data))
            {
                var cleansedData = data;

                // Removal is tried only when a non-empty pattern does not already fully match the
                // data.
                if (!IsValid(validCharacterPattern, cleansedData) && !string.IsNullOrEmpty(validCharacterPattern) && !string.IsNullOrEmpty(data))
                {
                    var pattern = validCharacterPattern;

                    // Only a pattern shaped "^[...]$" loses its anchors. Any other pattern keeps
                    // them, and if it then starts with "^" nothing is removed.
                    if (pattern.StartsWith("^[") && pattern.EndsWith("$"))
                    {
                        pattern = pattern.TrimStart('^');
                        pattern = pattern.TrimEnd('$');
                    }

                    // just lets do displayable characters for now
                    if (pattern.Substring(0, 1) == "[")
                    {
                        cleansedData = InternalCleanseData(pattern, cleansedData);
                    }
                }

                // trim any extra spaces between words (add parameter to set this we dont always want it)
                if (cleanseMultipleSpaces)
                {
                    cleansedData = CleanseMultipleSpaces(cleansedData);
                }

                // if cleansed successfully return new data, otherwise return data as is
                if (IsValid(validCharacterPattern, cleansedData) && cleansedData != data)
                {
                    AddWarning(code, name, location);

                    return cleansedData;
                }
            }

            return data;
        }

        public string Cleanse(char[] invalidCharacters, string data, string name, string code, string location, bool cleanseMultipleSpaces = false)
        {
            if (!string.IsNullOrEmpty(data))
            {
                // Splitting on the invalid characters and joining the pieces drops every one of
                // them: "O'Neil" with ['\''] gives "ONeil". A null or empty array makes Split use
                // white-space, so all white-space is removed instead.
                var cleansedData = string.Concat(data.Split(invalidCharacters, StringSplitOptions.RemoveEmptyEntries));

                // trim any extra spaces between wordsphen (add parameter to set this we dont always want it)
                if (cleanseMultipleSpaces)
                {
                    cleansedData = CleanseMultipleSpaces(cleansedData);
                }

                // Data made only of invalid characters becomes an empty string, which is still
                // returned with a warning.
                if (cleansedData != data)
                {
                    AddWarning(code, name, location);

                    return cleansedData;
                }
            }

            return data;
        }

        public string CleanseWhiteSpace(string data, string name, string code, string location)
        {
            if (!string.IsNullOrEmpty(data))
            {
                // All white-space goes, including between words: "AB 12 34" gives "AB1234".
                var cleansedData = Regex.Replace(data, @"\s+", "");
                
                if (cleansedData != data)
                {
                    AddWarning(code, name, location);

                    return cleansedData;
                }
            }

            return data;
        }

        /// <summary>
        /// Results must be set before any cleanse changes data. The message names the field but not
        /// the characters removed.
        /// </summary>
        private void AddWarning(string code, string name, string location)
        {
            //HPID:3345: P01411: HMRC has removed the invalid characters: & " < > and ' from Employee First Name
            // LPID:4773: P01411: HMRC has removed the invalid characters: & " < > and ' from Employer Name 
            var warning = string.Format("The {0} contains invalid characters. These have been temporarily removed.", name);
            Results.Add(new ValidationResultWarning(code, warning, location));
        }

        private string CleanseMultipleSpaces(string data)
        {
            // Each run of white-space, including tabs and line breaks, becomes one space. The ends
            // are not trimmed.
            return Regex.Replace(data, @"\s+", " ");
        }

        /// <summary>
        /// True only when some match covers the whole data, so a partial match fails even for an
        /// unanchored pattern. An empty pattern accepts anything.
        /// </summary>
        private bool IsValid(string pattern, string data)
        {
            if (string.IsNullOrEmpty(pattern))
            {
                return true;
            }

            var result = false;
            var matches = Regex.Matches(data, pattern);
            
            foreach (var match in matches)
            {
                if (((Match)match).Value == data)
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Walks the pattern one bracket class at a time, starting at position in data. A class is
        /// applied only if its count is fixed or it is the last class. It keeps up to its maximum
        /// of allowed characters and drops disallowed ones in between. Example: "[A-Za-z\s]+" on
        /// "Jo&amp;hn" gives "John".
        /// </summary>
        private string InternalCleanseData(string pattern, string data)
        {
            //the characters between [ and ]
            var charToTest = pattern;
            var validCharSet = "";
            var position = 0;

            do
            {
                var minOccurs = 0;
                var maxOccurs = 0;

                validCharSet = GetValidCharSet(ref charToTest, out minOccurs, out maxOccurs);

                // A class with a varying count that is not last is skipped without moving
                // position, so the next class tests the same characters.
                if ((validCharSet != String.Empty && minOccurs == maxOccurs) || charToTest == string.Empty)
                {
                    //ok got a valid charset and minOccurs/maxOccurs
                    var currOccurs = 0;
                    var i = position;
                    // Removing a character leaves i where it is, so the next character slides into
                    // its place and is tested in turn.
                    while (currOccurs < maxOccurs && i < data.Length)
                    {
                        var testChar = data.Substring(i, 1);
                        if (!validCharSet.Contains(testChar))
                        {
                            // this invalid character will be dropped from the string
                            data = data.Substring(0, i) + data.Substring(i + 1);
                        }
                        else
                        {
                            i++;
                            currOccurs++;
                        }
                    }
                    position = i;
                }
            } while (charToTest != string.Empty && validCharSet != string.Empty);

            return data;
        }

        /// <summary>
        /// Reads the leading [...] class off pattern and returns its characters with ranges and
        /// escapes expanded. The class and any quantifier are removed from pattern. An empty set,
        /// returned when pattern does not start with "[" or has no "]", ends the caller's loop.
        /// </summary>
        private string GetValidCharSet(ref string pattern, out int minOccurs, out int maxOccurs)
        {
            var validCharSet = "";
            minOccurs = 1;
            maxOccurs = 1;

            if (pattern.Substring(0, 1) == "[")
            {
                var i = pattern.IndexOf(']');
                // Only one escaped "]" is skipped; a class containing two ends at the second.
                if (i > 0 && pattern.Substring(i - 1, 1) == @"\")
                {
                    // excaped ]
                    i = pattern.IndexOf(']', (i + 1));
                }

                if (i > 0)
                {
                    //chrset = 1 char or all chars between [ and ]
                    validCharSet = pattern.Substring(1, i - 1);

                    //char to test = the rest of the string after ]
                    pattern = pattern.Substring(i + 1);

                    //which of validCharSet are ranges i.e. A-Z, 0-9 etc
                    i = validCharSet.IndexOf("-");

                    while (i > -1)
                    {
                        // A hyphen that is first, last or after a backslash stays literal.
                        // Otherwise the range is expanded, e.g. "A-C" becomes "ABC".
                        if (i > 0 && i < validCharSet.Length - 1 && validCharSet.Substring(i - 1, 1) != @"\")
                        {
                            //get the range expansion - i.e. expand A-Z to be ABCD...etc
                            var rangeExpansion = "";
                            for (var j = validCharSet[i - 1]; j <= validCharSet[i + 1]; j++)
                            {
                                rangeExpansion = rangeExpansion + ((char)j);
                            }
                            validCharSet = validCharSet.Substring(0, i - 1) + rangeExpansion + validCharSet.Substring(i + 2);
                        }
                        i = validCharSet.IndexOf("-", (i + 1));
                    }

                    //now look for escapes
                    i = validCharSet.IndexOf(@"\");
                    while (i > -1)
                    {
                        // expand standard escapes into real character
                        if (validCharSet[i + 1] == 's')
                            validCharSet = validCharSet.Substring(0, i) + " " + validCharSet.Substring(i + 2);
                        else
                        {
                            //all other cases the escape chars will be dropped
                            validCharSet = validCharSet.Substring(0, i) + validCharSet.Substring(i + 1);
                        }

                        // look for next escape
                        i = validCharSet.IndexOf(@"\", i + 1);
                    }

                    //look for occurances
                    if (pattern != string.Empty)
                    {
                        // The quantifiers are read as follows: + means 1 to int.MaxValue, * 0 to
                        // int.MaxValue, ? 0 to 1, {n,m} n to m, and {n} exactly n. Any other
                        // character stays in pattern with a count of exactly 1.
                        char firstChar = pattern[0];
                        switch (firstChar)
                        {
                            // ok now workout occurances
                            case '+':
                                minOccurs = 1;
                                maxOccurs = int.MaxValue;
                                pattern = (pattern.Length > 1) ? pattern.Substring(1) : "";
                                break;
                            case '*':
                                minOccurs = 0;
                                maxOccurs = int.MaxValue;
                                pattern = (pattern.Length > 1) ? pattern.Substring(1) : "";
                                break;
                            case '?':
                                minOccurs = 0;
                                maxOccurs = 1;
                                pattern = (pattern.Length > 1) ? pattern.Substring(1) : "";
                                break;
                            case '{':
                                //Indicates there are between min occurances and max occurances
                                //inclusive of the previous pattern.
                                i = pattern.IndexOf(','); //separator for min and max
                                var j = pattern.IndexOf('}'); //Indicates the end of the range
                                if (i > 0 && i < j)
                                {
                                    //Example a{1,3} would indicate a between 1 and 3 inclusive occurances
                                    // of the pattern
                                    minOccurs = int.Parse(pattern.Substring(1, i - 1).Trim());
                                    maxOccurs = int.Parse(pattern.Substring(i + 1, j - i - 1));
                                }
                                else
                                {
                                    //Example a{3} would indicate exactly 3 occurances of the pattern
                                    minOccurs = int.Parse(pattern.Substring(1, j - 1));
                                    maxOccurs = minOccurs;
                                }

                                pattern = pattern.Substring(j + 1);
                                break;
                            default:
                                minOccurs = 1;
                                maxOccurs = 1;
                                break;
                        }
                    }
                }
            }

            return validCharSet;
        }

        /// <summary>
        /// Turns a decimal character reference into its character: "&amp;#65;" gives "A". A hex
        /// form such as "&amp;#x41;" makes int.Parse throw.
        /// </summary>
        private static string ExtractCharacter(Match m)
        {
            return ((char)int.Parse(m.Value.Replace("&#", "").Replace(";", ""))).ToString();
        }
    }
}

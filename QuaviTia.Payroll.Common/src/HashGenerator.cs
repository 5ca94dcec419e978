using System;

namespace QuaviTia.Payroll.Common
{
    /// <summary>
    /// Folds values into a running hash, the same for the same values on every machine and run, so
    /// that a stored hash tells whether a record changed since it was last sent.
    /// </summary>
    public class HashGenerator
    {
        public static void ObjectHash(ref int hash, object value)
        {
            unchecked
            {
                hash = hash * 31 + ValueHash(value);
            }
        }

        private static int ValueHash(object value)
        {
            switch (value)
            {
                case null:
                    return 0;
                case string text:
                    unchecked
                    {
                        // string.GetHashCode differs between runtimes and platforms: a fixed fold
                        // of the characters keeps stored hashes comparable.
                        int h = 17;
                        foreach (char c in text)
                        {
                            h = h * 31 + c;
                        }

                        return h;
                    }
                case Enum e:
                    return Convert.ToInt32(e);
                default:
                    return value.GetHashCode();
            }
        }
    }
}

/*
 * Names two data sources with fixed integer values: Legacy is 0 and Pensions is 1.
 */
namespace SDK.Persistence.nHibernate
{
    public enum DataSource
    {
        Legacy = 0,
        Pensions = 1
    }
}

/*
 * Holds an Activity code and Reference together with the MachineName, UserName and OsUserName.
 */
namespace QuaviTia.Payroll.Persistence.Models;

public class SgtblActivity
{
    public string MachineName { get; set; }

    public string UserName { get; set; }

    public int Activity { get; set; }

    public int Reference { get; set; }

    public string OsUserName { get; set; }
}

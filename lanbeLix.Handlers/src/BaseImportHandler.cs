/*
 * Abstract ClientHandler subclass adding no behaviour; the import handlers derive from it.
 */
using lanbeLix;
using lanbeLix.Interfaces;
using System.Xml.Serialization;
using TelvaRel;

public abstract class BaseImportHandler : ClientHandler
{
    public BaseImportHandler()
        : base()
    {
    }
}

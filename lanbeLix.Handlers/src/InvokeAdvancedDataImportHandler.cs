/*
 * Exported import handler named "InvokeAdvancedDataImport" that inherits everything from
 * BaseImportHandler. ImportDto groups a File string, a Map string and an integer Type.
 */
using lanbeLix;
using lanbeLix.Interfaces;
using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Xml.Serialization;
using TelvaRel;

[Export(typeof(IClientHandler))]
public class InvokeAdvancedDataImportHandler : BaseImportHandler
{
    public InvokeAdvancedDataImportHandler()
        : base() { }

    public override string GetName()
    {
        return "InvokeAdvancedDataImport";
    }
}

class ImportDto
{
    public string File;
    public string Map;
    public int Type;
}

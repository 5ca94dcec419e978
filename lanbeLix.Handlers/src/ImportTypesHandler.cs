/*
 * Exported import handler named "ImportTypes" that inherits all its behaviour from
 * BaseImportHandler. ImportTypeDto is a plain holder for one integer Type.
 */
using lanbeLix;
using lanbeLix.Interfaces;
using System;
using System.ComponentModel.Composition;
using System.Xml.Serialization;
using TelvaRel;

[Export(typeof(IClientHandler))]
public class ImportTypesHandler : BaseImportHandler
{
    public ImportTypesHandler()
        : base() { }

    public override string GetName()
    {
        return "ImportTypes";
    }
}

class ImportTypeDto
{
    public int Type;
}

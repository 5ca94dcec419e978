/*
 * Describes an XML document for XmlSerializer: a root element with Version, conditions and
 * DefaultSkinName attributes, plus a run of Map child elements that each carry a Link string and a
 * ResolvedId number. The two classes only hold values; the serializer does all reading and writing
 * through the public properties.
 */
#pragma warning disable 1591

using System.Xml.Serialization;

// NOTE: Generated code may require at least .NET Framework 4.5 or .NET Core/Standard 2.0.
/// <remarks/>
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class CatapultAliasFile {
    
    /// <summary>
    /// Holds the repeated Map elements in document order; the elements sit directly under the root,
    /// with no wrapping element.
    /// </summary>
    private CatapultAliasFileMap[] mapField;
    
    /// <summary>
    /// A byte, so a Version attribute outside 0 to 255 or one that is not a number makes
    /// deserialization fail.
    /// </summary>
    private byte versionField;
    
    private string conditionsField;

    private string defaultSkinNameField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Map")]
    public CatapultAliasFileMap[] Map {
        get {
            return this.mapField;
        }
        set {
            this.mapField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public byte Version {
        get {
            return this.versionField;
        }
        set {
            this.versionField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string conditions {
        // The lower-case property name is also the XML attribute name, because the attribute takes
        // the member name when none is given.
        get {
            return this.conditionsField;
        }
        set {
            this.conditionsField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DefaultSkinName {
        get {
            return this.defaultSkinNameField;
        }
        set {
            this.defaultSkinNameField = value;
        }
    }
}

/// <remarks/>
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class CatapultAliasFileMap {
    
    private string linkField;
    
    /// <summary>
    /// A ushort, so the ResolvedId attribute must be a whole number from 0 to 65535 or
    /// deserialization fails.
    /// </summary>
    private ushort resolvedIdField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Link {
        get {
            return this.linkField;
        }
        set {
            this.linkField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public ushort ResolvedId {
        get {
            return this.resolvedIdField;
        }
        set {
            this.resolvedIdField = value;
        }
    }
}

#pragma warning restore 1591

/*
 * Declares the shapes that XmlSerializer reads and writes for an alias file. The root element
 * holds repeated Map elements and three attributes, and each Map carries a link and a resolved
 * numeric id as attributes. The classes are plain holders with backing fields and no logic.
 */
using System;
using System.Xml.Serialization;

/// <summary>
/// The root element has no namespace. XML attribute names come from the property names, so renaming
/// a property, including the lowercase conditions, changes the XML that is expected.
/// </summary>
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class CatapultAliasFile {
    
    private CatapultAliasFileMap[] mapField;
    
    private byte versionField;
    
    private string conditionsField;
    
    private string defaultSkinNameField;
    
    /// <summary>
    /// Each Map child element becomes one array entry, in document order.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("Map")]
    public CatapultAliasFileMap[] Map {
        get {
            return this.mapField;
        }
        set {
            this.mapField = value;
        }
    }
    
    /// <summary>
    /// Stored as a byte, so only values from 0 to 255 can be read into it.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public byte Version {
        get {
            return this.versionField;
        }
        set {
            this.versionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string conditions {
        get {
            return this.conditionsField;
        }
        set {
            this.conditionsField = value;
        }
    }
    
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

/// <summary>
/// Nested type for the Map elements. Because it is anonymous, it has no named XML type of its own.
/// </summary>
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class CatapultAliasFileMap {
    
    private string linkField;
    
    private ushort resolvedIdField;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Link {
        get {
            return this.linkField;
        }
        set {
            this.linkField = value;
        }
    }
    
    /// <summary>
    /// A ushort, so ids must fall within 0 to 65535.
    /// </summary>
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

/*
 * Reads an XSD file into an XmlSchemaSet and converts its named global complex types into schema
 * objects for the query engine. Each attribute becomes a string-typed property. Each element of
 * the type's sequence, choice or all group becomes a property whose runtime type comes from its
 * XSD type name through a fixed table, and elements whose type is not in the table are dropped.
 * Load must succeed before GetSchema, which reads SchemaSet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml.Schema;
using Sage.Query.Engine.DataProvider.Default;
using Sage.Query.Engine.Model;
using Sage.Query.Engine.Model.DataProvider;

namespace Sage.Query.Engine.DataProvider.Xml
{
    public class XsdSchema : Schema
    {
        private XmlSchemaSet _schemaSet;
        /// <summary>
        /// Keyed by the local name of the XSD built-in type. For example, "string" maps to
        /// StringSchemaProperty, while an element typed xs:int finds no entry and gets no property.
        /// </summary>
        private Dictionary<string, Type> _xsdSchemaTypes;

        public XsdSchema()
        {
            _xsdSchemaTypes = new Dictionary<string, Type>();
            _xsdSchemaTypes["integer"] = typeof(IntegerSchemaProperty);
            _xsdSchemaTypes["string"] = typeof(StringSchemaProperty);
            _xsdSchemaTypes["dateTime"] = typeof(DateTimeSchemaProperty);
            _xsdSchemaTypes["date"] = typeof(DateSchemaProperty);
            _xsdSchemaTypes["decimal"] = typeof(NumericalSchemaProperty);
        }

        public void Load(string xsdFileName)
        {
            // When the file does not exist, SchemaSet keeps its previous value, which may be null.
            if (File.Exists(xsdFileName))
            {
                this.SchemaSet = new XmlSchemaSet();
                using (var stream = new FileStream(xsdFileName, FileMode.Open))
                {
                    XmlSchema schema = XmlSchema.Read(stream, null);
                    SchemaSet.Add(schema);
                    // Compiling fills GlobalTypes and ContentTypeParticle, which GetSchema reads.
                    SchemaSet.Compile();
                }
            }
        }


        public Schema GetSchema()
        {
            Schema schema = new Schema();
            // GlobalTypes holds simple and complex named types; only the complex ones are
            // converted here.
            foreach (DictionaryEntry entry in SchemaSet.GlobalTypes)
            {

                if (entry.Value is XmlSchemaComplexType)
                {
                    SchemaObject schemaObj = new SchemaObject();
                    XmlSchemaComplexType complexType = entry.Value as XmlSchemaComplexType;
                    Sage.Query.Engine.DataProvider.Default.SchemaProperty schemaProperty = null;

                    if (complexType.ContentTypeParticle != null && !string.IsNullOrEmpty(complexType.Name))
                    {
                        schemaObj.Name = complexType.Name;
                        XmlSchemaGroupBase complexSequence = complexType.ContentTypeParticle as XmlSchemaGroupBase;
                        foreach (XmlSchemaObject attribute in complexType.Attributes)
                        {
                            var attrib = attribute as XmlSchemaAttribute;
                            if (attrib == null) continue;
                            schemaProperty = new SchemaProperty();
                            schemaProperty.Name = attrib.Name;
                            // Attributes are always typed as strings, whatever type the XSD
                            // declares for them.
                            schemaProperty.RuntimeType = typeof(StringSchemaProperty);
                            ((SchemaProperties)schemaObj.Properties).Add(schemaProperty);
                        }
                                    // The elements of a sequence, choice or all group are read;
                                    // other content gives null here and contributes no elements.
                                    foreach (XmlSchemaObject element in (complexSequence != null ? complexSequence.Items : new XmlSchemaObjectCollection()))
                        {
                            var elem = element as XmlSchemaElement;
                            if (elem == null) continue;
                            schemaProperty = new SchemaProperty();
                            schemaProperty.Name = elem.Name;
                            // An element with an inline anonymous type has an empty
                            // SchemaTypeName, so it finds no entry and is skipped.
                            if (this._xsdSchemaTypes.ContainsKey(elem.SchemaTypeName.Name))
                            {
                                schemaProperty.RuntimeType = this._xsdSchemaTypes[elem.SchemaTypeName.Name];
                                ((SchemaProperties)schemaObj.Properties).Add(schemaProperty);
                            }
                        }

                        ((SchemaObjects)schema.Objects).Add(schemaObj);
                    }
                }
            }
            return schema;

        }

        /// <summary>
        /// Adds to this instance's own Objects, which is separate from the new Schema that
        /// GetSchema builds and returns.
        /// </summary>
        public Sage.Query.Engine.DataProvider.Default.SchemaObject AddSchemaObject(string name, string description)
        {
            SchemaObject schemaObject = new SchemaObject();

            schemaObject.Name = name;
            schemaObject.Description = description;
            schemaObject.Properties = new SchemaProperties();

            ((SchemaObjects)Objects).Add(schemaObject);

            return schemaObject;
        }

        public XmlSchemaSet SchemaSet
        {
            get { return _schemaSet; }
            set { _schemaSet = value; }
        }
    }
}

/*
 * Ignores the schema it is given and builds a new one with two objects. The "users" object has an
 * integer id, a string name and an image-data pic. The "piclink" object has an integer userid and
 * an image-filename picfile.
 */
using Sage.Query.Engine.Model.DataProvider;
using Sage.Query.Engine.DataProvider;
using Sage.Query.Engine.DataProvider.Default;

namespace Sage.Query.Engine.DataProvider.TestProvider
{
	class Line50BarcodeSchema
	{
		public ISchema TransformSchema(ISchema existingSchema)
		{
			Schema sc=new Schema();
			SchemaObject co=new SchemaObject();
			co.Name="users";
			co.Description="users";
			((SchemaObjects)((ISchema)sc).Objects).Add(co);
			// cp is reassigned to a new instance for each property, so properties already added
			// are not changed.
			SchemaProperty cp=new IntegerSchemaProperty();
			cp.Name="id";
			cp.Description="id";
			((SchemaProperties)co.Properties).Add(cp);
			cp=new StringSchemaProperty();
			cp.Name="name";
			cp.Description="name";
			((SchemaProperties)co.Properties).Add(cp);
			cp=new ImageDataSchemaProperty();
            cp.Name = "pic";
            cp.Description = "pic";
			((SchemaProperties)co.Properties).Add(cp);

			// co is reused the same way for the second object once the first has been added.
			co=new SchemaObject();
			co.Name="piclink";
			co.Description="piclink";
			((SchemaObjects)((ISchema)sc).Objects).Add(co);
			cp=new IntegerSchemaProperty();
			cp.Name="userid";
            cp.Description = "userid";
			((SchemaProperties)co.Properties).Add(cp);
			cp=new ImageFilenameSchemaProperty();
            cp.Name = "picfile";
            cp.Description = "picfile";
			((SchemaProperties)co.Properties).Add(cp);

			return sc;
		}
	}
}

/*
 * Shows a small fixed dialog with one text box holding the provider's configuration as text. On OK
 * it writes the box's text back as the new configuration. A component that is not an IDataProvider
 * is refused by returning false.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Sage.Query.Engine.Model.DataProvider;

namespace Sage.Query.Engine.DataProvider
{
	/// <summary>
	/// Lets the user edit a data provider's configuration string in a dialog.
	/// </summary>
	public class DefaultDataProviderEditor : ComponentEditor
	{
		public override bool EditComponent(ITypeDescriptorContext context, object component)
		{
			IDataProvider provider = component as IDataProvider;
			if (provider == null)
				return false;

			using (Form form = new Form())
			using (TextBox text = new TextBox())
			using (Button ok = new Button())
			using (Button cancel = new Button())
			{
				form.Text = provider.Name;
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.StartPosition = FormStartPosition.CenterParent;
				form.MinimizeBox = false;
				form.MaximizeBox = false;
				form.ClientSize = new System.Drawing.Size(420, 72);

				text.SetBounds(8, 8, 404, 20);
				// A null configuration shows as an empty box, and on OK that empty string, not
				// null, becomes the configuration.
				text.Text = (provider.Configuration == null) ? string.Empty : provider.Configuration.ToString();

				ok.Text = "OK";
				ok.DialogResult = DialogResult.OK;
				ok.SetBounds(256, 40, 75, 23);
				cancel.Text = "Cancel";
				cancel.DialogResult = DialogResult.Cancel;
				cancel.SetBounds(337, 40, 75, 23);

				form.Controls.AddRange(new Control[] { text, ok, cancel });
				// AcceptButton and CancelButton make Enter act as OK and Esc as Cancel.
				form.AcceptButton = ok;
				form.CancelButton = cancel;

				if (form.ShowDialog() != DialogResult.OK)
					return false;
				// The value is always stored as a string, whatever type the configuration held
				// before.
				provider.Configuration = text.Text;
				return true;
			}
		}
	}
}

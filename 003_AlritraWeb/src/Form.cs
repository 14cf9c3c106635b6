/*
 * Writes the form's own attributes, forcing an empty action and taking the id from UniqueID or
 * ClientID depending on whether ID is set.
 */
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace Alritra.Web {
	public class Form : HtmlForm {
		protected override void RenderAttributes(HtmlTextWriter writer) {
			if (this.ID == null) base.Attributes.Add("id", this.UniqueID);
			base.Attributes.Add("name", this.Name);
			base.Attributes.Add("action", "");

			base.Attributes.Render(writer);

			if (this.ID != null) writer.WriteAttribute("id", this.ClientID);
		}
	}
}

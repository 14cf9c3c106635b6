// Stand-in for the eWorld.UI CalendarPopup web control, which no registry serves: a date box
// whose SelectedDate the pages read and set, and which a validator can check.
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eWorld.UI
{
	[ValidationProperty("Text")]
	public class CalendarPopup : WebControl, IPostBackDataHandler
	{
		private string postedText;

		public DateTime SelectedDate
		{
			get { object date = ViewState["SelectedDate"]; return date == null ? DateTime.Today : (DateTime) date; }
			set { ViewState["SelectedDate"] = value; postedText = null; }
		}

		/// <summary>
		/// The text the user sent, or the selected date as yyyy-MM-dd.
		/// </summary>
		public string Text
		{
			get { return postedText != null ? postedText : SelectedDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture); }
		}

		public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			string text = postCollection[postDataKey];
			DateTime date;
			if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
				SelectedDate = date.Date;
			postedText = text;
			return false;
		}

		public void RaisePostDataChangedEvent()
		{
		}

		protected override void Render(HtmlTextWriter writer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "date");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
			writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
			writer.AddAttribute(HtmlTextWriterAttribute.Value, Text);
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
		}
	}
}

/*
 * Project add/edit form. On first load it copies the current project's attributes into the
 * mainPanel controls. On the add button it validates, copies the values back, saves, creates a
 * ProjectPlan for the project if none exists, and registers a reload of Project/List.aspx. A
 * custom validator requires the end date to be later than the start date.
 */
using System;
using Neo.Core;
using Alritra.Core;
using Alritra.Web;
using Alritra.Planning;

namespace Alritra.Web.ProjectSpace
{
	public class Edit : BaseControl
	{
		protected System.Web.UI.Control form;
		protected eWorld.UI.CalendarPopup cpStartDate;
		protected eWorld.UI.CalendarPopup cpEndDate;
		protected System.Web.UI.WebControls.Panel mainPanel;
		protected System.Web.UI.WebControls.CustomValidator vldEndDateLessThanStart;
		protected System.Web.UI.WebControls.Button btnAdd;
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The project, projectPlan and context fields used below are read only after this
			// call, so it must stay first.
			InitMainParameters(true);
			form = FindControl("mainPanel");
			if (!IsPostBack && project != null)
				AttributesFiller.FillControl(form, project);
		}

		protected override void InitializeComponent()
		{
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			this.Load += new System.EventHandler(this.Page_Load);
			this.vldEndDateLessThanStart.ServerValidate += new System.Web.UI.WebControls.ServerValidateEventHandler(this.ValidateEndDate);
		}

		protected void btnAdd_Click(object sender, System.EventArgs e)
		{
			if (project == null)
				project = new ProjectFactory(context).CreateObject();

			Page.Validate();
			if (Page.IsValid)
			{			
				AttributesFiller.FillEntityObject(form, project);
				// The project is saved first, and its ProjectId is read only afterwards to link a
				// newly created plan.
				context.SaveChanges();

				if (projectPlan == null)
				{
					projectPlan = new ProjectPlanFactory(context).CreateObject();
					projectPlan.ProjectId = project.ProjectId;
				}
				context.SaveChanges();

				RegisterReloadScript("Project/List.aspx");
			}
		}

		private void ValidateEndDate(object source, System.Web.UI.WebControls.ServerValidateEventArgs args)
		{
			try
			{
				DateTime dt = DateTime.Parse(args.Value);
				// Only a strictly later date passes; an equal end date, or text that
				// DateTime.Parse rejects, is marked invalid.
				args.IsValid = dt > cpStartDate.SelectedDate; 
			}
			catch (Exception)
			{
				args.IsValid = false;
			}
		}
	}
}

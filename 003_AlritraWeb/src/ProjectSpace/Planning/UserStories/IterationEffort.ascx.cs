/*
 * A label that renders an iteration summary: its HTML-encoded name, its start date, planned effort
 * against velocity, and how many units remain or are over. Darker styling marks the current
 * iteration.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


namespace Alritra.Web.ProjectSpace.Planning.UserStories{
	/// <summary>
	///		Summary description for UserStoriesIterationEffort.
	/// </summary>
	public class IterationEffort : System.Web.UI.WebControls.Label{
		private string iterationName = "";
		private decimal iterationEffort = 0;
		private decimal iterationVelocity = 0;
		private DateTime iterationStartDate;
		private bool isCurrent;

		public virtual string Name{
			get{
				return iterationName;
			}
			set{
				iterationName = value;
			}
		}
		public virtual decimal Effort{
			get{
				return iterationEffort;
			}
			set{
				iterationEffort = value;
			}
		}
		public virtual decimal Velocity{
			get{
				return iterationVelocity;
			}
			set{
				iterationVelocity = value;
			}
		}
		public DateTime StartDate{
			get{
				return iterationStartDate;
			}
			set{
				iterationStartDate = value;
			}
		}
		public bool IsCurrent{
			get{
				return isCurrent;
			}
			set{
				isCurrent = value;
			}
		}
		/// <summary>
		/// Velocity minus Effort. Velocity 10 and effort 12 give -2, shown as 2 unit(s) must be
		/// excluded with class effortOver. Effort 8 gives 2 unit(s) still available with
		/// effortLess, and an exact match gives 0 with effortLess.
		/// </summary>
		protected decimal Diff {
			get {
				return Velocity - Effort;
			}
		}
		protected string DiffString{
			get	{
				if(Diff < 0)
					return "<span style='color:#C00'>" + (Diff * -1).ToString() + " unit(s) must be excluded";
				else
					return "<span style='color:green'>" + Diff.ToString() + " unit(s) still available";
			}
		}
		protected string EffortStyle{
			get {
				return (Diff < 0) ? "effortOver" : "effortLess";
			}
		}
		
		private string GetStyle(){
			return (isCurrent) ? "darkGray" : "lightGray";
		}

		/// <summary>
		/// StartDate is written as day and abbreviated month, without a year.
		/// </summary>
		protected override void Render(HtmlTextWriter writer) {
			writer.Write("<br /><br /><span class='rightSubTitle " + GetStyle() + " '>" + 
				HttpUtility.HtmlEncode(Name) + 
				"<span class='date'>Start: " + StartDate.ToString("dd-MMM") + "</span><br> <span class=" + EffortStyle + ">" + Effort.ToString() + " of " + Velocity.ToString() + "</span></span>" +
				"<br />&nbsp;&nbsp;&nbsp;" + DiffString +
			"</span><br /><br />");
		}
	}
}

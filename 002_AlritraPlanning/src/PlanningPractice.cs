/*
 * Supplies the Planning practice's name and the app-relative paths of its user controls, all under
 * ~/ProjectSpace/Planning/.
 */
using Alritra.Core;

namespace Alritra.Planning
{
	public class PlanningPractice : IPractice
	{
		public string Name
		{
			get { return "Planning"; }
		}
		string area = "ProjectSpace";

		/// <summary>
		/// Every path joins area and Name, so changing either moves all five control paths.
		/// </summary>
		public string GetTopMenuLink()
		{
			return "~/" + area + "/" + Name + "/TopMenuLink.ascx";
		}

		public string GetQuickLink()
		{
			return "~/" + area + "/" + Name + "/QuickLink.ascx";
		}

		public string GetGraph()
		{
			return "~/" + area + "/" + Name + "/Graph.ascx";
		}

		public string GetStats()
		{
			return "~/" + area + "/" + Name + "/Stats.ascx";
		}

		public string GetYesterday()
		{
			return "~/" + area + "/" + Name + "/Yesterday.ascx";
		}
	}
}

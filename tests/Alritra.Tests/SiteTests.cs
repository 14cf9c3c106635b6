using System;
using System.Text.RegularExpressions;
using Alritra.Core;
using Alritra.Planning;
using Neo.Core;
using Xunit;

namespace Alritra.Tests
{
	/// <summary>
	/// The jobs of the site, driven over HTTP against the site that the test command starts.
	/// </summary>
	public class SiteTests
	{
		private static string Unique(string prefix)
		{
			return prefix + " " + Guid.NewGuid().ToString("N").Substring(0, 8);
		}

		private static ObjectContext Db()
		{
			return new ObjectContext(DataStore.Get());
		}

		private static int AddProject(Browser browser, string name, string start, string end)
		{
			browser.Get("/Project/Add.aspx");
			browser.Post(null, "txtName", name, "cpStartDate", start, "cpEndDate", end, "btnAdd", "Save");
			Project project = new ProjectFactory(Db()).FindFirst("Name = {0}", name);
			return project == null ? 0 : project.ProjectId;
		}

		[Fact]
		public void SignInLandsOnProjectsAndAWrongPasswordFails()
		{
			Browser browser = new Browser();
			browser.Get("/Project/List.aspx");
			Assert.Contains("/default.aspx", browser.Url);
			browser.Post(null, "txtLogin", "admin", "txtPassword", "wrong", "btnLogin", "Sign in");
			Assert.Equal("Login failed", browser.Text("lblLoginFailed"));
			browser.Post(null, "txtLogin", "admin", "txtPassword", "admin", "btnLogin", "Sign in");
			Assert.EndsWith("/Project/List.aspx", browser.Url);
			Assert.Equal("Site Admin", browser.Text("lblLoggedUser"));
		}

		[Fact]
		public void SignOutAsksForSignInAgain()
		{
			Browser browser = Browser.SignedIn();
			browser.Post("lbLogOut");
			Assert.EndsWith("/default.aspx", browser.Url);
			browser.Get("/User/List.aspx");
			Assert.Contains("/default.aspx?ReturnUrl", browser.Url);
		}

		[Fact]
		public void HeaderOpensTheChosenProjectsDashboard()
		{
			Browser browser = Browser.SignedIn();
			AddProject(browser, Unique("First"), "2026-01-01", "2026-02-01");
			int second = AddProject(browser, Unique("Second"), "2026-01-01", "2026-02-01");
			browser.Get("/Project/List.aspx");
			browser.Post("lstProjects", "lstProjects", second.ToString());
			Assert.EndsWith("/Project/" + second + "/General/Dashboard/Dashboard.aspx", browser.Url);
			Assert.Contains("<option selected=\"selected\" value=\"" + second + "\">", browser.Html);
		}

		[Fact]
		public void ErrorPageTellsOfAMissingProject()
		{
			Browser browser = Browser.SignedIn();
			browser.Get("/Project/99999/General/Dashboard/Dashboard.aspx");
			Assert.EndsWith("/error.aspx", browser.Url);
			Assert.Equal("There is no project with id 99999", browser.Text("lblError"));
		}

		[Fact]
		public void ProjectsListOpensAndDeletesProjects()
		{
			Browser browser = Browser.SignedIn();
			string name = Unique("Listed");
			int id = AddProject(browser, name, "2026-01-01", "2026-02-01");
			browser.Get("/Project/List.aspx");
			Assert.Contains("href='/Project/" + id + "/General/Dashboard/Dashboard.aspx'>" + name, browser.Html);
			Assert.Contains("OpenWizard(&#39;/Project/Add.aspx&#39;)", browser.Html);
			Match row = Regex.Match(browser.Html, "OpenWizard\\('/Project/" + id + "/Edit.aspx'\\).*?__doPostBack\\(&#39;([^&]*)&#39;", RegexOptions.Singleline);
			browser.Post(row.Groups[1].Value);
			Assert.DoesNotContain(name, browser.Html);
			Assert.Throws<ObjectNotFoundException>(() => ProjectPlan.FindById(Db(), id));
		}

		[Fact]
		public void ProjectWizardAddsEditsAndRefusesAnEndBeforeTheStart()
		{
			Browser browser = Browser.SignedIn();
			string name = Unique("Wizard");
			Assert.Equal(0, AddProject(browser, name, "2026-03-01", "2026-02-01"));
			Assert.Contains("The end date must be after the start date.", browser.Html);
			int id = AddProject(browser, name, "2026-03-01", "2026-04-01");
			Assert.Contains("window.opener.location='/Project/List.aspx';window.close()", browser.Html);
			Assert.Equal(id, ProjectPlan.FindById(Db(), id).ProjectId);

			browser.Get("/Project/" + id + "/Edit.aspx");
			Assert.Contains("value=\"" + name + "\"", browser.Html);
			browser.Post(null, "txtName", name + " edited", "btnAdd", "Save");
			Assert.Equal(name + " edited", Project.FindById(Db(), id).Name);
		}

		[Fact]
		public void UsersListShowsAndDeletesUsers()
		{
			Browser browser = Browser.SignedIn();
			User user = User.Create(Db());
			user.Login = Unique("listed");
			user.Context.SaveChanges();
			browser.Get("/User/List.aspx");
			Assert.Contains("OpenWizard(&#39;/User/Add.aspx&#39;)", browser.Html);
			Match row = Regex.Match(browser.Html, ">" + user.Login + "</a>.*?__doPostBack\\(&#39;([^&]*)&#39;", RegexOptions.Singleline);
			browser.Post(row.Groups[1].Value);
			Assert.DoesNotContain(user.Login, browser.Html);
		}

		[Fact]
		public void UserWizardAddsAUserWhoCanSignInAndEditsIt()
		{
			Browser browser = Browser.SignedIn();
			string login = Unique("new").Replace(" ", "");
			browser.Get("/User/Add.aspx");
			browser.Post(null, "txtLogin", login, "txtEmail", "a@b.c", "txtName", "Ann", "txtSurname", "Lee", "txtPassword", "pw", "btnAdd", "Save");
			Assert.Contains("window.opener.location='/User/List.aspx'", browser.Html);
			int id = new UserFactory(Db()).FindFirst("Login = {0}", login).UserId;
			browser.Get("/User/" + id + "/Edit.aspx");
			browser.Post(null, "txtSurname", "Long", "btnAdd", "Save");

			Browser other = new Browser();
			other.Get("/default.aspx");
			other.Post(null, "txtLogin", login, "txtPassword", "pw", "btnLogin", "Sign in");
			Assert.Equal("Ann Long", other.Text("lblLoggedUser"));
		}

		[Fact]
		public void TeamAssignmentReplacesTheTeam()
		{
			Browser browser = Browser.SignedIn();
			int id = AddProject(browser, Unique("Team"), "2026-01-01", "2026-02-01");
			ObjectContext context = Db();
			User first = User.Create(context), second = User.Create(context);
			first.Name = "First";
			second.Name = "Second";
			context.SaveChanges();
			browser.Get("/Project/" + id + "/Team/List.aspx");
			browser.Post(null, "dlbTeam", first.UserId.ToString(), "dlbTeam", second.UserId.ToString(), "btnAssign", "Assign");
			Assert.Equal(2, Project.FindById(Db(), id).GetTeamMembers().Count);
			browser.Get("/Project/" + id + "/Team/List.aspx");
			Assert.Equal(2, Regex.Matches(browser.Html, "<option selected=\"selected\" value=\"(" + first.UserId + "|" + second.UserId + ")\"").Count);
			browser.Post(null, "dlbTeam", second.UserId.ToString(), "btnAssign", "Assign");
			UserList team = Project.FindById(Db(), id).GetTeamMembers();
			Assert.Equal(1, team.Count);
			Assert.Equal(second.UserId, team[0].UserId);
		}
	}
}

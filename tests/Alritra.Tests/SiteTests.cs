/*
 * Drives the web site over HTTP with a Browser whose Url and Html reflect the last response, and
 * checks each outcome both in the returned markup and in the database. Get loads a page. Post
 * sends a postback: first an optional target, then field name and value pairs. Row actions are
 * found by regex: a test locates a row by its text and captures the __doPostBack target that
 * follows it. The helpers build projects, releases, iterations and stories directly in the store,
 * and the tests then work on them through the site. Names carry Unique, so separate runs don't
 * meet each other's rows.
 */
using System;
using System.Net;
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
		/// <summary>
		/// Appends the first 8 hex digits of a GUID, e.g. "First 1a2b3c4d". Callers that need a
		/// name without spaces strip the space.
		/// </summary>
		private static string Unique(string prefix)
		{
			return prefix + " " + Guid.NewGuid().ToString("N").Substring(0, 8);
		}

		private static ObjectContext Db()
		{
			return new ObjectContext(DataStore.Get());
		}

		/// <summary>
		/// Read once, when the class is first used. It needs a stored user with the login admin,
		/// because a null from FindFirst would throw here. Stories are assigned to this id, and the
		/// sign-in tests use the same account.
		/// </summary>
		private static readonly int Admin = new UserFactory(Db()).FindFirst("Login = {0}", "admin").UserId;

		/// <summary>
		/// Returns 0 when the wizard saved nothing under that name, which is how a refused form is
		/// detected. Because names are unique, FindFirst finds only this run's project.
		/// </summary>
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
			// An anonymous request is redirected to the sign-in page.
			Assert.Contains("/default.aspx", browser.Url);
			browser.Post(null, "txtLogin", "admin", "txtPassword", "wrong", "btnLogin", "Sign in");
			Assert.Equal("Login failed", browser.Text("lblLoginFailed"));
			browser.Post(null, "txtLogin", "admin", "txtPassword", "admin", "btnLogin", "Sign in");
			// After a good sign-in, the header label shows the admin's display name.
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
			// After sign-out, a protected page redirects again and carries ReturnUrl.
			Assert.Contains("/default.aspx?ReturnUrl", browser.Url);
		}

		[Fact]
		public void HeaderOpensTheChosenProjectsDashboard()
		{
			Browser browser = Browser.SignedIn();
			AddProject(browser, Unique("First"), "2026-01-01", "2026-02-01");
			int second = AddProject(browser, Unique("Second"), "2026-01-01", "2026-02-01");
			browser.Get("/Project/List.aspx");
			// The postback target is the project drop-down itself, followed by the chosen value.
			browser.Post("lstProjects", "lstProjects", second.ToString());
			Assert.EndsWith("/Project/" + second + "/General/Dashboard/Dashboard.aspx", browser.Url);
			// The header list keeps the opened project selected.
			Assert.Contains("<option selected=\"selected\" value=\"" + second + "\">", browser.Html);
		}

		[Fact]
		public void ErrorPageTellsOfAMissingProject()
		{
			Browser browser = Browser.SignedIn();
			browser.Get("/Project/99999/General/Dashboard/Dashboard.aspx");
			Assert.EndsWith("/error.aspx", browser.Url);
			Assert.Equal("There is no project with id 99999", browser.Text("lblError"));
			Browser fresh = Browser.SignedIn();
			fresh.Get("/error.aspx");
			// A different signed-in browser that opens the error page directly sees an empty
			// message, so the text is not shared between sessions.
			Assert.Equal("", fresh.Text("lblError"));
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
			// The project must still be listed when the first page is asked for by number.
			browser.Get("/Project/List.aspx?page=1");
			Assert.Contains("href='/Project/" + id + "/General/Dashboard/Dashboard.aspx'>" + name, browser.Html);
			// Captures the postback target of the first link after this row's edit link. Posting
			// it deletes the row.
			Match row = Regex.Match(browser.Html, "OpenWizard\\('/Project/" + id + "/Edit.aspx'\\).*?__doPostBack\\(&#39;([^&]*)&#39;", RegexOptions.Singleline);
			browser.Post(row.Groups[1].Value);
			Assert.DoesNotContain(name, browser.Html);
			// Deleting the project also removes its plan.
			Assert.Throws<ObjectNotFoundException>(() => ProjectPlan.FindById(Db(), id));
		}

		[Fact]
		public void ProjectWizardAddsEditsAndRefusesAnEndBeforeTheStart()
		{
			Browser browser = Browser.SignedIn();
			string name = Unique("Wizard");
			// An end before the start is refused. Nothing is saved, so AddProject returns 0, and
			// the page shows the message.
			Assert.Equal(0, AddProject(browser, name, "2026-03-01", "2026-02-01"));
			Assert.Contains("The end date must be after the start date.", browser.Html);
			int id = AddProject(browser, name, "2026-03-01", "2026-04-01");
			// A good save returns a script that reloads the opener's list and closes the wizard
			// window. The new project gets a plan with its own id.
			Assert.Contains("window.opener.location='/Project/List.aspx';window.close()", browser.Html);
			Assert.Equal(id, ProjectPlan.FindById(Db(), id).ProjectId);

			browser.Get("/Project/" + id + "/Edit.aspx");
			Assert.Contains("value=\"" + name + "\"", browser.Html);
			// The edit form comes back filled with the name and saves the new one.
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
			// The delete target is the first postback link after the user's login link.
			Match row = Regex.Match(browser.Html, ">" + user.Login + "</a>.*?__doPostBack\\(&#39;([^&]*)&#39;", RegexOptions.Singleline);
			browser.Post(row.Groups[1].Value);
			Assert.DoesNotContain(user.Login, browser.Html);
		}

		[Fact]
		public void UserWizardAddsAUserWhoCanSignInAndEditsIt()
		{
			Browser browser = Browser.SignedIn();
			// The space is stripped so the login is one word.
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
			// A separate browser signs in as the new user. The header joins the name and the
			// edited surname.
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
			// dlbTeam is posted once per chosen user, so both ids arrive as one multi-valued
			// field.
			browser.Post(null, "dlbTeam", first.UserId.ToString(), "dlbTeam", second.UserId.ToString(), "btnAssign", "Assign");
			Assert.Equal(2, Project.FindById(Db(), id).GetTeamMembers().Count);
			browser.Get("/Project/" + id + "/Team/List.aspx");
			string teamList = Regex.Match(browser.Html, "<select[^>]*dlbTeam\".*?</select>", RegexOptions.Singleline).Value;
			// Reopening the page shows exactly the two members selected in the team list.
			Assert.Equal(2, Regex.Matches(teamList, "<option selected=\"selected\" value=\"(" + first.UserId + "|" + second.UserId + ")\"").Count);
			// Posting only the second user replaces the team rather than adding to it.
			browser.Post(null, "dlbTeam", second.UserId.ToString(), "btnAssign", "Assign");
			UserList team = Project.FindById(Db(), id).GetTeamMembers();
			Assert.Equal(1, team.Count);
			Assert.Equal(second.UserId, team[0].UserId);
		}
	
		// A project whose plan holds a release (today - 7 to today + 30) with a current iteration.
		private static Iteration PlannedProject(out Project project)
		{
			ObjectContext context = Db();
			project = new ProjectFactory(context).CreateObject();
			project.Name = Unique("Planned");
			context.SaveChanges();
			// The plan is made with the project's id and saved together with the release below.
			new ProjectPlanFactory(context).CreateObject().ProjectId = project.ProjectId;
			Release release = Release.Create(context, project);
			release.Name = Unique("Release");
			release.StartDate = DateTime.Today.AddDays(-7);
			release.FinishDate = DateTime.Today.AddDays(30);
			context.SaveChanges();
			// The iteration starts 7 days ago and lasts 2 weeks, so it runs to 6 days from today
			// and covers today.
			return AddIteration(release, DateTime.Today.AddDays(-7));
		}

		/// <summary>
		/// Saves through the release's context, so the release and the iterations and stories these
		/// helpers add to it share one context.
		/// </summary>
		private static Iteration AddIteration(Release release, DateTime start)
		{
			Iteration iteration = Iteration.Create(release.Context);
			iteration.Name = Unique("Iteration");
			iteration.StartDate = start;
			iteration.Duration = 2;
			iteration.Velocity = 10;
			iteration.ReleaseId = release.ReleaseId;
			release.Context.SaveChanges();
			return iteration;
		}

		private static UserStory AddStory(Project project, Iteration iteration, string name)
		{
			UserStory story = UserStory.Create(iteration.Context, project);
			story.Name = name;
			story.Effort = 3;
			// Every story made here has effort 3 and is assigned to the admin.
			story.BusinessValueId = 1;
			story.IterationId = iteration.IterationId;
			story.UserId = Admin;
			iteration.Context.SaveChanges();
			return story;
		}

		[Fact]
		public void ReleaseWizardGeneratesIterationsAndDeleteSendsStoriesToTheBacklog()
		{
			Project project;
			PlannedProject(out project);
			Browser browser = Browser.SignedIn();
			string url = "/Project/" + project.ProjectId + "/Planning/Releases/";
			string name = Unique("Generated");
			browser.Get(url + "Add.aspx");
			// The span is 8 weeks and the duration 2, so generation makes 4 iterations, which the
			// list below shows as the count 4.
			browser.Post(null, "txtName", name, "cpStartDate", "2027-01-04", "cpFinishDate", "2027-03-01", "chkGenerate", "on", "txtDuration", "2", "btnAdd", "Save");
			Release release = new ReleaseFactory(Db()).FindFirst("Name = {0}", name);
			browser.Get(url + release.ReleaseId + "/Edit.aspx");
			browser.Post(null, "txtName", name + " renamed", "btnAdd", "Save");
			browser.Get(url + "List.aspx");
			Assert.Contains(name + " renamed</a>", browser.Html);
			Assert.Contains(">4</span>", browser.Html);

			// A story placed in the first generated iteration must return to the backlog
			// (IterationId 0) when the release is deleted.
			UserStory story = AddStory(project, release.GetIterations()[0], "Planned story");
			// Captures the release row's delete target: the first target ending in lbDelete after
			// the renamed link.
			Match row = Regex.Match(browser.Html, name + " renamed</a>.*?__doPostBack\\(&#39;([^&]*lbDelete)", RegexOptions.Singleline);
			browser.Post(row.Groups[1].Value);
			Assert.DoesNotContain(name, browser.Html);
			Assert.Equal(0, UserStory.FindById(Db(), story.UserStoryId).IterationId);
			Assert.Equal(0, new IterationFactory(Db()).Find("ReleaseId = {0}", release.ReleaseId).Count);
		}

		[Fact]
		public void IterationsShowTheirDatesFilterByReleaseAndDeleteToTheBacklog()
		{
			Project project;
			Iteration current = PlannedProject(out project);
			Release other = Release.Create(current.Context, project);
			other.Name = Unique("Other");
			current.Context.SaveChanges();
			// This iteration sits in another release and is used to check the release filter.
			Iteration elsewhere = AddIteration(other, DateTime.Today.AddDays(40));
			UserStory story = AddStory(project, current, "Iteration story");
			Browser browser = Browser.SignedIn();
			string url = "/Project/" + project.ProjectId + "/Planning/";
			browser.Get(url + "Iterations/Add.aspx");
			string name = Unique("Wizard");
			browser.Post(null, "ddReleaseId", current.ReleaseId.ToString(), "txtName", name, "cpStartDate", "2027-02-01", "txtDuration", "3", "txtVelocity", "8", "btnAdd", "Save");
			// The saved iteration belongs to the chosen release, so the reply points at that
			// release's iterations list.
			Assert.Contains("Releases/" + current.ReleaseId + "/Iterations/List.aspx", browser.Html);

			browser.Get(url + "Releases/" + current.ReleaseId + "/Iterations/List.aspx");
			// For a 3-week iteration, the list shows a finish 3 × 7 − 1 = 20 days after the start,
			// matching the FinishDate rule.
			Assert.Contains("01-Feb-2027</span> - <span id=\"" , browser.Html);
			Assert.Contains(">21-Feb-2027<", browser.Html);
			// The planned project's iteration covers today, so it is marked current.
			Assert.Contains("class=\"currentIteration\"", browser.Html);
			Assert.DoesNotContain(elsewhere.Name, browser.Html);
			// Filter value 0 shows the iterations of every release, so the other release's
			// iteration appears.
			browser.Post("ddFilterByRelease", "ddFilterByRelease", "0");
			Assert.Contains(elsewhere.Name, browser.Html);
			browser.Get(url + "Iterations/List.aspx");
			browser.Post("ddFilterByRelease", "ddFilterByRelease", other.ReleaseId.ToString());
			Assert.Contains(elsewhere.Name, browser.Html);
			Assert.DoesNotContain(current.Name, browser.Html);

			browser.Get(url + "Releases/" + current.ReleaseId + "/Iterations/List.aspx");
			Match row = Regex.Match(browser.Html, current.Name + "</a>.*?__doPostBack\\(&#39;([^&]*lbDelete)", RegexOptions.Singleline);
			// Deleting the current iteration sends its story to the backlog.
			browser.Post(row.Groups[1].Value);
			Assert.DoesNotContain(current.Name, browser.Html);
			Assert.Equal(0, UserStory.FindById(Db(), story.UserStoryId).IterationId);
		}

		[Fact]
		public void UserStoriesAreAddedPlannedDoneRemovedAndDeleted()
		{
			Project project;
			Iteration iteration = PlannedProject(out project);
			// Puts the admin on the project's team, and the story rows are later assigned to the
			// admin.
			Team.Create(iteration.Context, User.FindById(iteration.Context, Admin), Project.FindById(iteration.Context, project.ProjectId));
			// Markup in the name checks that the page shows the name encoded.
			iteration.Name = "<b>" + iteration.Name + "</b>";
			iteration.Context.SaveChanges();
			Browser browser = Browser.SignedIn();
			string url = "/Project/" + project.ProjectId + "/Planning/";
			browser.Get(url + "UserStories/Add.aspx");
			// Add next saves the story and returns to the Add form for another one.
			browser.Post(null, "txtName", "First story", "txtEffort", "2", "ddBusinessValueId", "2", "btnAddNext", "Add next");
			Assert.EndsWith(url + "UserStories/Add.aspx", browser.Url);
			// An empty effort is refused with a message, and the same story is then sent again
			// with an effort.
			browser.Post(null, "txtName", "Second story", "txtEffort", "", "btnAdd", "Add");
			Assert.Contains("The effort must be a number.", browser.Html);
			browser.Post(null, "txtName", "Second story", "txtEffort", "3", "btnAdd", "Add");
			Assert.Contains("window.close()", browser.Html);
			browser.Get(url + "UserStories/List.aspx");
			Assert.Contains(">Medium</span>", browser.Html);

			string it = iteration.IterationId.ToString();
			// Field names carry each grid row's prefix. One Update assigns both rows to the
			// iteration and to the admin.
			browser.Post(null, "ctl01$ddIterations", it, "ctl01$ddUsers", Admin.ToString(), "ctl02$ddIterations", it, "ctl02$ddUsers", Admin.ToString(), "btnUpdate", "Update");
			browser.Get(url + "Iterations/" + it + "/UserStories/List.aspx");
			Assert.Equal(2, Regex.Matches(browser.Html, "<option selected=\"selected\" value=\"" + Admin + "\">Site Admin").Count);
			browser.Post("ctl01$lbChangeStatus");
			Assert.Contains("Re-Open", browser.Html);
			Assert.Contains("class='rightSubTitle darkGray '>" + WebUtility.HtmlEncode(iteration.Name) + " (Current)", browser.Html);
			// 5 is the efforts 2 + 3 of the two stories, and 10 is the iteration's velocity.
			Assert.Contains(">5 of 10<", browser.Html);

			// The first row's first control takes its story out of the iteration, which leaves one
			// story assigned.
			browser.Post("ctl01$ctl00");
			Assert.Equal(1, Iteration.FindById(Db(), iteration.IterationId).AssignedUserStoriesCount);
			browser.Get(url + "Iterations/" + it + "/UserStories/List.aspx");
			browser.Post("dgUserStories$ctl01$lbDelete");
			Assert.Equal(0, Iteration.FindById(Db(), iteration.IterationId).AssignedUserStoriesCount);
			// The deleted story is gone from the plan, while the story taken out of the iteration
			// stays.
			Assert.Equal(1, ProjectPlan.FindById(Db(), project.ProjectId).GetUserStories().Count);
		}

		[Fact]
		public void DashboardShowsStatsBurnDownYesterdayAndToDo()
		{
			Project project;
			Iteration current = PlannedProject(out project);
			// A 2-week iteration from 21 to 8 days ago, before the current one.
			Iteration past = AddIteration(current.Release, DateTime.Today.AddDays(-21));
			UserStory done = AddStory(project, current, "Done story");
			done.ChangeStatus();
			AddStory(project, current, "Open story");
			AddStory(project, current, "Other open story");
			UserStory yesterday = AddStory(project, past, "Yesterday story");
			yesterday.ChangeStatus();
			// The story is marked as finished yesterday.
			yesterday.CompletedDate = DateTime.Today.AddDays(-1);
			current.Context.SaveChanges();

			Browser browser = Browser.SignedIn();
			browser.Get("/Project/" + project.ProjectId + "/General/Dashboard/Dashboard.aspx");
			Assert.Contains("href=\"/Project/" + project.ProjectId + "/Planning/Releases/List.aspx\"", browser.Html);
			Assert.Contains("OpenWizard(&#39;/Project/" + project.ProjectId + "/Planning/UserStories/Add.aspx&#39;)", browser.Html);
			// 1 of the current iteration's 3 stories is done.
			Assert.Equal("1/3", browser.Text("lblStoriesCount"));
			Assert.Equal("1", browser.Text("lblUserStoriesCount"));
			// The burn-down counts stories: 4 in the release, 3 left after the past iteration, and
			// 2 after the current one.
			Assert.Matches(">Start: 4<.*>" + past.Name + ": 3<.*>" + current.Name + ": 2<", browser.Html);
			Assert.Contains(">Open story<", browser.Html);
			browser.Post("lbRelease");
			// At release scope, 2 of the release's 4 stories are done.
			Assert.Equal("2/4", browser.Text("lblStoriesCount"));
			browser.Post("lstProjects", "lstProjects", "- Select Project -");
			// Choosing the placeholder entry keeps the dashboard and its release scope.
			Assert.Equal("2/4", browser.Text("lblStoriesCount"));

			// Acting on the first to-do row removes Open story from the list and leaves the other
			// open story.
			browser.Post("dgToDoList$ctl01$ctl00");
			Assert.DoesNotContain(">Open story<", browser.Html);
			Assert.Contains(">Other open story<", browser.Html);
		}
	}
}

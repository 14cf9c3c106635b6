/*
 * Checks user lookup by login and password, team replacement on a project, and capped finds
 * against the data store. Each test builds its rows in one ObjectContext, saves them, then reads
 * them back through fresh contexts from DataStore.Get(), so the assertions see stored rows rather
 * than objects held in memory. Logins, passwords and project names carry GUIDs, so the tests never
 * match each other's rows.
 */
using System;
using Alritra.Core;
using Neo.Core;
using Xunit;

namespace Alritra.Tests
{
	public class CoreTests
	{
		/// <summary>
		/// Returns an unsaved user. The GUID in the login keeps every login distinct, and callers
		/// save through the same context.
		/// </summary>
		private static User CreateUser(ObjectContext context, string password)
		{
			User user = User.Create(context);
			user.Login = "u" + Guid.NewGuid();
			user.Name = "Name";
			user.Surname = "Surname";
			user.Password = password;
			return user;
		}

		[Fact]
		public void UserExistsOnlyWithItsLoginAndPassword()
		{
			ObjectContext context = new ObjectContext(DataStore.Get());
			User user = CreateUser(context, "secret");
			context.SaveChanges();

			User found;
			// The lookup goes through a new context, so the match comes from the saved row.
			Assert.True(User.IsUserExists(new ObjectContext(DataStore.Get()), user.Login, "secret", out found));
			Assert.Equal(user.UserId, found.UserId);
			// The same login with the wrong password fails and sets found to null.
			Assert.False(User.IsUserExists(new ObjectContext(DataStore.Get()), user.Login, "wrong", out found));
			Assert.Null(found);
		}

		[Fact]
		public void ResetTeamAndCreateReplaceTheTeam()
		{
			ObjectContext context = new ObjectContext(DataStore.Get());
			Project project = PlanningTests.CreateProject(context);
			User first = CreateUser(context, "a");
			User second = CreateUser(context, "b");
			// The project and both users are saved before Team.Create links them.
			context.SaveChanges();
			Team.Create(context, first, project);
			Team.Create(context, second, project);
			context.SaveChanges();

			ObjectContext other = new ObjectContext(DataStore.Get());
			project = Project.FindById(other, project.ProjectId);
			Assert.Equal(2, project.GetTeamMembers().Count);
			Assert.True(project.IsUserInTeam(first));
			// ResetTeam empties the team and the next save stores one new member. A third context
			// then confirms that the first user is gone.
			project.ResetTeam();
			other.SaveChanges();
			Team.Create(other, User.FindById(other, second.UserId), project);
			other.SaveChanges();

			project = Project.FindById(new ObjectContext(DataStore.Get()), project.ProjectId);
			UserList members = project.GetTeamMembers();
			Assert.Equal(1, members.Count);
			Assert.Equal(second.UserId, members[0].UserId);
			Assert.False(project.IsUserInTeam(first));
			Assert.True(project.IsUserInTeam(second));
		}

		[Fact]
		public void FindWithLimitReturnsNoMoreThanTheLimit()
		{
			ObjectContext context = new ObjectContext(DataStore.Get());
			Project project = PlanningTests.CreateProject(context);
			PlanningTests.CreateProject(context);
			// Both users share one password, so the filter matches two rows and a limit of 1 has
			// something to cut.
			string password = Guid.NewGuid().ToString();
			User first = CreateUser(context, password), second = CreateUser(context, password);
			context.SaveChanges();
			Team.Create(context, first, project);
			Team.Create(context, second, project);
			context.SaveChanges();

			Assert.Equal(1, new UserFactory(context).FindWithLimit(1, "Password = {0}", password).Count);
			Assert.Equal(1, new ProjectFactory(context).FindWithLimit(1, "ProjectId > {0}", 0).Count);
			Assert.Equal(1, new TeamFactory(context).FindWithLimit(1, "Project = {0}", project).Count);
		}
	}
}

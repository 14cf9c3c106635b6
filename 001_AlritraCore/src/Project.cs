/*
 * Project entity that adds lookups by id, team membership queries and a team reset on top of
 * ProjectBase. Each helper creates its own ProjectFactory or TeamFactory on the given context or
 * the project's own context.
 */
using System;
using System.Data;
using Neo.Core;

namespace Alritra.Core
{
	/// <summary>
	/// Summary description for Project.
	/// </summary>
	public class Project: ProjectBase
	{
		protected Project(DataRow aRow, ObjectContext aContext) : base(aRow, aContext) {}

		protected override object HandleNullValueForProperty(string propName) 
		{
			// A null EndDate reads as DateTime.MinValue rather than null, so callers compare
			// against MinValue to detect a missing end date.
			if (propName == "EndDate") { return DateTime.MinValue; }
			return base.HandleNullValueForProperty(propName);
		}

		public static string GetProjectNameById(int projectId, ObjectContext context)
		{
			ProjectFactory projectFactory = new ProjectFactory(context);
			Project project = projectFactory.FindObject(projectId);
			return project.Name;
		}

		public UserList GetTeamMembers() 
		{
			UserList users = new UserList();
			// Each Team link row adds its User, so there is one entry per link, and a user linked
			// twice appears twice.
			TeamList teamMembers = Team.GetReadOnlyList();
			foreach (Team teamMember in teamMembers) 
			{
				users.Add(teamMember.User);
			}
			return users;
		}

		public bool IsUserInTeam(User user) 
		{
			try
			{
				TeamFactory factory = new TeamFactory(context);
				factory.FindUnique("User = {0} and Project = {1}", new Object[] {user, this} );
			}
			catch(NotUniqueException) { return false; }
			return true;
		}

        public void ResetTeam()
        {
            TeamList teamMembers = Team.GetReadOnlyList();
            foreach(Team teamMember in teamMembers)
            {
                teamMember.Delete();
            }
        }

		public static Project FindById(ObjectContext context, int id) 
		{
			ProjectFactory projectFactory = new ProjectFactory(context);
			return projectFactory.FindObject(id);
		}
	}
}

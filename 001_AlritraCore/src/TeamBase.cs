/*
 * Wraps one team row, which links a user to a project, and resolves the row's key columns into
 * Project and User objects.
 */
using System;
using System.Data;
using Neo.Core;
using Neo.Framework;
namespace Alritra.Core  {
	public class TeamBase : EntityObject {
	
		protected TeamBase(DataRow aRow, ObjectContext aContext) : 
				base(aRow, aContext) {	}
		
		
		public virtual Project Project {
			get { 
			  object val = Row["project_id"];
			  // Looks the project up by its id in the projects table; a DBNull id gives null.
			  return val != DBNull.Value ? (Project) Context.GetObjectFromTable("projects", new object[] {val}) : null; }
			// Copies the given project's own project_id into this row.
			set { Row["project_id"] = value != null ? value.Row["project_id"] : null; }
		}
		public virtual User User {
			get { 
			  object val = Row["user_id"];
			  return val != DBNull.Value ? (User) Context.GetObjectFromTable("users", new object[] {val}) : null; }
			set { Row["user_id"] = value != null ? value.Row["user_id"] : null; }
		}
	}
}

using System;
using Neo.Core;
using Neo.Framework;

namespace Alritra.Core {
	//
	// The associated Factory for objects of type Team.
	//
	public class TeamFactory : ObjectFactory {
	  
	  public TeamFactory(ObjectContext context) : base(context, typeof(Team)) { }
	  
		//
		// Create an Object of type Team in the database.
		//
		public Team CreateObject(User theUser, Project theProject) {
		  // Key order (user_id, project_id) must match TeamMap's pkcolumns; null arguments throw
		  // here.
		  object[] pkvalues = new object[]{theUser.Row["user_id"],theProject.Row["project_id"]};
		  // The caller gives the key, as UserPkInitializer expects.
		  return (Team)	base.CreateObject(pkvalues);		  
		}

		//
		// Find an Object of type Team based on Primary Key
		//
		public Team FindObject(object[] pkvalues) {
		  // pkvalues must hold user_id then project_id.
		  return (Team) base.FindObject(pkvalues);
		}

		
		//
		// Find all Objects of type Team.
		// 
		public TeamList FindAllObjects() {
		  TeamList allObjects = new TeamList();
		  
		  // Each result is cast to Team.
		  foreach (Team obj in base.FindAllObjects()) {
			allObjects.Add(obj);
		  }
		  return allObjects;
		}
	  
	  public TeamTemplate GetQueryTemplate() {
		// The template uses this factory's entity map.
		return new TeamTemplate(this.EntityMap);
	  }
	
	  //
	  // Find Objects of Type Team based on a 
	  // fully specified TeamTemplate.
	  //
	  public TeamList Find(TeamTemplate template) {	
		TeamList foundObjects = new TeamList();
	
		// Applies the template's qualifier, limit and sort order.
		foreach (Team obj in base.Find(template)) {
		  foundObjects.Add(obj);
		}
		
		return foundObjects;
	  }
      
	  public TeamList Find(FetchSpecification fetchSpecification) {	
		TeamList foundObjects = new TeamList();
	
		foreach (Team obj in base.Find(fetchSpecification)) {
		  foundObjects.Add(obj);
		}
		
		return foundObjects;
	  }
      
		//
		// Find Objects of Type Team based on a fully
		// specified qualifier.
		//
		public TeamList Find(string qualifierFormat, params object[] parameters) {
		  TeamList foundObjects = new TeamList();
		  
		  foreach (Team obj in base.Find(qualifierFormat, parameters)) {
			foundObjects.Add(obj);
		  }
		  
		  return foundObjects;
		}
		
		//
		// Find Objects of Type Team based on a fully
		// specified qualifier.
		//
		public TeamList FindWithLimit(int limit, string qualifierFormat, params object[] parameters) {
		  TeamList foundObjects = new TeamList();
		  
		  foreach (Team obj in base.Find(qualifierFormat, parameters)) {
			if (foundObjects.Count == limit) break;
			foundObjects.Add(obj);
		  }
		  
		  return foundObjects;
		}
		/* Find a single instance of Team.
		// 
		// 
		*/
		  
		public Team FindFirst(string qualifierFormat, params object[] parameters) {
		  // Returns the first match only.
		  return (Team) base.FindFirst(qualifierFormat, parameters);			
		}
		
		/// <summary>
		/// Returns the single matching Team.
		/// </summary>
		public Team FindUnique(string qualifierFormat, params object[] parameters) {
		  return (Team) base.FindUnique(qualifierFormat, parameters);				
		}
	}
}

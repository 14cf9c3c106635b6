using System;
using Neo.Core;
using Neo.Framework;

namespace Alritra.Core {
	//
	// The associated Factory for objects of type Project.
	//
	public class ProjectFactory : ObjectFactory {
	  
	  public ProjectFactory(ObjectContext context) : base(context, typeof(Project)) { }
	  
		//
		// Create an Object of type Project in the database.
		//
		public Project CreateObject() {
		  // No key values are given; the NativePkInitializer supplies the key.
		  return (Project)	base.CreateObject(null);		  
		}

		//
		// Find an Object of type Project based on Primary Key
		//
		public Project FindObject(int pkvalue) {
		  // project_id is the only key column.
		  object[] pkvalues = new object[] { pkvalue };
		  return (Project) base.FindObject(pkvalues);
		}

		
		//
		// Find all Objects of type Project.
		// 
		public ProjectList FindAllObjects() {
		  ProjectList allObjects = new ProjectList();
		  
		  // Each result is cast to Project in the loop.
		  foreach (Project obj in base.FindAllObjects()) {
			allObjects.Add(obj);
		  }
		  return allObjects;
		}
	  
	  public ProjectTemplate GetQueryTemplate() {
		// The template shares this factory's entity map.
		return new ProjectTemplate(this.EntityMap);
	  }
	
	  //
	  // Find Objects of Type Project based on a 
	  // fully specified ProjectTemplate.
	  //
	  public ProjectList Find(ProjectTemplate template) {	
		ProjectList foundObjects = new ProjectList();
	
		// Applies the template's qualifier, limit and sort order.
		foreach (Project obj in base.Find(template)) {
		  foundObjects.Add(obj);
		}
		
		return foundObjects;
	  }
      
	  public ProjectList Find(FetchSpecification fetchSpecification) {	
		ProjectList foundObjects = new ProjectList();
	
		foreach (Project obj in base.Find(fetchSpecification)) {
		  foundObjects.Add(obj);
		}
		
		return foundObjects;
	  }
      
		//
		// Find Objects of Type Project based on a fully
		// specified qualifier.
		//
		public ProjectList Find(string qualifierFormat, params object[] parameters) {
		  ProjectList foundObjects = new ProjectList();
		  
		  foreach (Project obj in base.Find(qualifierFormat, parameters)) {
			foundObjects.Add(obj);
		  }
		  
		  return foundObjects;
		}
		
		//
		// Find Objects of Type Project based on a fully
		// specified qualifier.
		//
		public ProjectList FindWithLimit(int limit, string qualifierFormat, params object[] parameters) {
		  ProjectList foundObjects = new ProjectList();
		  
		  foreach (Project obj in base.Find(qualifierFormat, parameters)) {
			if (foundObjects.Count == limit) break;
			foundObjects.Add(obj);
		  }
		  
		  return foundObjects;
		}
		/* Find a single instance of Project.
		// 
		// 
		*/
		  
		public Project FindFirst(string qualifierFormat, params object[] parameters) {
		  // Returns the first match only.
		  return (Project) base.FindFirst(qualifierFormat, parameters);			
		}
		
		/// <summary>
		/// Returns the single matching Project.
		/// </summary>
		public Project FindUnique(string qualifierFormat, params object[] parameters) {
		  return (Project) base.FindUnique(qualifierFormat, parameters);				
		}
	}
}

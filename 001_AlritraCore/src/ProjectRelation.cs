/*
 * Presents the entities an owner reaches through a DataRelation as Project objects. It casts on
 * every access and returns copies as ProjectList.
 */
using System;
using System.Data;
using Neo.Core;
using Neo.Framework;

namespace Alritra.Core {
	public class ProjectRelation : ObjectRelationBase  {

	 	/// <summary>
	 	/// Pairs the owning entity with the DataRelation that the base follows to its related rows.
	 	/// </summary>
	 	public ProjectRelation(IEntityObject eo, DataRelation aRelation) : base(eo, aRelation) {
	    }
	    
	    public Project this[int index] { 
		  get { return (Project) InnerList[index]; }
		}
	  
		public int Add(Project newProject) {
		  return base.Add(newProject);
		}
	  
		public void Remove(Project existingProject) {
			base.Remove(existingProject);
		}
	  
		public bool Contains(Project existingProject) {
			return base.Contains(existingProject);
		}
	  
		public int IndexOf(Project existingProject) {
			return base.IndexOf(existingProject);
		}
	  
		/* This is ok because the underlying list is guaranteed to be a ProjectList */
		public ProjectList GetReadOnlyList() {
		  ProjectList newObjects = new ProjectList();
		  // The base copies the current members into a new list and marks that list read-only.
		  base.CopyToListAndMakeReadOnly(newObjects);
		  return newObjects;
		}
	  
		public ProjectList GetSortedList(string propName, SortDirection dir) {
		  ProjectList newObjects = new ProjectList();
		  // propName is a Project property name such as StartDate, and dir sets ascending or
		  // descending. The sort is applied to the copy.
		  base.CopyToListAndSort(newObjects, propName, dir);
		  return newObjects;
		}
		
		public ProjectList Find(string qualifierFormat, params object[] parameters) {
		  ProjectList foundObjects = new ProjectList();
		  // A new, empty ProjectList is given to the base to receive the matches.
		  base.Find(foundObjects, qualifierFormat, parameters);
		  return foundObjects;
		}
		
		public Project FindUnique(string qualifierFormat, params object[] parameters) {
		  return (Project) base.FindUnique(qualifierFormat, parameters);
		}
		public Project FindFirst(string qualifierFormat, params object[] parameters) {
		  return (Project) base.FindFirst(qualifierFormat, parameters);
		}
	}
}

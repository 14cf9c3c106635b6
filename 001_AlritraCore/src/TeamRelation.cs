/*
 * Wraps the team entries related to an owning entity, as ProjectBase and UserBase use it. It casts
 * each entry to Team and returns copies as TeamList.
 */
using System;
using System.Data;
using Neo.Core;
using Neo.Framework;

namespace Alritra.Core {
	public class TeamRelation : ObjectRelationBase  {
	 
	 	/// <summary>
	 	/// ProjectBase passes the projects.team relation here, and UserBase passes the users.team
	 	/// relation.
	 	/// </summary>
	 	public TeamRelation(IEntityObject eo, DataRelation aRelation) : base(eo, aRelation) {
	    }
	    
	    public Team this[int index] { 
		  get { return (Team) InnerList[index]; }
		}
	  
		public int Add(Team newTeam) {
		  return base.Add(newTeam);
		}
	  
		public void Remove(Team existingTeam) {
			base.Remove(existingTeam);
		}
	  
		public bool Contains(Team existingTeam) {
			return base.Contains(existingTeam);
		}
	  
		public int IndexOf(Team existingTeam) {
			return base.IndexOf(existingTeam);
		}
	  
		/* This is ok because the underlying list is guaranteed to be a TeamList */
		public TeamList GetReadOnlyList() {
		  TeamList newObjects = new TeamList();
		  // The base copies the members into a new TeamList and marks it read-only.
		  base.CopyToListAndMakeReadOnly(newObjects);
		  return newObjects;
		}
	  
		public TeamList GetSortedList(string propName, SortDirection dir) {
		  TeamList newObjects = new TeamList();
		  // The sort is applied to the copy. propName must name a Team property, such as Project.
		  base.CopyToListAndSort(newObjects, propName, dir);
		  return newObjects;
		}
		
		public TeamList Find(string qualifierFormat, params object[] parameters) {
		  TeamList foundObjects = new TeamList();
		  // The base receives an empty TeamList to fill with the matching entries.
		  base.Find(foundObjects, qualifierFormat, parameters);
		  return foundObjects;
		}
		
		public Team FindUnique(string qualifierFormat, params object[] parameters) {
		  return (Team) base.FindUnique(qualifierFormat, parameters);
		}
		public Team FindFirst(string qualifierFormat, params object[] parameters) {
		  return (Team) base.FindFirst(qualifierFormat, parameters);
		}
	}
}

/*
 * A typed list of Team entities. Each member casts to or from Team and forwards to ObjectListBase.
 */
using System;
using System.Collections;
using Neo.Core;
using Neo.Framework;
namespace Alritra.Core {

	//
	// A typed list of objects of type Team.
	//
	public class TeamList : ObjectListBase {

		public TeamList() {}

		/// <summary>
		/// Items are copied in unchecked, so each must be a Team for the indexer's cast to succeed.
		/// </summary>
		public TeamList(IList list) {
			InnerList.AddRange(list);
		}

		public Team this[int index] { 
		  	get { return (Team) InnerList[index]; }
		}
	  
		/// <summary>
		/// Returns whatever index ObjectListBase.Add reports for the new entry.
		/// </summary>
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
		
		public TeamList Find(string qualifierFormat, params object[] parameters) {
		  TeamList foundObjects = new TeamList();
		  // The base fills this new TeamList with the matches, so the result stays typed.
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

/*
 * Keeps Project entities in a typed list. Each member casts to or from Project and forwards to
 * ObjectListBase.
 */
using System;
using System.Collections;
using Neo.Core;
using Neo.Framework;
namespace Alritra.Core {

	//
	// A typed list of objects of type Project.
	//
	public class ProjectList : ObjectListBase {

		public ProjectList() {}

		/// <summary>
		/// AddRange copies references with no type check. Every element must be a Project, or the
		/// indexer's cast throws on read.
		/// </summary>
		public ProjectList(IList list) {
			InnerList.AddRange(list);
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
		
		public ProjectList Find(string qualifierFormat, params object[] parameters) {
		  ProjectList foundObjects = new ProjectList();
		  // The base fills a fresh ProjectList with the matching members, so callers keep the
		  // typed wrapper.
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

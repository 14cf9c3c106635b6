/*
 * Presents the entities an owner reaches through a DataRelation as Practice objects. It adds typed
 * pass-throughs to ObjectRelationBase and hands out copies as PracticeList.
 */
using System;
using System.Data;
using Neo.Core;
using Neo.Framework;

namespace Alritra.Core.Model {
	public class PracticeRelation : ObjectRelationBase  {
	 
	 	/// <summary>
	 	/// Binds the owning entity to the DataRelation that the base follows to find its related
	 	/// objects.
	 	/// </summary>
	 	public PracticeRelation(IEntityObject eo, DataRelation aRelation) : base(eo, aRelation) {
	    }
	    
	    public Practice this[int index] { 
		  get { return (Practice) InnerList[index]; }
		}
	  
		public int Add(Practice newPractice) {
		  return base.Add(newPractice);
		}
	  
		public void Remove(Practice existingPractice) {
			base.Remove(existingPractice);
		}
	  
		public bool Contains(Practice existingPractice) {
			return base.Contains(existingPractice);
		}
	  
		public int IndexOf(Practice existingPractice) {
			return base.IndexOf(existingPractice);
		}
	  
		/* This is ok because the underlying list is guaranteed to be a PracticeList */
		public PracticeList GetReadOnlyList() {
		  PracticeList newObjects = new PracticeList();
		  // The base copies this collection's members into a new list and marks that list
		  // read-only.
		  base.CopyToListAndMakeReadOnly(newObjects);
		  return newObjects;
		}
	  
		public PracticeList GetSortedList(string propName, SortDirection dir) {
		  PracticeList newObjects = new PracticeList();
		  // propName names a Practice property, such as Name, and dir picks ascending or
		  // descending. The sort is applied to the copy.
		  base.CopyToListAndSort(newObjects, propName, dir);
		  return newObjects;
		}
		
		public PracticeList Find(string qualifierFormat, params object[] parameters) {
		  PracticeList foundObjects = new PracticeList();
		  // A new, empty PracticeList is handed to the base to receive the matches.
		  base.Find(foundObjects, qualifierFormat, parameters);
		  return foundObjects;
		}
		
		public Practice FindUnique(string qualifierFormat, params object[] parameters) {
		  return (Practice) base.FindUnique(qualifierFormat, parameters);
		}
		public Practice FindFirst(string qualifierFormat, params object[] parameters) {
		  return (Practice) base.FindFirst(qualifierFormat, parameters);
		}
	}
}

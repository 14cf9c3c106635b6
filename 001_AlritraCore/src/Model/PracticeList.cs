/*
 * Holds Practice entities in a typed list. Every member casts to or from Practice and forwards to
 * ObjectListBase, whose inner list keeps the objects.
 */
using System;
using System.Collections;
using Neo.Core;
using Neo.Framework;
namespace Alritra.Core.Model {

	//
	// A typed list of objects of type Practice.
	//
	public class PracticeList : ObjectListBase {

		public PracticeList() {}

		/// <summary>
		/// Copies the given references in without checking their type. Each item must be a
		/// Practice, because the indexer casts on read.
		/// </summary>
		public PracticeList(IList list) {
			InnerList.AddRange(list);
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
		
		public PracticeList Find(string qualifierFormat, params object[] parameters) {
		  PracticeList foundObjects = new PracticeList();
		  // The base fills a new, empty PracticeList with the matches, so the result keeps its
		  // typed wrapper.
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

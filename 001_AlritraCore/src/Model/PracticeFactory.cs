using System;
using Neo.Core;
using Neo.Framework;

namespace Alritra.Core.Model {
	//
	// The associated Factory for objects of type Practice.
	//
	public class PracticeFactory : ObjectFactory {
	  
	  public PracticeFactory(ObjectContext context) : base(context, typeof(Practice)) { }
	  
		//
		// Create an Object of type Practice in the database.
		//
		public Practice CreateObject() {
		  // Null key values leave the key to the map's NativePkInitializer.
		  return (Practice)	base.CreateObject(null);		  
		}

		//
		// Find an Object of type Practice based on Primary Key
		//
		public Practice FindObject(int pkvalue) {
		  // The key has one column, so the array holds one value.
		  object[] pkvalues = new object[] { pkvalue };
		  return (Practice) base.FindObject(pkvalues);
		}

		
		//
		// Find all Objects of type Practice.
		// 
		public PracticeList FindAllObjects() {
		  PracticeList allObjects = new PracticeList();
		  
		  // The cast in foreach throws if the base returns any other type.
		  foreach (Practice obj in base.FindAllObjects()) {
			allObjects.Add(obj);
		  }
		  return allObjects;
		}
	  
	  /// <summary>
	  /// The template is bound to this factory's entity map.
	  /// </summary>
	  public PracticeTemplate GetQueryTemplate() {
		return new PracticeTemplate(this.EntityMap);
	  }
	
	  //
	  // Find Objects of Type Practice based on a 
	  // fully specified PracticeTemplate.
	  //
	  public PracticeList Find(PracticeTemplate template) {	
		PracticeList foundObjects = new PracticeList();
	
		// Uses the template's qualifier, fetch limit and sort order.
		foreach (Practice obj in base.Find(template)) {
		  foundObjects.Add(obj);
		}
		
		return foundObjects;
	  }
      
	  public PracticeList Find(FetchSpecification fetchSpecification) {	
		PracticeList foundObjects = new PracticeList();
	
		foreach (Practice obj in base.Find(fetchSpecification)) {
		  foundObjects.Add(obj);
		}
		
		return foundObjects;
	  }
      
		//
		// Find Objects of Type Practice based on a fully
		// specified qualifier.
		//
		public PracticeList Find(string qualifierFormat, params object[] parameters) {
		  PracticeList foundObjects = new PracticeList();
		  
		  foreach (Practice obj in base.Find(qualifierFormat, parameters)) {
			foundObjects.Add(obj);
		  }
		  
		  return foundObjects;
		}
		
		//
		// Find Objects of Type Practice based on a fully
		// specified qualifier.
		//
		public PracticeList FindWithLimit(int limit, string qualifierFormat, params object[] parameters) {
		  PracticeList foundObjects = new PracticeList();
		  
		  foreach (Practice obj in base.Find(qualifierFormat, parameters)) {
			if (foundObjects.Count == limit) break;
			foundObjects.Add(obj);
		  }
		  
		  return foundObjects;
		}
		/* Find a single instance of Practice.
		// 
		// 
		*/
		  
		public Practice FindFirst(string qualifierFormat, params object[] parameters) {
		  // Returns the first match and does not check for others.
		  return (Practice) base.FindFirst(qualifierFormat, parameters);			
		}
		
		/// <summary>
		/// Returns the single match for the qualifier.
		/// </summary>
		public Practice FindUnique(string qualifierFormat, params object[] parameters) {
		  return (Practice) base.FindUnique(qualifierFormat, parameters);				
		}
	}
}

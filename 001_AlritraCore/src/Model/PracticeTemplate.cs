/*
 * Collects query criteria for Practice. Each setter stores its value under the property's name,
 * and the Qualifier getter turns the collected values into a Qualifier for the fetch.
 */
using Neo.Core;
using System.Collections.Specialized;

namespace Alritra.Core.Model {
	//
	// Used to query for objects of type Practice.
	// Instantiate it, set the appropriate properties, 
	// then pass it to PracticeFactory.Find()
	//  
	public class PracticeTemplate : IFetchSpecification {
	  	  private IEntityMap		entityMap;
      private ListDictionary	queryValues;
      private int			fetchLimit;
	  private PropertyComparer[]	sortOrderings;

	  	public PracticeTemplate(IEntityMap anEntityMap) {
			entityMap = anEntityMap;
			queryValues = new ListDictionary();
			// FetchLimit starts at -1 and keeps that value unless a caller sets another.
			fetchLimit = -1;
		}
		
		public IEntityMap EntityMap {
			get { return entityMap; }
		}
		
		public Qualifier Qualifier {
			get { return Qualifier.FromPropertyDictionary(queryValues); }
		}
		
		public int FetchLimit {
			get { return fetchLimit; }
			set { fetchLimit = value; }
		}
		
		public PropertyComparer[] SortOrderings {
			get { return sortOrderings; }
			set { sortOrderings = value; }
		}
		
		public int PracticeId {			
			set { queryValues["PracticeId"] = value; }
			// Read this only after setting it. An unset key yields null, and unboxing null to int
			// throws.
			get { return (int) queryValues["PracticeId"]; }
		}
		public string Description {
			set { queryValues["Description"] = value; }
			get { return (string) queryValues["Description"]; }
		}
		public string Name {
			set { queryValues["Name"] = value; }
			// Setting a property again replaces its earlier value in the dictionary.
			get { return (string) queryValues["Name"]; }
		}
		public string IsActive {
			set { queryValues["IsActive"] = value; }
			get { return (string) queryValues["IsActive"]; }
		}
	}
}

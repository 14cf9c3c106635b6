/*
 * Wraps one practices row as an entity. Each property reads or writes a named column of the
 * DataRow, so these column names must match the ones PracticeMap declares.
 */
using System;
using System.Data;
using Neo.Core;
using Neo.Framework;
namespace Alritra.Core.Model  {
	public class PracticeBase : EntityObject {
	
		protected PracticeBase(DataRow aRow, ObjectContext aContext) : 
				base(aRow, aContext) {	}
		
		
		public virtual int PracticeId {
			get {
			  object val = Row["practice_id"];			
			  // A DBNull id goes to HandleNullValueForProperty, and its result is then cast to
			  // int.
			  return (int) (val != DBNull.Value ? val : HandleNullValueForProperty("PracticeId"));			  
			}
			set { Row["practice_id"] = value; }
			
		}

		public virtual string Description {
			get { return Row["description"] as string; }
			// Null is stored as DBNull, and the getter's as-cast reads DBNull back as null.
			set {  Row["description"] = value == null ? DBNull.Value : (object) value; }
		}
		public virtual string Name {
			set { Row["name"] = value == null ? DBNull.Value : (object) value; }
			get { return Row["name"] as string; }
		}
		public virtual string IsActive {
			get { return Row["is_active"] as string; }
			set {  Row["is_active"] = value == null ? DBNull.Value : (object) value; }
		}
	}
}

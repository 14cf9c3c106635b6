/*
 * Typed data-access layer for the users table, built on the Neo framework. UserMap describes the
 * table's columns, key and link to team. UserFactory creates and fetches User objects in an
 * ObjectContext and copies each result into a UserList, so callers get User-typed items.
 * UserTemplate collects property values as a query that the factory's Find turns into a qualifier.
 * UserRelation gives a typed view over the User rows reached through a DataRelation. The wrapper
 * methods hide base members with new and add casts, so a call made through a base-typed reference
 * reaches the untyped base version.
 */
using System;
using System.Collections;
using Neo.Core;

namespace Alritra.Core
{
	/// <summary>
	/// Query-by-example specification: each property setter stores a value under its property name,
	/// and only the values set so far go into the qualifier.
	/// </summary>
	public class UserTemplate : IFetchSpecification
	{
		private IEntityMap entityMap;
		/// <summary>
		/// Holds only the properties that were assigned, keyed by property name, so setting one
		/// twice keeps the last value.
		/// </summary>
		private System.Collections.Specialized.ListDictionary queryValues;
		private int fetchLimit;
        private PropertyComparer [] sortOrderings;

		public UserTemplate(IEntityMap anEntityMap) 
		{
			entityMap = anEntityMap;
			queryValues = new System.Collections.Specialized.ListDictionary();
			// FetchLimit starts at -1 until a caller sets it, and sortOrderings stays null unless
			// SortOrderings is assigned.
			fetchLimit = -1;
		}

		public IEntityMap EntityMap { get { return entityMap; } }

		public Qualifier Qualifier 
		{
			// Built anew on each read from the current dictionary, so setting Login and Email
			// gives a qualifier over both of them.
			get { return Qualifier.FromPropertyDictionary(queryValues); }
		}

		public int FetchLimit 
		{
			get { return fetchLimit; }
			set { fetchLimit = value; }
		}

		public PropertyComparer[] SortOrderings 
		{
			get { return sortOrderings; }
			set { sortOrderings = value; }
		}

		#region QueryTemplate Properties

		public string Login
		{
			set { queryValues["Login"] = value; }
			get { return (string)queryValues["Login"]; }
		}

		public string Email
		{
			set { queryValues["Email"] = value; }
			get { return (string)queryValues["Email"]; }
		}

		public int UserId
		{
			set { queryValues["UserId"] = value; }
			// Reading UserId before it is set unboxes a missing entry, and the cast to int cannot
			// take null, so it throws; the string getters return null instead.
			get { return (int)queryValues["UserId"]; }
		}

		public string Surname
		{
			set { queryValues["Surname"] = value; }
			get { return (string)queryValues["Surname"]; }
		}

		public string Name
		{
			set { queryValues["Name"] = value; }
			get { return (string)queryValues["Name"]; }
		}

		public string Password
		{
			set { queryValues["Password"] = value; }
			get { return (string)queryValues["Password"]; }
		}
		#endregion
	}

    /// <summary>
    /// User-typed list whose new members shadow the base ones only for callers that hold a UserList
    /// reference.
    /// </summary>
    public class UserList : Neo.Framework.ObjectListBase
    {
    	public UserList() 
		{
		}

        public UserList(IList list) 
		{
			// Copies the given items without type checks, so an item that is not a User fails only
			// when it is read through the indexer's cast.
			InnerList.AddRange(list);
		}
        	
		new public User this[int index]
        {
            get { return (User)InnerList[index]; }
        }

		new public int Add(User newUser)
		{
			return base.Add(newUser);
		}

		new public void Remove(User existingUser)
		{
			base.Remove(existingUser);
		}

		new public bool Contains(User existingUser)
		{
			return base.Contains(existingUser);
		}

		new public int IndexOf(User existingUser)
		{
			return base.IndexOf(existingUser);
		}

		new public UserList Find(String qualifierFormat, params Object[] parameters)
		{
			// find all in sublist, and return as UserList
			UserList resultList = new UserList();
			// The base search fills the list passed to it, so each call returns a separate
			// UserList that holds just the matches.
			base.Find(resultList, qualifierFormat, parameters);
			return resultList;
		}

		new public User FindUnique(String qualifierFormat, params Object[] parameters)
		{
			return (User)base.FindUnique(qualifierFormat, parameters);
		}

		new public User FindFirst(String qualifierFormat, params Object[] parameters)
		{
			return (User)base.FindFirst(qualifierFormat, parameters);
		}
   }
	
    /// <summary>
    /// Typed view of the User objects linked to one entity object through the given DataRelation.
    /// </summary>
    public class UserRelation : Neo.Framework.ObjectRelationBase
    {
    	public UserRelation(IEntityObject eo, System.Data.DataRelation aRelation) : base(eo, aRelation)
        {
        }

        new public User this[int index]
		{
			get { return (User)InnerList[index]; }
		}

		new public int Add(User newUser)
		{
			return base.Add(newUser);
		}

		new public void Remove(User existingUser)
		{
			base.Remove(existingUser);
		}

		new public bool Contains(User existingUser)
		{
			return base.Contains(existingUser);
		}

		new public int IndexOf(User existingUser)
		{
			return base.IndexOf(existingUser);
		}

		new public UserList GetReadOnlyList()
		{
			// find all, make read-only in sublist, and return as UserList
			UserList resultList = new UserList();
			base.CopyToListAndMakeReadOnly(resultList);
			return resultList;
		}

		new public UserList GetSortedList(String propName, SortDirection dir)
		{
			// find all, sort in sublist, and return as UserList
			UserList resultList = new UserList();
			base.CopyToListAndSort(resultList, propName, dir);
			return resultList;
		}

		new public UserList Find(String qualifierFormat, params Object[] parameters)
		{
			// find all in sublist, and return as UserList
			UserList resultList = new UserList();
			base.Find(resultList, qualifierFormat, parameters);
			return resultList;
		}

		new public User FindUnique(String qualifierFormat, params Object[] parameters)
		{
			return (User)base.FindUnique(qualifierFormat, parameters);
		}

		new public User FindFirst(String qualifierFormat, params Object[] parameters)
		{
			return (User)base.FindFirst(qualifierFormat, parameters);
		}
    }
}


namespace Alritra.Core
{
	/// <summary>
	/// Factory bound to one ObjectContext and to the User type; each finder that returns a list
	/// copies the base results into a new UserList.
	/// </summary>
	public class UserFactory : Neo.Framework.ObjectFactory
    {
    	public UserFactory(ObjectContext context) : base(context, typeof(User))
        {
		}

		new public User CreateObject()
        {
			return (User)base.CreateObject(null);
		}

		new public User FindObject(int pkvalue)
		{
			// Wraps the key in a one-element array to match the single primary key column,
			// user_id.
			return (User)base.FindObject(new object[] {pkvalue});
		}

		new public UserList FindAllObjects()
		{
			UserList resultList = new UserList();
			foreach (User obj in base.FindAllObjects())
				resultList.Add(obj);
			return resultList;
		}

		new public UserTemplate GetQueryTemplate()
		{
			// The template shares this factory's entity map, so its qualifier is read against the
			// users mapping.
			return new UserTemplate(EntityMap);
		}

		new public UserList Find(UserTemplate template)
		{
			UserList resultList = new UserList();
			foreach (User obj in base.Find(template))
				resultList.Add(obj);
			return resultList;
		}
		new public UserList Find(FetchSpecification fetchSpecification)
		{
			UserList resultList = new UserList();
			foreach (User obj in base.Find(fetchSpecification))
				resultList.Add(obj);
			return resultList;
		}
		new public UserList Find(String qualifierFormat, params Object[] parameters)
		{
			UserList resultList = new UserList();
			foreach (User obj in base.Find(qualifierFormat, parameters))
				resultList.Add(obj);
			return resultList;
		}

        new public UserList FindWithLimit(int limit, String qualifierFormat, params Object[] parameters)
        {
            UserList resultList = new UserList();
            // The base query fetches all matches, and the limit is applied in memory while they
            // are copied.
            foreach (User obj in base.Find(qualifierFormat, parameters))
            {
                // Count is checked before each add, so a limit of 2 with 5 matches adds two users
                // and stops on the third; a limit of 0 returns an empty list, and a negative limit
                // never equals the count, so all matches come back.
                if (resultList.Count == limit) break;
                resultList.Add(obj);
            }
            return resultList;
        }

		new public User FindFirst(String qualifierFormat, params Object[] parameters)
		{
			return (User)base.FindFirst(qualifierFormat, parameters);
		}

		new public User FindUnique(String qualifierFormat, params Object[] parameters)
		{
			return (User)base.FindUnique(qualifierFormat, parameters);
		}
	}
}
namespace Alritra.Core
{
	using System;
	using System.Collections;
	using System.Data;
	using Neo.Core;
	using Neo.Framework;

	/// <summary>
	/// Class for table 'users'
	/// </summary>
	internal class UserMap : EntityMap
	{
		static readonly String[] pkcolumns = new String[] {"user_id"};


		/// <summary>
		/// Parallel to attributes by index, so column "user_id" maps to property UserId; keep both
		/// arrays in the same order when adding a column.
		/// </summary>
		static readonly String[] columns = new String[] {"login","email","user_id","surname","name","password"};

		static readonly String[] attributes = new String[] {"Login","Email","UserId","Surname","Name","Password"};


		/// Base factory/object type for class
		public override Type ObjectType { get { return typeof(User); } }


		/// Table name mapped
		public override String TableName { get { return "users"; } }


		/// Table primary key columns mapped
		public override String[] PrimaryKeyColumns { get { return pkcolumns; } }


		/// Table columns mapped
		public override String[] Columns { get { return columns; } }


		/// Class properties mapped
		public override String[] Attributes { get { return attributes; } }


		/// To get an instance of IPkInitializer.
		public override IPkInitializer GetPkInitializer()
		{
			return new NativePkInitializer();
		}


		/// Names of tables which are related with this table.
		public override String[] RelatedTables
		{
			get
			{
			
				// Names the team table, which WriteRelations needs to find in the same DataSet.
				return new String[] { "team" };
			}	
		}


		/// To write basic schema for table
		protected override void WriteBasicSchema(DataTable table)
		{
			DataColumn dataColumn;


			dataColumn = table.Columns.Add("login",typeof(System.String));

			dataColumn = table.Columns.Add("email",typeof(System.String));
			dataColumn.AllowDBNull = true;

			dataColumn = table.Columns.Add("user_id",typeof(System.Int32));
			dataColumn.Unique = true;
			dataColumn.AutoIncrement = true;
			// A seed and step of -1 give rows created in memory the keys -1, -2, -3 and so on.
			dataColumn.AutoIncrementSeed = dataColumn.AutoIncrementStep = -1;

			dataColumn = table.Columns.Add("surname",typeof(System.String));

			dataColumn = table.Columns.Add("name",typeof(System.String));

			dataColumn = table.Columns.Add("password",typeof(System.String));

			table.PrimaryKey = new DataColumn[] {table.Columns["user_id"]};
		}


		/// To write relationship for table - through dataset relations
		protected override void WriteRelations(DataTable table)
		{
			DataRelation relation;

			// The name check stops the relation from being added twice when this runs again for
			// the same DataSet.
			if (table.DataSet.Relations["users.team"] == null)
			{
				relation = table.DataSet.Relations.Add("users.team",table.DataSet.Tables["users"].Columns["user_id"],table.DataSet.Tables["team"].Columns["user_id"]);
				// Cascade carries a change to a user's user_id into the matching team rows, while
				// deleting a user takes no action on them.
				relation.ChildKeyConstraint.UpdateRule = Rule.Cascade;
				relation.ChildKeyConstraint.DeleteRule = Rule.None;
			}
		}
	}
}

/*
 * User entity that adds a full display name and static helpers to log in, create, fetch by id and
 * list all users, each through a new UserFactory on the given context.
 */
using System.Data;
using Neo.Core;

namespace Alritra.Core
{
	/// <summary>
	/// Implementation of entity User.
	/// </summary>
	public class User: UserBase
	{
		protected User(DataRow aRow, ObjectContext aContext) : base(aRow, aContext) {}

		public string FullName 
		{
			get {
				// Name "Ann" and Surname "Lee" give "Ann Lee"; a null part adds nothing, so only
				// the space is left in its place.
				return Name + " " + Surname;
			}
		}

		public static bool IsUserExists(ObjectContext context, string login, string password, out User user) 
		{
			UserFactory factory = new UserFactory(context);
			// Returns false, with user left null, when no row matches both login and password.
			user = factory.FindFirst("Login = {0} and Password = {1}", login, password);
			if (user != null) return true;
			return false;
		}

		public static User Create(ObjectContext context) 
		{
			UserFactory userFactory = new UserFactory(context);
			return userFactory.CreateObject();
		}

		public static User FindById(ObjectContext context, int id) 
		{
			UserFactory userFactory = new UserFactory(context);
			return userFactory.FindObject(id);
		}

		public static UserList GetAll(ObjectContext context) 
		{
			UserFactory userFactory = new UserFactory(context);
			return userFactory.FindAllObjects();
		}
	}
}

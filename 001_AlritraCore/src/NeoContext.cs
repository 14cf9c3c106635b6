using Neo.Core;

namespace Alritra.Core
{
	/// <summary>
	/// Summary description for NeoContext.
	/// </summary>
	public sealed class NeoContext 
	{
		// prevent instantiation
		private NeoContext() 
		{
		}

		public static ObjectContext Instance 
		{
			get { return _instance; }
		}

		/// <summary>
		/// Created once at type initialization, where failures surface as
		/// TypeInitializationException.
		/// </summary>
		private static readonly ObjectContext _instance = new ObjectContext(DataStore.Get());
	}
}

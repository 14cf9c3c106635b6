namespace Alritra.Planning
{
	/// <summary>
	/// Values of UserStory.Status: a story is open (0) or done (1).
	/// </summary>
	public class UserStoryStatus
	{
		public const int NotDone = 0;
		public const int Done = 1;
	}
}

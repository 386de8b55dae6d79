/// <summary>
/// Makes one T on the first Instance read, then returns that same object each time.
/// </summary>
public class Singleton<T> where T : class, new()
{
	static T instance_;

	public static T Instance
	{
		get
		{
			if ( instance_ == null )
				instance_ = new T();
			return instance_;
		}
	}
}

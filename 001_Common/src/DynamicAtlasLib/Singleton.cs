namespace DynamicAtlasLib
{
	/// <summary>
	/// Implementation of the singleton.
	/// The singleton class. also can use when create the instance when there is no instance
	/// </summary>
	public abstract class Singleton<T> where T : new()
	{
		private static T instance = default(T);

		public static T Instance
		{
			get
			{
				// Created on first access. When T is a value type this check is never true, so the
				// default value is returned.
				if (instance == null)
				{
					instance = new T();
				}

				return instance;
			}
		}
	}
}

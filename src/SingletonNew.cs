/*
 * Lazily creates one shared T per type argument on first Instance read, without locking.
 */
using System;

public abstract class SingletonNew<T> where T : new()
{
	private static T instance;

	public static T Instance
	{
		get
		{
			if (SingletonNew<T>.instance == null)
			{
				SingletonNew<T>.instance = Activator.CreateInstance<T>();
			}
			return SingletonNew<T>.instance;
		}
	}
}

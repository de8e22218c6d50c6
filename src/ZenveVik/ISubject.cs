/*
 * Subjects report their message type; typed ones add listeners and return an unsubscribe
 * disposable.
 */
using System;

namespace ZenveVik
{
	public interface ISubject
	{
		Type GetMessageType();
	}

	public interface ISubject<T> : ISubject
	{
		void AddListener(Action<T> listener, out IDisposable unsubscriber);
	}
}

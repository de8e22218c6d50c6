using System;

namespace ZenveVik.Utils
{
	public class ModificationNotifier<T> : Subject<T>
	{

		//when true, Notify() will be called when value changes
		//can be used when you need to bunch up several modifications
		public bool notify;

		protected T value;

		protected ModificationNotifier(bool notify = true)
		{
			this.notify = notify;
		}

		public ModificationNotifier(T value, bool notify = true)
		{
			this.value = value;
			this.notify = notify;
		}

		public T Value
		{
			get
			{
				return value;
			}
			set
			{
				// Notifies on every assignment, even when the value is unchanged.
				this.value = value;
				if (notify)
				{
					Notify(this.value);
				}
			}
		}

		public override void AddListener(Action<T> listener, out IDisposable unsubscriber)
		{
			base.AddListener(listener, out unsubscriber);
			// Calls the new listener at once with the current value, so it starts in sync without
			// waiting for a change.
			listener(value);
		}

	}
}

namespace EventExtensions
{
	public delegate void EventDelegate();

	public static class EventExtensions
	{
		/// <summary>
		/// Calls the event when it has handlers.
		/// </summary>
		public static void Fire(EventDelegate eventDelegate)
		{
			if (eventDelegate != null)
			{
				eventDelegate();
			}
		}
	}
}

// Stand-in for the AndNotify device notifications asset: the component takes its settings when its object is enabled and records the scheduled notification.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AndNotify
{
	public class NotificationSetup : MonoBehaviour
	{
		[Serializable]
		public class Schedule
		{
			public int Year, Month, Day, Hour, Minute, Second;
		}

		// Repeats: Count times, every Days days plus Seconds seconds.
		[Serializable]
		public class Delay
		{
			public int Count, Days, Seconds;
		}

		// A notification handed to the device, as it was when scheduled.
		public class Scheduled
		{
			public int Id;
			public DateTime Start;
			public int Count;
			public TimeSpan Every;
		}

		// Every notification scheduled on the device; a new one replaces the one with the same id.
		public static List<Scheduled> AllScheduled = new List<Scheduled>();

		public string Title;
		public string Content;
		public int notificationID;
		public bool ScheduleEnabled;
		public Schedule StartSchedule = new Schedule();
		public Delay delay = new Delay();

		// Enabling the object hands the settings to the device.
		void OnEnable()
		{
			if (!ScheduleEnabled)
				return;
			AllScheduled.RemoveAll(n => n.Id == notificationID);
			AllScheduled.Add(new Scheduled
			{
				Id = notificationID,
				Start = new DateTime(StartSchedule.Year, StartSchedule.Month, StartSchedule.Day, StartSchedule.Hour, StartSchedule.Minute, StartSchedule.Second),
				Count = delay.Count,
				Every = TimeSpan.FromDays(delay.Days) + TimeSpan.FromSeconds(delay.Seconds),
			});
		}
	}
}

/*
 * Schedules two daily Android local notifications at start-up, at hour 12 and hour 20, by writing
 * settings into a NotificationSetup component on another GameObject and then switching that object
 * on and off. Both schedule methods write to the same component, so each call overwrites the
 * settings left by the call before it.
 */
using System;
using UnityEngine;

public class LocalPush : MonoBehaviour {
	public GameObject AndroidLocalPushObj;
	public string Title = "Game Name";
    public string Message = "Have a nice day";
    public float timeToLocalPush = 86400f;
	//local push
	// Use this for initialization
	void Start () {

		ScheduleLocalNoti_hourInDay(1, "Chicken Shooter", "Have a good lunch. Hunt some chickens for lunch", 12);
		ScheduleLocalNoti_hourInDay(2, "Chicken Shooter", "Have a good dinner. Hunt some chickens for dinner", 20);
	}

	public void ScheduleLocalNoti_Repeat(int idPush, string Title, string mess, float timeToPush, int numberOfNoti){

		var andNotify = AndroidLocalPushObj.GetComponent<AndNotify.NotificationSetup>();
		andNotify.notificationID = idPush;
		andNotify.Content = mess;
		andNotify.Title = Title;

		andNotify.delay.Count = numberOfNoti;
		// The cast drops the fraction, so 90.7 seconds becomes 90.
		andNotify.delay.Seconds = (int)timeToPush;
		andNotify.ScheduleEnabled = true;

		// The first notification is set for exactly one day after now, down to the second.
		DateTime startDate = DateTime.Now.AddDays(1);
		andNotify.StartSchedule.Day = startDate.Day;
		andNotify.StartSchedule.Month = startDate.Month;
		andNotify.StartSchedule.Year = startDate.Year;
		andNotify.StartSchedule.Hour = startDate.Hour;
		andNotify.StartSchedule.Minute = startDate.Minute;
		andNotify.StartSchedule.Second = startDate.Second;

		AndroidLocalPushObj.SetActive(true);
		AndroidLocalPushObj.SetActive(false);
	}

	public void ScheduleLocalNoti_hourInDay(int idPush, string Title, string mess, int timeInday){

		var andNotify = AndroidLocalPushObj.GetComponent<AndNotify.NotificationSetup>();
		andNotify.notificationID = idPush;
		andNotify.Content = mess;
		andNotify.Title = Title;

		// The schedule repeats 20 times, one day apart.
		andNotify.delay.Count = 20;
		andNotify.delay.Days = 1;
		andNotify.ScheduleEnabled = true;

		DateTime startDate;
		// At 11:30 with timeInday 12, the first notification fires today; at 12:10, hour 12 is not
		// greater than 12, so it starts tomorrow.
		if(timeInday > DateTime.Now.Hour){
			startDate = DateTime.Now;
		}
		else{
			startDate = DateTime.Now.AddDays(1);
		}
		andNotify.StartSchedule.Day = startDate.Day;
		andNotify.StartSchedule.Month = startDate.Month;
		andNotify.StartSchedule.Year = startDate.Year;
		// The start time is forced to timeInday:00:00.
		andNotify.StartSchedule.Hour = timeInday;
		andNotify.StartSchedule.Minute = 0;
		andNotify.StartSchedule.Second = 0;
		AndroidLocalPushObj.SetActive(true);
		AndroidLocalPushObj.SetActive(false);
		Debug.Log ("push");
	}
}

// Stand-in for the I2 Mini Games lucky wheel: once allowed a round, a spin stops on a random segment after a short time and hands its index to the result handler.
using System;
using UnityEngine;
using UnityEngine.Events;

namespace I2.MiniGames
{
	public class MiniGame_Controller : MonoBehaviour
	{
		[Serializable]
		public class ResultEvent : UnityEvent<int> { }

		public int segmentCount = 10;
		// Seconds the wheel turns, on unscaled time so a paused game still sees it stop.
		public float spinTime = 3f;
		// The scene wires this to the game's handler (Done_GameController.LuckyWheelResult).
		public ResultEvent onResult = new ResultEvent();

		public bool RoundAllowed;
		public bool Spinning;
		// The segment of the last finished spin, -1 before any.
		public int LastResult = -1;
		float timeLeft;
		int segment;

		public void AllowPayRound()
		{
			RoundAllowed = true;
		}

		// The wheel's spin button: does nothing unless a round is allowed and no spin is running.
		public void StartRound()
		{
			if (!RoundAllowed || Spinning)
				return;
			RoundAllowed = false;
			Spinning = true;
			segment = UnityEngine.Random.Range(0, segmentCount);
			timeLeft = spinTime;
		}

		void Update()
		{
			if (!Spinning)
				return;
			timeLeft -= Time.unscaledDeltaTime;
			// A small margin for the rounding of the frame times.
			if (timeLeft > 0.0001f)
				return;
			Spinning = false;
			LastResult = segment;
			onResult.Invoke(segment);
		}
	}
}

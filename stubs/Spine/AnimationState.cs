// Stand-in for the Spine animation runtime (namespace Spine): a skeleton that takes a skin and an
// animation state that plays one animation of the blank skeleton data at a time, raising Event for each of
// the animation's named events when the track time passes it (again on every loop).
using System.Collections.Generic;
using Spine.Unity;

namespace Spine
{
	public class EventData
	{
		public string Name { get; private set; }

		public EventData(string name)
		{
			Name = name;
		}
	}

	public class Event
	{
		public EventData Data { get; private set; }
		public float Time { get; private set; }

		public Event(float time, EventData data)
		{
			Time = time;
			Data = data;
		}
	}

	public class Skeleton
	{
		public void SetSkin(string skinName)
		{
		}
	}

	public class TrackEntry
	{
		public float Duration { get; internal set; }
		public bool Loop { get; internal set; }
		public float TrackTime { get; internal set; }
		public bool IsComplete { get; internal set; }
		internal List<Spine.Event> events;
		internal float lastTime = -1f;
	}

	public class AnimationState
	{
		public delegate void TrackEntryEventDelegate(TrackEntry trackEntry, Spine.Event e);

		public event TrackEntryEventDelegate Event;

		public TrackEntry Current { get; private set; }

		// An animation the data does not list plays with no length and no events.
		public TrackEntry SetAnimation(SkeletonDataAsset data, string animationName, bool loop)
		{
			SkeletonDataAsset.AnimationData found = data != null ? data.FindAnimation(animationName) : null;
			Current = new TrackEntry
			{
				Duration = found != null ? found.Duration : 0f,
				Loop = loop,
				events = found != null ? found.Events : new List<Spine.Event>()
			};
			return Current;
		}

		public void ClearTrack()
		{
			Current = null;
		}

		// Advances the track; a handler that changes the animation stops the rest of this step.
		public void Update(float delta)
		{
			TrackEntry entry = Current;
			if (entry == null || entry.IsComplete)
				return;
			float now = entry.TrackTime + delta;
			while (true)
			{
				float end = now < entry.Duration ? now : entry.Duration;
				float from = entry.lastTime;
				for (int i = 0; i < entry.events.Count; i++)
				{
					Spine.Event e = entry.events[i];
					if (e.Time > from && e.Time <= end)
					{
						if (Event != null)
							Event(entry, e);
						if (Current != entry)
							return;
					}
				}
				entry.lastTime = end;
				entry.TrackTime = end;
				if (now < entry.Duration)
					return;
				if (!entry.Loop || entry.Duration <= 0f)
				{
					entry.IsComplete = true;
					return;
				}
				now -= entry.Duration;
				entry.lastTime = -1f;
				entry.TrackTime = 0f;
			}
		}
	}
}

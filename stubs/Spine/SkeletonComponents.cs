// Stand-in for Spine's Unity runtime (namespace Spine.Unity): blank skeleton data listing each animation's
// length and named events, and the SkeletonAnimation / SkeletonGraphic components that keep the animation
// and loop and tick their AnimationState on the engine's clock.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Spine.Unity
{
	// Blank data: the scene fills it with AddAnimation("dies", 1f, ("dies", 0.9f)).
	public class SkeletonDataAsset : UnityEngine.Object
	{
		public class AnimationData
		{
			public string Name;
			public float Duration;
			public List<Spine.Event> Events = new List<Spine.Event>();
		}

		public List<AnimationData> animations = new List<AnimationData>();

		public AnimationData AddAnimation(string name, float duration, params (string name, float time)[] events)
		{
			AnimationData data = new AnimationData { Name = name, Duration = duration };
			foreach ((string name, float time) e in events)
				data.Events.Add(new Spine.Event(e.time, new EventData(e.name)));
			data.Events.Sort((a, b) => a.Time.CompareTo(b.Time));
			animations.Add(data);
			return data;
		}

		public AnimationData FindAnimation(string name)
		{
			return animations.Find(a => a.Name == name);
		}
	}

	// Here the base of both components: the skeleton and the animation state, made on Awake and ticked each frame.
	public abstract class SkeletonRenderer : MonoBehaviour
	{
		public SkeletonDataAsset skeletonDataAsset;
		[NonSerialized] public Skeleton skeleton;
		[NonSerialized] protected Spine.AnimationState state;

		public Skeleton Skeleton
		{
			get
			{
				Initialize(false);
				return skeleton;
			}
		}

		public Spine.AnimationState AnimationState
		{
			get
			{
				Initialize(false);
				return state;
			}
		}

		// The animation a new animation state starts, and whether it loops.
		protected abstract string FirstAnimation { get; }
		protected abstract bool FirstLoop { get; }

		// Overwriting makes a new skeleton and animation state (earlier Event handlers are dropped), so the
		// skin is set again after, and starts FirstAnimation.
		public void Initialize(bool overwrite)
		{
			if (state != null && !overwrite)
				return;
			skeleton = new Skeleton();
			if (state != null)
				state.ClearTrack();
			state = new Spine.AnimationState();
			if (!string.IsNullOrEmpty(FirstAnimation))
				state.SetAnimation(skeletonDataAsset, FirstAnimation, FirstLoop);
		}

		void Awake()
		{
			Initialize(false);
		}

		void Update()
		{
			if (state != null)
				state.Update(Time.deltaTime);
		}
	}

	public class SkeletonAnimation : SkeletonRenderer
	{
		[SerializeField] string _animationName;
		public bool loop;

		protected override string FirstAnimation { get { return _animationName; } }
		protected override bool FirstLoop { get { return loop; } }

		// Setting another name starts that animation with the current loop flag.
		public string AnimationName
		{
			get { return _animationName; }
			set
			{
				if (_animationName == value && state != null && state.Current != null)
					return;
				_animationName = value;
				if (state == null)
					return;
				if (string.IsNullOrEmpty(value))
					state.ClearTrack();
				else
					state.SetAnimation(skeletonDataAsset, value, loop);
			}
		}
	}

	public class SkeletonGraphic : SkeletonRenderer
	{
		public string startingAnimation;
		public bool startingLoop;

		protected override string FirstAnimation { get { return startingAnimation; } }
		protected override bool FirstLoop { get { return startingLoop; } }
	}
}

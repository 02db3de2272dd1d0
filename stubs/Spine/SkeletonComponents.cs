// Stand-in for Spine's Unity runtime (namespace Spine.Unity): blank skeleton data listing each animation's
// length and named events, and the SkeletonAnimation / SkeletonGraphic components that keep the animation,
// loop and skin and tick their AnimationState on the engine's clock.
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

	public class SkeletonRenderer : MonoBehaviour
	{
		public SkeletonDataAsset skeletonDataAsset;
		[NonSerialized] public Skeleton skeleton;

		public Skeleton Skeleton
		{
			get
			{
				Initialize(false);
				return skeleton;
			}
		}

		// Overwriting rebuilds the skeleton, so its skin is set again after.
		public virtual void Initialize(bool overwrite)
		{
			if (skeleton != null && !overwrite)
				return;
			skeleton = new Skeleton();
		}
	}

	public class SkeletonAnimation : SkeletonRenderer
	{
		[NonSerialized] Spine.AnimationState state;
		[SerializeField] string _animationName;
		public bool loop;

		public Spine.AnimationState AnimationState
		{
			get
			{
				Initialize(false);
				return state;
			}
		}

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

		// Overwriting makes a new skeleton and animation state (earlier Event handlers are dropped) and
		// restarts AnimationName.
		public override void Initialize(bool overwrite)
		{
			if (state != null && !overwrite)
				return;
			base.Initialize(true);
			if (state != null)
				state.ClearTrack();
			state = new Spine.AnimationState();
			if (!string.IsNullOrEmpty(_animationName))
				state.SetAnimation(skeletonDataAsset, _animationName, loop);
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

	public class SkeletonGraphic : MonoBehaviour
	{
		public SkeletonDataAsset skeletonDataAsset;
		public string startingAnimation;
		public bool startingLoop;
		[NonSerialized] Skeleton skeleton;
		[NonSerialized] Spine.AnimationState state;

		public Skeleton Skeleton
		{
			get
			{
				Initialize(false);
				return skeleton;
			}
			internal set { skeleton = value; }
		}

		public Spine.AnimationState AnimationState
		{
			get
			{
				Initialize(false);
				return state;
			}
		}

		// Overwriting makes a new skeleton and animation state (earlier Event handlers are dropped) and
		// starts startingAnimation with startingLoop.
		public void Initialize(bool overwrite)
		{
			if (state != null && !overwrite)
				return;
			skeleton = new Skeleton();
			if (state != null)
				state.ClearTrack();
			state = new Spine.AnimationState();
			if (!string.IsNullOrEmpty(startingAnimation))
				state.SetAnimation(skeletonDataAsset, startingAnimation, startingLoop);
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
}

// Stand-in for Unity's engine (UnityEngine): coroutine handles and the things a coroutine may yield.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	// Other stand-ins may derive from it and override KeepWaiting: a routine that yields it resumes once it turns false.
	public class YieldInstruction
	{
		public virtual bool KeepWaiting { get { return false; } }
	}

	// A running coroutine: a stack of enumerators (a yielded IEnumerator runs nested) and what it waits for.
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly IEnumerator root;
		readonly List<IEnumerator> stack = new List<IEnumerator>();
		internal bool done, endOfFrame;
		internal double waitScaled;
		internal YieldInstruction waitFor;
		internal int lastFrame;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			root = routine;
			stack.Add(routine);
		}

		public override bool KeepWaiting { get { return !done; } }

		// Runs until the next yield that makes it wait, or to its end.
		internal void Advance()
		{
			waitFor = null;
			while (!done)
			{
				if (stack.Count == 0) { done = true; return; }
				IEnumerator top = stack[stack.Count - 1];
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e)
				{
					done = true;
					EngineHost.LogException(owner, "coroutine " + top.GetType().Name, e);
					return;
				}
				if (done) return;
				if (!more) { stack.RemoveAt(stack.Count - 1); continue; }
				object y = top.Current;
				if (y == null) return;
				if (y is WaitForSeconds w) { waitScaled = Time.now + w.seconds; return; }
				if (y is WaitForEndOfFrame) { endOfFrame = true; return; }
				if (y is YieldInstruction yi) { if (!yi.KeepWaiting) continue; waitFor = yi; return; }
				if (y is IEnumerator e2) { stack.Add(e2); continue; }
				return;
			}
		}
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }
}

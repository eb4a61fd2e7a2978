/*
 * Wraps an enumerator that is stepped by hand: the static Start builds and returns the wrapper,
 * and Update advances it one step unless paused, calling Stop when it ends.
 */
using System.Collections;

namespace TerrainComposer2
{
	public class EditorCoroutine 
	{
		public bool pause;
		private readonly IEnumerator routine;
		private EditorCoroutine(IEnumerator _routine)
		{
			this.routine = _routine;
		}

		public static EditorCoroutine Start(IEnumerator _routine)
		{
			EditorCoroutine coroutine = new EditorCoroutine(_routine);
			coroutine.Start();
			return coroutine;
		}

		private void Start()
		{
		}

		public void Stop()
		{
		}

		private void Update()
		{
			if (pause) return;
				
			if (!routine.MoveNext())
			{
				Stop();
			}
		}
	}
}

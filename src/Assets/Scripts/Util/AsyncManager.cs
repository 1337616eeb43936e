using System;
using System.Collections;
using UnityEngine;

public static class AsyncManager
{
	public static Coroutine Execute(MonoBehaviour host, Func<IEnumerator> routine)
	{
		return host.StartCoroutine(WaitInstructions(routine()));
	}

	public static Coroutine Execute<T1, T2>(MonoBehaviour host, Func<T1, T2, IEnumerator> routine, T1 arg1, T2 arg2)
	{
		return host.StartCoroutine(WaitInstructions(routine(arg1, arg2)));
	}

	// Runs the routine as a coroutine; like any yield, an IYieldInstruction suspends it for a frame at least, and until it is finished.
	private static IEnumerator WaitInstructions(IEnumerator routine)
	{
		while (routine.MoveNext())
		{
			IYieldInstruction instruction = routine.Current as IYieldInstruction;
			if (instruction != null)
			{
				do
					yield return null;
				while (!instruction.IsFinished);
			}
			else if (routine.Current is IEnumerator)
			{
				yield return WaitInstructions((IEnumerator)routine.Current);
			}
			else
			{
				yield return routine.Current;
			}
		}
	}
}

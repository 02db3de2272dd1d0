// Stand-in for Uni Bullet Hell's shot controller: runs its list of shots in turn, waiting each one's
// _AfterDelay after it, once or over and over (_Loop), as a coroutine.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UbhShotCtrl : MonoBehaviour
{
	[Serializable]
	public class ShotInfo
	{
		public UbhBaseShot _ShotObj;
		public float _AfterDelay;
	}

	public bool _Loop;
	public List<ShotInfo> _ShotList = new List<ShotInfo>();
	Coroutine routine;

	public void StartShotRoutine()
	{
		if (routine != null)
			StopCoroutine(routine);
		routine = StartCoroutine(ShotRoutine());
	}

	IEnumerator ShotRoutine()
	{
		do
		{
			bool waited = false;
			for (int i = 0; i < _ShotList.Count; i++)
			{
				ShotInfo info = _ShotList[i];
				if (info._ShotObj != null)
					info._ShotObj.Shot();
				if (info._AfterDelay > 0f)
				{
					waited = true;
					yield return new WaitForSeconds(info._AfterDelay);
				}
			}
			// A loop with no delay at all fires once a frame.
			if (_Loop && !waited)
				yield return null;
		} while (_Loop);
		routine = null;
	}

	void OnDisable()
	{
		routine = null;
	}
}

// Stand-in for the uTools tween library: no animation; ResetPosition restarts the tween at its start.
using UnityEngine;

namespace uTools
{
	public class uTweener : MonoBehaviour
	{
		// host: how often the tween was restarted
		public int resetCount = 0;
		public void ResetPosition() { ++resetCount; }
	}

	public class uTweenScale : uTweener { }
	public class uTweenAlpha : uTweener { }
}

/*
 * Starts a Spine UI skeleton on idle[1] and plays sounds on animation events. Each event name is
 * compared with all 15 event1 entries.
 */
using UnityEngine;
using Spine.Unity;
public class ControlerLogo : MonoBehaviour {

	SkeletonGraphic skeletonGraphic;
	public AudioSource[] sound = new AudioSource[15];

	[SpineEvent(dataField: "", fallbackToTextField: true)]
	public string[] event1;


	[SpineAnimation (dataField: "", fallbackToTextField: true)]
	public string[] idle;  


	void Start ()
	{
		skeletonGraphic = GetComponent<SkeletonGraphic>();
		skeletonGraphic.startingAnimation = idle[1];
		skeletonGraphic.Initialize(true);

		skeletonGraphic.AnimationState.Event += HandleEvent;
	}

	void HandleEvent (Spine.TrackEntry entry, Spine.Event e) {
		// event1 and sound each need at least 15 entries. Every match plays the sound at the same
		// index.
		for (int i = 0; i < 15; i++) {
			if (e.Data.Name.Equals(event1[i])) {
				sound[i].Play ();
			}
		}

	}
}

/*
 * Swaps in the fighting clip and plays it the first time an object tagged octavious enters this
 * trigger, and called keeps it from restarting.
 */
using UnityEngine;

public class SoundHandler : MonoBehaviour {
	public AudioClip fightingSound;
	public AudioSource myaudio;
	bool called;
	void Start () {
		
	}

	void Update () {
		
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.CompareTag("octavious") && !called)
		{
			called=true;
			myaudio.clip=fightingSound;
			myaudio.Play();
		}
	}
}

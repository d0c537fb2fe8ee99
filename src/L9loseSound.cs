using System.Collections;
using UnityEngine;

//plays a level losing sound on a delay Level 9
public class L9loseSound : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		// Both the delay and playback are skipped when sound effects are off.
		if (MusicGlobal.soundfxon == 1)
		{
			yield return new WaitForSeconds(0.6f);
			audio.Play();
		}
	}
}

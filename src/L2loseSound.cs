using System.Collections;
using UnityEngine;

//plays a level losing sound on a delay Level 2
public class L2loseSound : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		// With sound effects off, nothing waits and nothing plays.
		if (MusicGlobal.soundfxon == 1)
		{
			yield return new WaitForSeconds(1);
			audio.Play();
		}
	}
}

using System.Collections;
using UnityEngine;

//plays a level winning sound on a delay Level 2
public class L2WinSound : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		// The delay and the sound both depend on sound effects being on.
		if (MusicGlobal.soundfxon == 1)
		{
			yield return new WaitForSeconds(0.5f);
			audio.Play();
		}
	}
}

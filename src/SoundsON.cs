using UnityEngine;

//If the speaker icon is clicked load the version without sound
public class SoundsON : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		// Turns effects off, then replaces this icon with the off version.
		MusicGlobal.soundfxon = 0;
		Instantiate(Resources.Load("Sprites/Buttons/SoundOff", typeof(GameObject)));
		Destroy(gameObject);
	}
}

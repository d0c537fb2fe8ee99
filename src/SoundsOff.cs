using UnityEngine;

//If the speaker icon is clicked : if it has sound it will change, if it doesnt it wont change.
public class SoundsOff : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		// Turns effects on, then replaces this icon with the on version.
		MusicGlobal.soundfxon = 1;
		Instantiate(Resources.Load("Sprites/Buttons/SoundOn", typeof(GameObject)));
		Destroy(gameObject);
	}
}

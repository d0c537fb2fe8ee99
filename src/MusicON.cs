using UnityEngine;

//If the speaker icon is clicked load the version without sound
public class MusicON : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		// Sets the flag first, then swaps this icon for its opposite.
		MusicGlobal.musicon = 0;
		Instantiate(Resources.Load("Sprites/Buttons/MusicOff", typeof(GameObject)));
		Destroy(gameObject);
	}
}

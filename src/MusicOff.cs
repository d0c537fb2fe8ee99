using UnityEngine;

//If the speaker icon is clicked : if it has sound it will change, if it doesnt it wont change.
public class MusicOff : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		// Sets the flag first, then swaps this icon for its opposite.
		MusicGlobal.musicon = 1;
		Instantiate(Resources.Load("Sprites/Buttons/MusicOn", typeof(GameObject)));
		Destroy(gameObject);
	}
}

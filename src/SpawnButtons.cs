using UnityEngine;

//Makes the buttons appear, showing whether the sound is on- and also as the last version clicked on
public class SpawnButtons : MonoBehaviour
{
	public virtual void Awake()
	{
		// Only flag values 1 and 0 are handled; any other value spawns no icon for that setting.
		if (MusicGlobal.musicon == 1)
		{
			Instantiate(Resources.Load("Sprites/Buttons/MusicOn", typeof(GameObject)));
		}
		if (MusicGlobal.musicon == 0)
		{
			Instantiate(Resources.Load("Sprites/Buttons/MusicOff", typeof(GameObject)));
		}
		if (MusicGlobal.soundfxon == 1)
		{
			Instantiate(Resources.Load("Sprites/Buttons/SoundOn", typeof(GameObject)));
		}
		if (MusicGlobal.soundfxon == 0)
		{
			Instantiate(Resources.Load("Sprites/Buttons/SoundOff", typeof(GameObject)));
		}
	}
}

using UnityEngine;

//Makes the buttons appear, showing whether the sound is on- and also as the last version clicked on
[System.Serializable]
public class SpawnButtons : MonoBehaviour
{
	public virtual void Awake()
	{
		if (MusicGlobal.musicon == 1)
		{
			GameObject speaker = Instantiate(Resources.Load("Sprites/Buttons/MusicOn", typeof(GameObject))) as GameObject;
		}
		if (MusicGlobal.musicon == 0)
		{
			GameObject speaker2 = Instantiate(Resources.Load("Sprites/Buttons/MusicOff", typeof(GameObject))) as GameObject;
		}
		if (MusicGlobal.soundfxon == 1)
		{
			GameObject spin = Instantiate(Resources.Load("Sprites/Buttons/SoundOn", typeof(GameObject))) as GameObject;
		}
		if (MusicGlobal.soundfxon == 0)
		{
			GameObject spin2 = Instantiate(Resources.Load("Sprites/Buttons/SoundOff", typeof(GameObject))) as GameObject;
		}
	}
}

//Stand-in for 2D Toolkit: its text mesh and sprite animator as plain components.
//There is no renderer here, so Commit draws nothing.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
	public string text;

	public void Commit()
	{
	}
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public string clipName;//the clip last played

	public void Play(string name)
	{
		clipName = name;
	}
}

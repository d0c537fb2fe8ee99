using UnityEngine;

//loses level if it hits the collider
//Controls speed of backgrounds
public class MoveTime : MonoBehaviour
{
	public virtual void Update()
	{
		// Speed scales with Globals.speed, so raising it in WorkScores speeds every background.
		transform.Translate(Vector3.left * Time.deltaTime * Globals.speed * 1.6f);//All backgrounds are controlled by this script
	}

	//checks the collider
	public virtual void OnTriggerEnter(Collider thing)
	{
		// Value 2 is what WorkScores treats as a failed level.
		if (thing.tag == "TimeOut")//whichever object has the collider -
			Globals.levelpassed = 2;//this goes for every level
	}
}

using UnityEngine;

//The plane explodes when touched/clicked
[System.Serializable]
public class TouchPlane : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		GameObject exp = Instantiate(Resources.Load("Sprites/PlaneCrash", typeof(GameObject)), GameObject.Find("Plane").transform.position, Quaternion.identity) as GameObject;
		Destroy(gameObject);
	}
}

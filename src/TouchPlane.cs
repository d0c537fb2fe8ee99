/*
 * Clicking this object replaces it with a PlaneCrash prefab placed where the object named Plane
 * is.
 */
using UnityEngine;

//The plane explodes when touched/clicked
public class TouchPlane : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		Instantiate(Resources.Load("Sprites/PlaneCrash", typeof(GameObject)), GameObject.Find("Plane").transform.position, Quaternion.identity);
		Destroy(gameObject);
	}
}

/*
 * Lets the player drag this object with the mouse, keeping it at its original camera depth and
 * hiding the cursor while the button is held.
 */
using UnityEngine;

public class ad : MonoBehaviour
{
	private Vector3 screenPoint;
	private Vector3 offset;

	private Vector3 curScreenPoint;
	private Vector3 curPosition;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		// The stored offset keeps the grabbed point under the cursor, so the object does not snap
		// its centre to the mouse.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Screen.showCursor = false;
	}

	public virtual void OnMouseDrag()
	{
		curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = curPosition;
	}

	public virtual void OnMouseUp()
	{
		Screen.showCursor = true;
	}
}

/*
 * Logs the drag direction over this object: a press stores the start position, and each drag frame
 * classifies movement of at least threshold pixels (9) as Up, Down, Right or Left.
 */
using UnityEngine;
using System;

[Serializable]
public partial class MouseDrag : MonoBehaviour
{
	public MouseDrag() => threshold = 9;

	public virtual void OnMouseDown()
	{
		v3Pos = Input.mousePosition;
		Debug.Log("click");
	}

	public virtual void OnMouseDrag()
	{
		Vector3 currentPos = Input.mousePosition;
		Vector3 direction = currentPos - v3Pos;
		direction.Normalize();

		float upDot = Vector3.Dot(direction, Vector3.up);
		if(Vector3.Distance(v3Pos, Input.mousePosition) < threshold)
		{
			Debug.Log("No movement");
		}
		else
		{
			// A dot of 0.5 marks a 60-degree cone, so a 45-degree diagonal (upDot 0.707) logs Up.
			if(upDot >= 0.5)
				Debug.Log("Up");
			else if(upDot <= -0.5)
				Debug.Log("Down");
			
			else
			{
				float rightDot = Vector3.Dot(direction, Vector3.right);
				if(rightDot >= 0.5)
					Debug.Log("Right");
				else
					Debug.Log("Left");
			}
			v3Pos = Input.mousePosition;
		}
	}

	public virtual void Main()
	{
	}
}

/*
 * Classifies drags like MouseDrag but without the click log: pressing stores the position, and
 * each drag frame logs Up, Down, Right or Left once movement passes threshold pixels.
 */
using UnityEngine;
using System;

[Serializable]
public partial class mousecheck : MonoBehaviour
{
	public mousecheck() => threshold = 9;

	public virtual void OnMouseDown() => v3Pos = Input.mousePosition;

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
			// The anchor moves only after a direction is logged, so small moves below the
			// threshold add up until they reach 9 pixels.
			v3Pos = Input.mousePosition;
		}
	}

	public virtual void Main()
	{
	}
}

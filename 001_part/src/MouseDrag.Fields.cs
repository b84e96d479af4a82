using UnityEngine;

public partial class MouseDrag
{
	public float threshold;
	// The drag origin.
	private Vector3 v3Pos;
}

using UnityEngine;

public partial class mousecheck
{
	public float threshold;
	// The drag origin.
	private Vector3 v3Pos;
}

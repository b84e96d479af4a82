// Stand-in for NGUI's UILabel, a paid asset that no registry serves: it only holds its text.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Floats "+points" up from where something was hit.
/// </summary>
public class Text_Up : MonoBehaviour {

	public static Text_Up myScript;

	/// <summary>
	/// The floating text template, kept switched off.
	/// </summary>
	public GameObject TextUpObj;
	public float RiseHeight = 5f;

	void Awake()
	{
		myScript = this;
	}

	public void TextUpClone2(int points, Vector3 pos)
	{
		GameObject clone = Instantiate (TextUpObj, pos + Vector3.up * RiseHeight, Quaternion.identity) as GameObject;
		clone.SetActive (true);
		clone.GetComponent<Text> ().text = "+" + points;
		iTween.MoveFrom (clone, iTween.Hash ("y", pos.y, "time", 1f));
		Destroy (clone, 1f);
	}
}

using UnityEngine;

public class Loading_RS : MonoBehaviour {
	
	float buildTextureWidth = 1280f;
	float buildTextureHeight = 800f;
	public static string levelName ="Menu";
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		// Waits until the target scene is fully streamed (progress exactly 1) before loading;
		// levelName is a static set by the caller before this scene opens, defaulting to "Menu".
		if (Application.GetStreamProgressForLevel(levelName) == 1f)
		{

			Invoke("LoadLevel",0f);
			// The load is asked for once; the Invoke still runs while this is disabled.
			enabled = false;


		}
	}


	void LoadLevel()
	{
		Debug.Log(levelName);
		Application.LoadLevel(levelName);
	}
	
	/// <summary>
	/// Scales the inset by the ratio to the 1280x800 build size, e.g. a 640 wide texture on a 1920
	/// wide screen gets 960 pixels.
	/// </summary>
	void GuiTextureResizer(GUITexture guiTexture, float textureWidth, float textureHeight) {
		guiTexture.pixelInset = new Rect(0f, 0f, 
		                                     Screen.width * (textureWidth / buildTextureWidth), 
		                                     Screen.height * (textureHeight / buildTextureHeight));
	}
}

/*
 * Switches all game audio on or off by setting AudioListener.volume to 0 or 1, and keeps the state
 * in the static Sound flag. BtnClick shows the state on a Text label, while the mouse path swaps
 * the GUITexture's texture.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sound_RS : MonoBehaviour {

    #region Variables_S
    public GUITexture	Sound_Btn;
    
    public Texture	    Sound_Off_Texture;
    public Texture	    Sound_On_Texture;

	public static bool Sound;
    
    /// <summary>
    /// Set by a press inside the button and cleared on every release, so a toggle needs both press
    /// and release inside the rect.
    /// </summary>
    bool Is_SoundBtn;

	public Text mytxt;

    #endregion
     
	// Use this for initialization
	void Start () {

		// Sound is static, so its state carries across scene loads; the first Start turns it on,
		// and a muted listener keeps the player's choice.
		if (Sound) {

		} else if (AudioListener.volume == 0) {
			mytxt.text = "Sound off";
		} else {
		
			Sound = true;
			mytxt.text = "Sound on";
			AudioListener.volume = 1f;
		
		}
		
	}

    void UpdateB() {
	 
		if (Input.GetMouseButtonDown (0)) {
			
			SoundBtnDown(Input.mousePosition);
		}
		if(Input.GetMouseButtonUp (0)){
			
			SoundBtnUp (Input.mousePosition);
			
		}
    }

	public void BtnClick(){
		
		// Flips the shared flag, so every Sound_RS sees the new state.
		if (Sound) {
			
			Sound = false;
			mytxt.text = "Sound off";
			AudioListener.volume = 0;
			
		} else {
			
			Sound = true;
			mytxt.text = "Sound on";
			AudioListener.volume = 1f;
		}

	}

	void SoundBtnDown (Vector2 position) {
		if (Sound_Btn.GetScreenRect().Contains(position)) {
			Is_SoundBtn = true;
		}
	}
	
	void SoundBtnUp (Vector2 position) {
		
        if (Sound_Btn.GetScreenRect().Contains(position) && Is_SoundBtn)
        {

			if (Sound) {

				Sound = false;
				GetComponent <GUITexture>().texture = Sound_Off_Texture;
				AudioListener.volume = 0;
				
			} else {
				
				Sound = true;
				GetComponent <GUITexture>().texture = Sound_On_Texture;
				AudioListener.volume = 1f;

			}

		}
		Is_SoundBtn = false;
	}

}

/*
 * A toggle button that plays its own AudioSource while pressed and stops it when released, showing
 * a sprite for each state. On a press, the object tagged MusicToolBar first broadcasts ResetMe,
 * which releases and silences any button below that object, so only the new one plays. The button
 * tagged DefaultMusicSource starts pressed and playing. State changes go through
 * SetButtonStateToNormal and SetButtonStateToPressed, which keep btnState and the sprite in step.
 */
using UnityEngine;

public class MusicToolBarButton : MonoBehaviour
{

	private enum ButtonState
	{
		ButtonStateNormal,
		ButtonStatePressed,
	}

	private const string MUSIC_TOOLBAR = "MusicToolBar";
	private const string DEFAULT_MUSIC_SRC = "DefaultMusicSource";

	/// <summary>
	/// Defaults to ButtonStateNormal, the enum's first member, so buttons start unpressed.
	/// </summary>
	private ButtonState btnState;

	public Sprite NormalStateSprite;
	public Sprite PressedStateSprite;

	private MusicPlayer player;

	// Use this for initialization
	void Start ()
	{
		// The player must exist before SetDefaultMusicOnSceneStart, which may play sound through
		// it; a ResetMe or click arriving before Start would find it null.
		player = new MusicPlayer ();

		SetDefaultMusicOnSceneStart ();
	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	void SetDefaultMusicOnSceneStart()
	{
		if (this.gameObject.tag == DEFAULT_MUSIC_SRC) {
			//set current button state to pressed
			SetButtonStateToPressed ();

			//Play Sound
			PlayAssociatedSound ();
		}
	}

	void OnMouseDown ()
	{
		// Pressing a button that is already pressed only releases it, with no broadcast.
		if (btnState == ButtonState.ButtonStateNormal) {
			GameObject musicToolBarContainer = GameObject.FindGameObjectWithTag (MUSIC_TOOLBAR);
			if (musicToolBarContainer != null) {
				MusicToolBar musicToolBar = musicToolBarContainer.GetComponent<MusicToolBar> ();

				if (musicToolBar != null) {
					// The broadcast runs before this button marks itself pressed, so any reset it
					// receives is overridden straight away.
					musicToolBar.SendBroadCastMessage ();
				}
			}

			//set current button state to pressed
			SetButtonStateToPressed ();

			//Play Sound
			PlayAssociatedSound ();
		} else {
			//set current button state to normal
			SetButtonStateToNormal ();

			//Stop Sound
			StopAssociatedSound ();
		}
	}

	void ResetMe ()
	{
		Debug.Log (string.Format ("ResetMe() {0}", this.gameObject.name));
		SetButtonStateToNormal ();
		StopAssociatedSound ();
	}

	/// <summary>
	/// Flips only the state and the sprite; the sound keeps playing or stays stopped as before.
	/// </summary>
	public void toggleButtonState ()
	{
		if (btnState == ButtonState.ButtonStateNormal) {
			SetButtonStateToPressed ();
		} else {
		
			SetButtonStateToNormal ();
		}
	}

	void SetButtonStateToNormal ()
	{
		btnState = ButtonState.ButtonStateNormal;
		SpriteRenderer spriteRenderer = this.gameObject.GetComponent <SpriteRenderer> ();
		// If the renderer or the sprite is missing, the old image stays on screen even though
		// btnState has changed.
		if (spriteRenderer != null && NormalStateSprite != null) {
			spriteRenderer.sprite = NormalStateSprite;
		}
	}

	void SetButtonStateToPressed ()
	{
		btnState = ButtonState.ButtonStatePressed;
		SpriteRenderer spriteRenderer = this.gameObject.GetComponent <SpriteRenderer> ();
		if (spriteRenderer != null && PressedStateSprite != null) {
			spriteRenderer.sprite = PressedStateSprite;
		}
	}

	void StopAssociatedSound ()
	{
		player.StopMusic (this.gameObject);
	}

	void PlayAssociatedSound ()
	{
		player.PlayMusic (this.gameObject, true);
	}

}

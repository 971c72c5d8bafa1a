using System;
using UnityEngine;

[System.Serializable]
public class SceneFadeInOut : MonoBehaviour
{
	public float fadeSpeed = 1.5f;          // Speed that the screen fades to and from black.
	
	private bool sceneStarting = true;      // Whether or not the scene is still fading in.
	
	
	public void Awake()
	{
		// Set the texture so that it is the the size of the screen and covers it.
		this.guiTexture.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
	}
	
	
	public void Update()
	{
		// If the scene is starting...
		if (this.sceneStarting)
		{
			// ... call the StartScene function.
			this.StartScene();
		}
	}
	
	
	/// <summary>
	/// Each call moves the colour a fraction fadeSpeed * deltaTime of the remaining way, so alpha
	/// nears zero but never reaches it. At 1.5 and 60 fps, alpha goes 1 to 0.975 in one frame.
	/// </summary>
	public void FadeToClear()
	{
		// Lerp the colour of the texture between itself and transparent.
		this.guiTexture.color = Color.Lerp(this.guiTexture.color, Color.clear, this.fadeSpeed * Time.deltaTime);
	}
	
	
	public void FadeToBlack()
	{
		// Lerp the colour of the texture between itself and black.
		this.guiTexture.color = Color.Lerp(this.guiTexture.color, Color.black, this.fadeSpeed * Time.deltaTime);
	}
	
	
	public void StartScene()
	{
		// Fade the texture to clear.
		this.FadeToClear();
		
		// If the texture is almost clear...
		if(this.guiTexture.color.a <= 0.05f)
		{
			// ... set the colour to clear and disable the GUITexture.
			this.guiTexture.color = Color.clear;
			// Once disabled, the texture no longer covers the screen, and Update stops fading.
			this.guiTexture.enabled = false;
			
			// The scene is no longer starting.
			this.sceneStarting = false;
		}
	}
	
	
	/// <summary>
	/// Must be called every frame until alpha reaches 0.95, because each call advances the fade by
	/// only one step.
	/// </summary>
	public void EndScene()
	{
		// Make sure the texture is enabled.
		this.guiTexture.enabled = true;
		
		// Start fading towards black.
		this.FadeToBlack();
		
		// If the screen is almost black...
		if(this.guiTexture.color.a >= 0.95f) {
			// ... load the level.
			Application.LoadLevel(11);
		}
	}
}

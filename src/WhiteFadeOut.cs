/*
 * After StartEffect, fades the renderers up to full alpha, holds them, then fades them back to
 * transparent. ResetEffect sets each alpha to 0 and restarts the hold.
 */
using UnityEngine;

public class WhiteFadeOut : MonoBehaviour 
{
	float timerFadeInFadeOut = 0;
	float timerFadeStandBy = 0;
	float fadeInAlpha = 0f;
	float fadeOutAlpha = 1f;
	bool isFadeOut = false;
	bool isStandByTimer = true;

	public float speed = 70;
	Color objColor;
	public Renderer[] objRenderers;


	
	// Use this for initialization
	void Start () 
	{
		ResetEffect();
	}
	

	void Update () 
	{
		FadeInFadeOut();
	}


	public void ResetEffect()
	{
		timerFadeInFadeOut = 0;
		timerFadeStandBy = 0;
		fadeInAlpha = 0;
		fadeOutAlpha = 1;
		isStandByTimer = true;

		for(int i = 0; i < objRenderers.Length; i++)
		{
			// objColor ends up holding the last renderer's colour, and the fade writes that colour
			// to every renderer.
			objColor = objRenderers[i].material.color;
			objColor.a = 0;
			objRenderers[i].material.color = objColor;
		}
	}


	public void StartEffect()
	{
		isFadeOut = true;
	}


	void FadeInFadeOut()
	{
		if(isFadeOut)
		{
			timerFadeInFadeOut += Time.deltaTime * speed;

			// A step runs when the scaled timer passes 1, so with speed 70 that is about every
			// 1/70 s. Eleven 0.1 steps take alpha past 1.
			if(timerFadeInFadeOut > 1)
			{
				timerFadeStandBy += Time.deltaTime * speed;
				fadeInAlpha += 0.1f;
				objColor.a = fadeInAlpha;

				for(int i = 0; i < objRenderers.Length; i++)
				{
					objRenderers[i].material.color = objColor;
				}

				if(fadeInAlpha > 1 && timerFadeStandBy > 11)
				{
					isStandByTimer = false;
				}

		
				// This runs after the fade-in write in the same step, so its alpha is the one the
				// renderers keep.
				if(fadeInAlpha > 1 && isStandByTimer == false)
				{
					fadeOutAlpha -= 0.1f;
					objColor.a = fadeOutAlpha;

					for(int i = 0; i < objRenderers.Length; i++)
					{
						objRenderers[i].material.color = objColor;
					}

					if(fadeOutAlpha < 0)
					{
						isFadeOut = false;
					}
				}

				timerFadeInFadeOut = 0;
			}
		}
	}
}

/*
 * On start, puts each texture on the beam object in the same array slot.
 */
using UnityEngine;


public class TextureSwapper : MonoBehaviour {

	public GameObject[] spotlightBeam;
	public Texture2D[] spotlightTex;

	void Start () {
		
		// The loop counts beam slots, so the texture array needs at least as many entries.
		for (int i = 0; i < spotlightBeam.Length; i++)
		{
			if(spotlightBeam[i] != null)
			{
				if(spotlightTex[i] != null)
				{
					MeshRenderer beamRenderer = spotlightBeam[i].GetComponent<MeshRenderer>();
					beamRenderer.material.SetTexture("_MainTex", spotlightTex[i]);

				}
			}
			else print("Missing assets for slot #" + i + "!");

		}
	}
}

/*
 * Scrolls a texture on one of the renderer's materials by building up an offset from the rate and
 * the frame time.
 */
using UnityEngine;

public class MaterialMover : MonoBehaviour {
	
	public int materialIndex = 0;
	public Vector2 uvAnimationRate = new Vector2( 1.0f, 0.0f );
	public string textureName = "_MainTex";
	Vector2 uvOffset = Vector2.zero;
	void LateUpdate()
	{
		// At the default rate of (1, 0), the offset grows by one unit of u per second.
		uvOffset += ( uvAnimationRate * Time.deltaTime );
		if( GetComponent<Renderer>().materials != null )
		{
			GetComponent<Renderer>().materials[ materialIndex ].SetTextureOffset( textureName, uvOffset );
		}
	}
}

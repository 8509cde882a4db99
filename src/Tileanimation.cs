using UnityEngine;

public class Tileanimation : MonoBehaviour {
	public int uvAnimationTileX = 24; //Here you can place the number of columns of your sheet.
	public int uvAnimationTileY = 1; //Here you can place the number of rows of your sheet.
	public float framesPerSecond = 10.0f;
	public bool Grow = true;
	public bool shrink;
   
	
	// Update is called once per frame
	public virtual void  Update (){
		
		// Calculate index
		var index = (int)(Time.time * framesPerSecond);
    // repeat when exhausting all frames
       index = index  % (uvAnimationTileX * uvAnimationTileY);
 
        // Size of every tile
        var size = new Vector2 (1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);
 
        // split into horizontal and vertical index
        var uIndex = index % uvAnimationTileX;
        // Frames run left to right, then top to bottom, so v is flipped below.
        var vIndex = index / uvAnimationTileX;
 
        // build offset
        // v coordinate is the bottom of the image in opengl so we need to invert.
        var offset = new Vector2 (uIndex * size.x, 1.0f - size.y - vIndex * size.y);
       
        renderer.material.SetTextureOffset ("_MainTex", offset);
        renderer.material.SetTextureScale ("_MainTex", size);
	}
}

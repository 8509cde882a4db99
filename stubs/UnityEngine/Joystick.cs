// Stand-in for the engine maker's mobile joystick asset, which is not among the files: a
// GUITexture that reads a touch on it as a direction.
using UnityEngine;

public class Joystick : MonoBehaviour
{
	/// <summary>-1..1 on each axis: where the touch is from the middle of the texture; zero without one.</summary>
	public Vector2 position;
	int finger = -1;

	public virtual void Update()
	{
		Rect r = guiTexture.ScreenRect;
		Vector2 middle = new Vector2(r.x + r.width / 2, r.y + r.height / 2);
		position = Vector2.zero;
		foreach (Touch t in Input.touches)
		{
			if (t.phase == TouchPhase.Began && finger < 0 && guiTexture.HitTest(t.position)) finger = t.fingerId;
			if (t.fingerId != finger) continue;
			if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) { finger = -1; continue; }
			position = new Vector2(Mathf.Clamp((t.position.x - middle.x) / (r.width / 2), -1, 1), Mathf.Clamp((t.position.y - middle.y) / (r.height / 2), -1, 1));
		}
	}
}

/*
 * Draws two draggable GUI windows, each with a button that sends its own window behind the other.
 */
using UnityEngine;

public class Guitext : MonoBehaviour {
	
	private  Rect windowRect = new Rect (20, 20, 120, 50);
   private  Rect windowRect2 = new Rect (80, 20, 120, 50);
	
	
	public virtual void OnGUI () {
        // Assigning the returned rect back keeps any drag the user made.
        windowRect = GUI.Window (0, windowRect, DoMyFirstWindow, "First");
        windowRect2 = GUI.Window (1, windowRect2, DoMySecondWindow, "Second");
    }
    
    // Make the contents of the window
    public virtual void DoMyFirstWindow (int windowID) {
        if (GUI.Button (new Rect (10, 20, 100, 20), "Put Back"))
            GUI.BringWindowToBack (0);
			// This sits outside the if, so it runs on every call; the drag strip is the top 20
			// pixels across any window width.
			GUI.DragWindow (new Rect (0, 0, 10000, 20));
    }
    public virtual void DoMySecondWindow (int windowID) {
        if (GUI.Button (new Rect (10, 20, 100, 20), "Put Back"))
            GUI.BringWindowToBack (1);
			GUI.DragWindow (new Rect (0, 0, 10000, 20));
    }
}

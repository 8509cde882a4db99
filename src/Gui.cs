/*
 * Draws a username text field capped at 25 characters and a Post button that runs
 * HScontroller.postScore with the name and Score as a coroutine.
 */
using System;
using UnityEngine;
[Serializable]
public class Gui : MonoBehaviour
{
	public string Username = string.Empty;
	
	public int Score = 40;
	
	public HScontroller post;
	
	public virtual void Start()
	{
		post = new HScontroller();
	}
	
	public virtual void OnGUI()
	{
		Username = UnityEngine.GUI.TextField(new Rect(50, 70, 200, 20), Username, 25);
		if (UnityEngine.GUI.Button(new Rect(50, 110, 50, 30), "Post"))
		{
			StartCoroutine_Auto(post.postScore(Username, Score));
		}
	}
	
	public virtual void Update()
	{
	}
}

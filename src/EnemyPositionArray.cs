/*
 * Holds fixed spawn layouts on the y = 0 plane. One is a flat table of single positions on the x =
 * ±4.7 side columns and the z = ±2.8 rows. The others are numbered formations returned by Pattern.
 * Pattern builds a new array on each call, so changing a returned array does not affect later
 * calls.
 */
using System;
using UnityEngine;

[System.Serializable]
public class EnemyPositionArray : MonoBehaviour
{
	/// <summary>
	/// Thirty entries: twelve on the two side columns, then a row of nine across z = 2.8 and a row
	/// of nine across z = -2.8, so some points, such as (4.7, 0, 2.8), appear twice.
	/// </summary>
	public static Vector3[] SingleRndPosition = new Vector3[]{
  			new Vector3(4.7f, 0,2.8f),
            new Vector3(4.7f, 0,1.8f),
            new Vector3(4.7f,0,0.8f),
            new Vector3(4.7f, 0,-0.8f),
            new Vector3(4.7f, 0,-1.8f),
            new Vector3(4.7f, 0,-2.8f),
            new Vector3(-4.7f, 0,2.8f),
            new Vector3(-4.7f, 0,1.8f),
            new Vector3(-4.7f, 0,0.8f),
            new Vector3(-4.7f, 0,-0.8f),
            new Vector3(-4.7f, 0,-1.8f),
            new Vector3(-4.7f, 0,-2.8f),
            new Vector3(-4.7f, 0,2.8f),
            new Vector3(-3.7f, 0,2.8f),
            new Vector3(-2.7f, 0,2.8f),
            new Vector3(-1.7f, 0,2.8f),
            new Vector3(0.7f, 0,2.8f),
            new Vector3(1.7f, 0,2.8f),
            new Vector3(2.7f, 0,2.8f),
            new Vector3(3.7f, 0,2.8f),
            new Vector3(4.7f, 0,2.8f),
            new Vector3(-4.7f, 0,-2.8f),
            new Vector3(-3.7f, 0,-2.8f),
            new Vector3(-2.7f, 0,-2.8f),
            new Vector3(-1.7f, 0,-2.8f),
            new Vector3(0.7f, 0,-2.8f),
            new Vector3(1.7f, 0,-2.8f),
            new Vector3(2.7f, 0,-2.8f),
            new Vector3(3.7f, 0,-2.8f),  
            new Vector3(4.7f, 0,-2.8f)
	};
	
	/// <summary>
	/// Maps a formation id to a new array. Ids 0 and 5 give seven points along the top row z = 2.8,
	/// and 1 gives the bottom row. Id 2 gives five points on the right column, 3 and 4 the left
	/// column, 6 both rows (14 points) and 7 both columns (10 points). Any other id returns null,
	/// so callers must check before indexing.
	/// </summary>
	public static Vector3[] Pattern(int id)
	{
		// Stays null when no case matches, for example Pattern(8) or Pattern(-1).
		Vector3[] positions = null;
		switch (id)
		{
			case 0:
				// Points are 1.5 apart, from x = -4.5 to 4.5.
				positions =new Vector3[]{
				new Vector3(-4.5f, 0,2.8f), 
				new Vector3(-3f, 0,2.8f),
				new Vector3(-1.5f, 0,2.8f),
				new Vector3(0f, 0,2.8f),
				new Vector3(1.5f, 0,2.8f),
				new Vector3(3f, 0,2.8f),
				new Vector3(4.5f, 0,2.8f)
				};
				break;
			case 1:
				positions =new Vector3[]{
				new Vector3(-4.5f, 0,-2.8f), 
				new Vector3(-3f, 0,-2.8f),
				new Vector3(-1.5f, 0,-2.8f),
				new Vector3(0f, 0,-2.8f),
				new Vector3(1.5f, 0,-2.8f),
				new Vector3(3f, 0,-2.8f),
				new Vector3(4.5f, 0,-2.8f)
				};
				break;
			case 2:
				// The column steps 1.5 in z, from 3 down to -3.
				positions =new Vector3[]{
				new Vector3(4.5f, 0,3f), 
				new Vector3(4.5f, 0,1.5f),
				new Vector3(4.5f, 0,0f),
				new Vector3(4.5f, 0,-1.5f),
				new Vector3(4.5f, 0,-3f)
				};
				break;		
			case 3:
				positions =new Vector3[]{
				new Vector3(-4.5f, 0,3f), 
				new Vector3(-4.5f, 0,1.5f),
				new Vector3(-4.5f, 0,0f),
				new Vector3(-4.5f, 0,-1.5f),
				new Vector3(-4.5f, 0,-3f)
				};
				break;	
			case 4:
			positions =new Vector3[]{
				new Vector3(-4.5f, 0,3f), 
				new Vector3(-4.5f, 0,1.5f),
				new Vector3(-4.5f, 0,0f),
				new Vector3(-4.5f, 0,-1.5f),
				new Vector3(-4.5f, 0,-3f)
				};
				break;	
			case 5:
				positions =new Vector3[]{
				new Vector3(-4.5f, 0,2.8f), 
				new Vector3(-3f, 0,2.8f),
				new Vector3(-1.5f, 0,2.8f),
				new Vector3(0f, 0,2.8f),
				new Vector3(1.5f, 0,2.8f),
				new Vector3(3f, 0,2.8f),
				new Vector3(4.5f, 0,2.8f)
				};
				break;		
			case 6:
				positions =new Vector3[]{
				new Vector3(-4.5f, 0,2.8f), 
				new Vector3(-3f, 0,2.8f),
				new Vector3(-1.5f, 0,2.8f),
				new Vector3(0f, 0,2.8f),
				new Vector3(1.5f, 0,2.8f),
				new Vector3(3f, 0,2.8f),
				new Vector3(4.5f, 0,2.8f),
				new Vector3(-4.5f, 0,-2.8f), 
				new Vector3(-3f, 0,-2.8f),
				new Vector3(-1.5f, 0,-2.8f),
				new Vector3(0f, 0,-2.8f),
				new Vector3(1.5f, 0,-2.8f),
				new Vector3(3f, 0,-2.8f),
				new Vector3(4.5f, 0,-2.8f)
				};
				break;	
			case 7:
				positions =new Vector3[]{
				new Vector3(4.5f, 0,3f), 
				new Vector3(4.5f, 0,1.5f),
				new Vector3(4.5f, 0,0f),
				new Vector3(4.5f, 0,-1.5f),
				new Vector3(4.5f, 0,-3f),
				new Vector3(-4.5f, 0,3f), 
				new Vector3(-4.5f, 0,1.5f),
				new Vector3(-4.5f, 0,0f),
				new Vector3(-4.5f, 0,-1.5f),
				new Vector3(-4.5f, 0,-3f)
				};
				break;	
			
		}
		return positions;
		
	}

public virtual void  Update (){
	
	}
	
}

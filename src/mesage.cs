/*
 * Logs a message and sets got to 1 on fire or 2 on notfire.
 */
using UnityEngine;

[System.Serializable]
public class mesage : MonoBehaviour
{
public int got;
 public void Update ()
   {
   
    
   }
   
   public void fire()
   	{
   		print(" firring" );
   		got = 1;
   }
   public void notfire()
   	{
   		print (" not  firring");
   		got = 2;
   }
}

using UnityEngine;
using UnityScript.Lang;


[System.Serializable]
public class squareEnimy : MonoBehaviour
{
    public float moveSpeed;//move speed of steering vehicle
    public int numberOfObjects = 20;
    public int radius =2;//radisu of seting circle
    public int[]  Rand = new int[] {1,-1};//random ints
    public Transform pref;//prefab to spwan to
    public static Array Vehicles;
    public void Start()
    {
        Vehicles = new Array();
     
    }
    //updates Vehicles position and rotation
    public void Update()
    {
        // PAUSE freezes every square; nothing moves or gets removed until the state changes.
        if(gamemanager.CurrentState != (int)GameState.PAUSE)
        for (int i = 0; i < Vehicles.length; i++)
        {
            steeringvehicle s = Vehicles[i] as steeringvehicle;
            if (s.thisObj == null)
            {
                // Removing at i shifts the next entry into slot i; i steps back so that entry is
                // still handled this frame.
                Vehicles.RemoveAt(i);//removes sqare on questionable state
                i--;
                // Keeps the shared enemy count in step with the list, one decrement per destroyed
                // square.
                EnemySpwanController.EnemiesOnField--;
            }
            else
            {
                s.thisObj.eulerAngles = s._rotation;//updates rotation
                s.wander();//makes sqaure seem alive 
                s.Move();//updates steering vehicles position
             
            }
        }
    }
    public void create(Vector3 pos)//creates a square at pos
    {
        steeringvehicle s = new steeringvehicle(pref);
        s._position = pos;
        s._maxspeed = moveSpeed;
        Vehicles.Push(s);

    }
    public void createnimyoncircle()//creats numberOfObjects amoount of enimys around a circle of radius radius in the center of the play area
    {
        for (int i = 0; i < numberOfObjects; i++)
        {
            // Counted here because this path spawns enemies, while create does not change the
            // count.
            EnemySpwanController.EnemiesOnField++;
            steeringvehicle s = new steeringvehicle(pref);
            // Spaces the squares evenly, e.g. 20 objects gives 2π/20, about 0.314 radians or 18
            // degrees apart.
            float angle = i * Mathf.PI * 2 / numberOfObjects;
            Vector3 pos1 = new Vector3(Mathf.Cos(angle), 0f, Mathf.Sin(angle)) * radius;
            s._position = pos1;
            // Each axis independently gets +3 or -3, so every square starts moving on one of four
            // diagonals.
            s._velocity = new Vector3(3*Rand[UnityEngine.Random.Range(0,Rand.Length)],0 ,3* Rand[UnityEngine.Random.Range(0, Rand.Length)]);
            s._wanderDistance = 30;//make then not seek for player
            s._maxspeed = moveSpeed;
            Vehicles.Push(s);


        }
    }

 





}

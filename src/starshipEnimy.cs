using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class starshipEnimy : MonoBehaviour
{
    public float moveSpeed;//move speed of steering vehicle
    public Transform pref;//prefab to spwan to
   
    /// <summary>
    /// Holds specialsteeringvehicle entries; Update casts each element to that type.
    /// </summary>
    public  Array Vehicles;
    public  vehicle Vehicle;
    //targets
    public GameObject target;
    public Vector3 _targetPosition;
    //bullets on the field
    public GameObject[] Bullets;
    public GameObject Bullet;

    
    public void Start()
    {
        
        Vehicles = new Array();
     
        target = GameObject.FindWithTag("Player");
    }
    //updates Vehicles position and rotation
    public void Update()
    {
        target = GameObject.FindWithTag("Player");//update location of player
        if (target != null)
            _targetPosition = target.transform.position;
        Bullet = GameObject.FindWithTag("Bullets");//update location of bullet
        Bullets = GameObject.FindGameObjectsWithTag("Bullets");//update locations of bullets
        // PAUSE freezes every ship; nothing moves or gets removed until the state changes.
        if (gamemanager.CurrentState != (int)GameState.PAUSE)
            for (int i = 0; i < Vehicles.length; i++)
            {
                specialsteeringvehicle s = Vehicles[i] as specialsteeringvehicle;

                if (s.thisObj == null)
                {
                    // Removing at i shifts the next ship into slot i; i steps back so that ship
                    // is not skipped.
                    Vehicles.RemoveAt(i);//romoves if ship destroyed
                    i--;
                    EnemySpwanController.EnemiesOnField--;
                }
                else if (Time.timeSinceLevelLoad <= s.wanderTimer + 1)//makes charcter wait for 1 seconds until attack
                {
                    s.thisObj.eulerAngles = s._rotation;
                    s.wander();
                    s.Move();
                }
                else if (!rotategun.Firing)//if the player does not fire guns
                {
                    //rotates ship to face player
                     Vector3 dirToTarget = _targetPosition - s.thisObj.position;//direction
                    // The blend factor is a share of the turn each frame, so the ship eases round
                    // to face the player.
                    s.thisObj.rotation = Quaternion.Slerp(s.thisObj.rotation,Quaternion.LookRotation(dirToTarget.normalized), Time.deltaTime * 1.2f);

                    s.seek(_targetPosition);//set a target to seek
                    s.flock(Vehicles);//sepetatin, coheson and alignment
                    s.Move();//update position
                    //so one can know that it has not touched the wall
                    s.touchWall = false;
                    s.wanderswitch = false;
                   

                }
                else
                {
                    // The play area is taken as x in (-4.9, 4.9) and z in (-3.2, 3.2); touching
                    // any bound marks the wall.
                    if (s._position.z >= 3.2f || s._position.z <= -3.2f || s._position.x >= 4.9f || !(s._position.x > -4.9f))//loks to see if starsip hits edge
                    {
                        s.touchWall = true;
                     
                    }
                    //wander code that makes sure starship does not leave play ares
                    if (s.touchWall)
                    {
                        s.thisObj.eulerAngles = s._rotation;
                        if (s.wanderswitch)
                        {
                            s.thisObj.eulerAngles = s._rotation;
                            s.wander4();
                            s.Move();
                        }
                        else
                        {
                            s.wander1();
                            s.Move();
                        }
                     
                      

                    }
                   
                    else//default
                    {
                        s.thisObj.eulerAngles = s._rotation;
                        s.flock(Vehicles);
                        s.flee(_targetPosition);
                        s.Move();
                    }
                }
            }
    }
    public void create(Vector3 pos)//creates a star ship at pos
    {
        specialsteeringvehicle s = new specialsteeringvehicle(pref);
        s._position = pos;
        // Bounce edge behaviour keeps fleeing ships inside the field.
        s._edgeBehaviour = vehicle.BOUNCE;
        s._maxspeed = moveSpeed;
        Vehicles.Push(s);

    }
   
}

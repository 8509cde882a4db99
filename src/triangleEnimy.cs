using UnityEngine;
using UnityScript.Lang;


[System.Serializable]
public class triangleEnimy : MonoBehaviour
{
    public float moveSpeed;
    public Transform pref;
    public  Array Vehicles;
    public  vehicle Vehicle;
    public GameObject target;
    public Vector3 _targetPosition;
    public bool Bullet = true;
    public void Start()
    {
        Vehicles = new Array();  
        target = GameObject.FindWithTag("Player");
    }
    //updates Vehicles position and rotation
    public void Update()
    {
        // The player is looked up only outside PAUSE; the stored position is still refreshed
        // whenever a target is held.
        if (gamemanager.CurrentState != (int)GameState.PAUSE)
            target = GameObject.FindWithTag("Player");
        if (target != null)
            _targetPosition = target.transform.position;
        if (gamemanager.CurrentState != (int)GameState.PAUSE)
            for (int i = 0; i < Vehicles.length; i++)
            {
                steeringvehicle s = Vehicles[i] as steeringvehicle;
                if (s.thisObj == null)
                {
                    // Removing at i shifts the next triangle into slot i; i steps back so it is
                    // not skipped.
                    Vehicles.RemoveAt(i);//removes trianlge
                    i--;
                    EnemySpwanController.EnemiesOnField--;
                }
                else if (Time.timeSinceLevelLoad <= s.wanderTimer+2)
                {//makes enimy wait 2 seconds before running at player   
                    s.thisObj.eulerAngles = s._rotation;
                    s.wander();
                    s.Move();
                }
                else//else move after wait
                {

                    s.flock(Vehicles);
                    s.seek(_targetPosition);
                    s.Move();

                    Vector3 dirToTarget = _targetPosition - s.thisObj.position;//direction
                    // The blend factor is a share of the turn each frame, so the triangle eases
                    // round to face the player.
                    s.thisObj.rotation = Quaternion.Slerp(s.thisObj.rotation, Quaternion.LookRotation(dirToTarget.normalized), Time.deltaTime * 1.2f);

                }
            }
    }
    /// <summary>
    /// Does not raise EnemiesOnField, but removal still lowers it, so callers must count triangles
    /// made here themselves.
    /// </summary>
    public void create(Vector3 pos)//creates a triangle at pos
    {
      
        steeringvehicle s = new steeringvehicle(pref);
        
        s._position = pos;
        s._maxspeed = moveSpeed;
        s._wanderDistance = 50;
        Vehicles.Push(s);

    }
    public void createONposition(Vector3 pos)//used by game manager to create enimy
    {
        // Counted on spawn so the removal in Update balances it.
        EnemySpwanController.EnemiesOnField++;
        steeringvehicle s = new steeringvehicle(pref);
        s._position = pos;
        s._maxspeed = moveSpeed;
        s._wanderDistance = 20;//makes sqaure seem more alive by making seem as though spwned in
        Vehicles.Push(s);


    }

   
}

/*
 * Places a bomb when space is pressed or the GUI texture is double tapped, waits 0.1 seconds, then
 * spawns bomb_prefab at the player's last known position, decrements gamemanager.Playerbomb,
 * shakes the camera and sends Damage to every BossEnemy. lastBombTime enforces a 0.5 second
 * cooldown that is checked both at input time and again after the delay.
 * gamemanager.bomonexplotion is raised when the delay ends and cleared by Continue one second
 * later. Start must run before Update, because the keyboard check reads currentstate.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bombbutton : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
        currentstate = (newbomb) gameObject.GetComponent("newbomb");
        this.lastBombTime = 0;
        releaseButton = false;
    }

    public virtual void Update()
    {
        // Cooldown example: if the last bomb was at 10.0 and space is pressed at 10.4, 10.4 <=
        // 10.5 blocks it, while a press at 10.6 passes.
        if (Input.GetKeyDown("space") && !(Time.timeSinceLevelLoad <= this.lastBombTime + 0.5f) && gamemanager.Playerbomb > 0 && currentstate.touchState == TouchState.Idle)
        {
            Instantiate(bombsound, transform.position, transform.rotation);
            StartCoroutine(placebomb());
        }
        // If no Player is found, playerposition keeps its previous value, and placebomb spawns the
        // bomb there.
        player = GameObject.FindWithTag("Player");
        if (player)
        {
            playerposition = player.transform.position;
        }
        Touch[] touches = Input.touches;
        for (int a = 0; a < touches.Length; a++)
        {
            // Touches are tested one at a time, so each touch inside the texture is handled on its
            // own.
            if (this.guiTexture.HitTest(touches[a].position))
            {
                if (touches[a].phase == TouchPhase.Began)
                {
                    tapTime = Time.timeSinceLevelLoad;
                    // A double tap needs two or more taps and a non-Began touch on the button no
                    // more than doubleTapTheshold before. The same cooldown and bomb count apply,
                    // and CurrentState must be RUNNING.
                    if (!(tapTime - lastTapTime > doubleTapTheshold) && touches[a].tapCount >= 2 && !(Time.timeSinceLevelLoad <= this.lastBombTime + 0.5f) && gamemanager.Playerbomb > 0 && gamemanager.CurrentState == (int)GameState.RUNNING)
                    {
                        Instantiate(bombsound, transform.position, transform.rotation);
                        StartCoroutine(placebomb());
                    }
                }
                else
                {
                    // Any phase other than Began, such as Moved, Stationary or Ended, refreshes
                    // lastTapTime, which the next Began compares against.
                    lastTapTime = Time.timeSinceLevelLoad;
                }
            }
        }
    }

    public virtual IEnumerator placebomb()
    {
        yield return new WaitForSeconds(0.1f);
        // The flag is set even when Firing or a bomb placed during the delay blocks this one, and
        // Continue clears it a second later either way.
        gamemanager.bomonexplotion = true;
        // The cooldown is checked again because two triggers within the 0.1 second delay can both
        // start coroutines; the first to resume sets lastBombTime, and that blocks the second.
        if (!rotategun.Firing && !(Time.timeSinceLevelLoad <= this.lastBombTime + 0.5f))
        {
            this.lastBombTime = Time.timeSinceLevelLoad;
            camerashake.shakecamera1();
            Instantiate(this.bomb_prefab, this.playerposition, Quaternion.identity);
            // The checked block throws on integer overflow rather than wrapping.
            gamemanager.Playerbomb = checked(gamemanager.Playerbomb - 1);
            GameObject[] gos = GameObject.FindGameObjectsWithTag("Enimy");
            int a = 0;
            while (a < gos.Length)
            {
                createparticle_ondestroy other = (createparticle_ondestroy) gos[a].GetComponent("createparticle_ondestroy");
                if (other)
                {
                }
                a = checked(a + 1);
            }
            GameObject[] gos2 = GameObject.FindGameObjectsWithTag("BossEnemy");
            for (int x = 0; x < gos2.Length; x++)
            {
                // DontRequireReceiver lets bosses without a Damage method ignore the message
                // without an error.
                gos2[x].SendMessage("Damage", SendMessageOptions.DontRequireReceiver);
            }
        }
        // Continue runs one second later whether or not a bomb was placed.
        Invoke("Continue", 1);
    }

    public virtual void Continue()
    {
        gamemanager.bomonexplotion = false;
    }

    public virtual void Continue2()
    {
    }

    public virtual void Main()
    {
    }

    public Transform bomb_prefab;
    public Vector3 playerposition;
    public GameObject player;
    public GUIStyle bomb;
    public bool placed;
    public float doubleClickStart;
    public bool releaseButton;
    Color textureColor = Color.white;
    public GameObject Adiosource;
    public float lastBombTime;
    public Transform bombsound;
    public GUIText textBoxLeft;
    float lastTapTime = -1;
    float tapTime = -1;
    float doubleTapTheshold = 0.5f;
    bool doubleTap;
    newbomb currentstate;
}

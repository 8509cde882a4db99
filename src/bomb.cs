/*
 * Grows the object by speed times frame time on every axis each frame while fading its material's
 * alpha by Alpha per second, and destroys it once its x scale reaches radius. On trigger contact
 * it destroys objects tagged "Enimy" and sends them createparticle, and sends Damage to objects
 * tagged "spvehicle".
 */
using UnityEngine;

[System.Serializable]
public class bomb : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
        transform.localScale = transform.localScale + new Vector3(0, 0, 0);
    }

    public virtual void Update()
    {
        // Only the x axis is checked: with radius 5 and speed 10, growth from scale 1 takes about
        // 0.4 seconds.
        if (!(transform.localScale.x >= radius))
        {
            transform.localScale = transform.localScale + new Vector3(speed * Time.deltaTime, speed * Time.deltaTime, speed * Time.deltaTime);
            float alpha = renderer.material.color.a;
            // With Alpha 2, a fully opaque material reaches zero alpha after half a second.
            alpha = alpha - (Alpha * Time.deltaTime);
            Color color = renderer.material.color;
            color.a = alpha;
            renderer.material.color = color;
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Enimy")
        {
            Destroy(other.gameObject);
            other.gameObject.SendMessage("createparticle");
        }
        else if (other.tag == "spvehicle")
        {
            other.gameObject.SendMessage("Damage");
        }
    }

    public virtual void Main()
    {
    }

    public int radius;
    public float speed;
    public float Alpha;
}

using System;
using UnityEngine;

/// <summary>
/// Spawns projectile patterns from this object's position. Each Fire method reads the shared static
/// bulletid and calls the pattern method mapped to that id. Each pattern first clones the sound
/// prefab, then clones Rigidbody prefabs and sets their velocities.
/// </summary>
[Serializable]
public class bullet : MonoBehaviour
{
    /// <summary>
    /// Prefab cloned by the normal, fast, guided, diagonal and star patterns.
    /// </summary>
    public Rigidbody projectile;
    public Rigidbody largebullet;
    public Rigidbody backWordNormalbullet;
    /// <summary>
    /// Forward component of nearly every velocity below, while the sideways components are fixed
    /// numbers that do not scale with speed. A spread therefore narrows as speed grows: 0.4
    /// sideways at speed 10 is about 2.3 degrees off forward, but at speed 40 it is about 0.57
    /// degrees.
    /// </summary>
    public float speed;
    /// <summary>
    /// Static, so one value is shared by every instance and by any code that sets bullet.bulletid;
    /// changing it switches the pattern for all shooters at once. The default of 0 matches no
    /// branch in any Fire method, so nothing fires until it is set.
    /// </summary>
    public static int bulletid;
    public Rigidbody GuidedBullet1;
    public Rigidbody GuidedBullet2;
    public Rigidbody RainbowBulletBlue;
    public Rigidbody RainbowBulletlime;
    public Rigidbody RainbowBulletwhite;
    public Rigidbody RainbowBulletpink;
    public Rigidbody RainbowBulletpurple;
    public Rigidbody plasmabullet;
    public Rigidbody mau5laser;
    /// <summary>
    /// Cloned at the ship's pose at the start of every pattern, one clone per shot call; the clone
    /// is never destroyed in this class.
    /// </summary>
    public Transform bulletsound;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Handles only ids 1, 3, 5, 6 and 7, and any other id falls through and spawns nothing. The
    /// three Fire methods are independent and nothing here calls them, so the caller decides which
    /// one a given input triggers.
    /// </summary>
    public virtual void Fire1()
    {
        if (bulletid == 1)
        {
            Normalbullet();
        }
        else if (bulletid == 3)
        {
            Largebullet();
        }
        else if (bulletid == 5)
        {
            BackwardNormalbullet();
        }
        else if (bulletid == 6)
        {
            Guidedbullet();
        }
        else if (bulletid == 7)
        {
            Diagonalbullet();
        }
    }

    public virtual void Fire2()
    {
        // Id 5 is handled by both Fire1 and Fire2 with different patterns, so which input fires
        // decides what id 5 shoots. Fire1 gets the single backward shot and Fire2 gets the backward
        // pair.
        if (bulletid == 2)
        {
            NormalFastbullet();
        }
        else if (bulletid == 4)
        {
            LargeFastbullet();
        }
        else if (bulletid == 5)
        {
            BackwardFastbullet();
        }
        else if (bulletid == 8)
        {
            Rainbowblaster();
        }
        else if (bulletid == 9)
        {
            Starblaster();
        }
        else if (bulletid == 10)
        {
            Plasmacanon();
        }
    }

    /// <summary>
    /// Only id 11 reaches a pattern through this entry point.
    /// </summary>
    public virtual void Fire3()
    {
        if (bulletid == 11)
        {
            Mau5headlaser();
        }
    }

    /// <summary>
    /// Two clones at 0.4 and -0.4 on local x. TransformDirection turns the local vector into world
    /// space, so the pair follows the ship's facing. For example, at speed 20 the local vector
    /// (0.4, 0, 20) points atan(0.4/20), about 1.15 degrees, right of forward, and its mirror
    /// points the same amount left.
    /// </summary>
    public virtual void Normalbullet()
    {
        Instantiate(bulletsound, transform.position, transform.rotation);
        Rigidbody obj = (Rigidbody)Instantiate(projectile, transform.position, transform.rotation);
        obj.velocity = transform.TransformDirection(new Vector3(0.4f, 0f, speed));
        Rigidbody obj2 = (Rigidbody)Instantiate(projectile, transform.position, transform.rotation);
        obj2.velocity = transform.TransformDirection(new Vector3(-0.4f, 0f, speed));
    }

    /// <summary>
    /// Same mirrored pair as Normalbullet plus a third clone straight along local z, giving three
    /// clones of the same prefab per call.
    /// </summary>
    public virtual void NormalFastbullet()
    {
        Instantiate(bulletsound, transform.position, transform.rotation);
        Rigidbody obj = (Rigidbody)Instantiate(projectile, transform.position, transform.rotation);
        obj.velocity = transform.TransformDirection(new Vector3(0.4f, 0f, speed));
        Rigidbody obj2 = (Rigidbody)Instantiate(projectile, transform.position, transform.rotation);
        obj2.velocity = transform.TransformDirection(new Vector3(-0.4f, 0f, speed));
        Rigidbody obj3 = (Rigidbody)Instantiate(projectile, transform.position, transform.rotation);
        obj3.velocity = transform.TransformDirection(new Vector3(0f, 0f, speed));
    }

    /// <summary>
    /// Same two-shot spread as Normalbullet but cloned from largebullet; LargeFastbullet below adds
    /// the centre shot in the same way NormalFastbullet does.
    /// </summary>
    public virtual void Largebullet()
    {
        Instantiate(bulletsound, transform.position, transform.rotation);
        Rigidbody obj = (Rigidbody)Instantiate(largebullet, transform.position, transform.rotation);
        obj.velocity = transform.TransformDirection(new Vector3(0.4f, 0f, speed));
        Rigidbody obj2 = (Rigidbody)Instantiate(largebullet, transform.position, transform.rotation);
        obj2.velocity = transform.TransformDirection(new Vector3(-0.4f, 0f, speed));
    }

    public virtual void LargeFastbullet()
    {
        Instantiate(bulletsound, transform.position, transform.rotation);
        Rigidbody obj = (Rigidbody)Instantiate(largebullet, transform.position, transform.rotation);
        obj.velocity = transform.TransformDirection(new Vector3(0.4f, 0f, speed));
        Rigidbody obj2 = (Rigidbody)Instantiate(largebullet, transform.position, transform.rotation);
        obj2.velocity = transform.TransformDirection(new Vector3(-0.4f, 0f, speed));
        Rigidbody obj3 = (Rigidbody)Instantiate(largebullet, transform.position, transform.rotation);
        obj3.velocity = transform.TransformDirection(new Vector3(0f, 0f, speed));
    }

    /// <summary>
    /// Writing 0f - speed gives a local z of -speed, so the shot leaves opposite the ship's facing;
    /// a negative speed would instead send it forward.
    /// </summary>
    public virtual void BackwardNormalbullet()
    {
        Instantiate(bulletsound, transform.position, transform.rotation);
        Rigidbody obj = (Rigidbody)Instantiate(backWordNormalbullet, transform.position, transform.rotation);
        obj.velocity = transform.TransformDirection(new Vector3(0f, 0f, 0f - speed));
    }

    /// <summary>
    /// The backward pair: two backward bullets behind the ship, split as the forward pairs are.
    /// </summary>
    public virtual void BackwardFastbullet()
    {
        Instantiate(bulletsound, transform.position, transform.rotation);
        Rigidbody obj = (Rigidbody)Instantiate(backWordNormalbullet, transform.position, transform.rotation);
        obj.velocity = transform.TransformDirection(new Vector3(0.4f, 0f, 0f - speed));
        Rigidbody obj2 = (Rigidbody)Instantiate(backWordNormalbullet, transform.position, transform.rotation);
        obj2.velocity = transform.TransformDirection(new Vector3(-0.4f, 0f, 0f - speed));
    }

    /// <summary>
    /// The normal forward pair plus one clone each of the two guided prefabs at the ship's pose. No
    /// velocity is assigned to the guided clones here, and their references are not kept.
    /// </summary>
    public virtual void Guidedbullet()
    {
        Instantiate(bulletsound, transform.position, transform.rotation);
        Rigidbody obj = (Rigidbody)Instantiate(projectile, transform.position, transform.rotation);
        obj.velocity = transform.TransformDirection(new Vector3(0.4f, 0f, speed));
        Rigidbody obj2 = (Rigidbody)Instantiate(projectile, transform.position, transform.rotation);
        obj2.velocity = transform.TransformDirection(new Vector3(-0.4f, 0f, speed));
        Instantiate(GuidedBullet1, transform.position, transform.rotation);
        Instantiate(GuidedBullet2, transform.position, transform.rotation);
    }

    /// <summary>
    /// Six shots: a narrow pair at plus and minus 0.2 sideways, and two wider pairs at plus and
    /// minus 5 and plus and minus 5.5.
    /// </summary>
    public virtual void Diagonalbullet()
    {
        Instantiate(bulletsound, transform.position, transform.rotation);
        Rigidbody obj = (Rigidbody)Instantiate(projectile, transform.position, transform.rotation);
        obj.velocity = transform.TransformDirection(new Vector3(0.2f, 0f, speed));
        Rigidbody obj2 = (Rigidbody)Instantiate(projectile, transform.position, transform.rotation);
        obj2.velocity = transform.TransformDirection(new Vector3(-0.2f, 0f, speed));
        // The wide shots get both a turn and a velocity. The Y angle passed to Rotate is the y
        // component of the ship's rotation quaternion plus or minus 20, read as degrees and
        // applied relative to the clone's own axes. The velocity does not depend on this turn,
        // because it comes from the ship's TransformDirection. At speed 20, 5.5 sideways is about
        // 15.4 degrees off forward and 5 is about 14.0 degrees.
        Rigidbody rigidbody = (Rigidbody)Instantiate(projectile, transform.position, transform.rotation);
        rigidbody.transform.Rotate(0, transform.rotation.y + 20f, 0f);
        rigidbody.velocity = transform.TransformDirection(new Vector3(5.5f, 0f, speed));
        Rigidbody rigidbody2 = (Rigidbody)Instantiate(projectile, transform.position, transform.rotation);
        rigidbody2.transform.Rotate(0, transform.rotation.y + 20f, 0f);
        rigidbody2.velocity = transform.TransformDirection(new Vector3(5f, 0f, speed));
        Rigidbody rigidbody3 = (Rigidbody)Instantiate(projectile, transform.position, transform.rotation);
        rigidbody3.transform.Rotate(0, transform.rotation.y - 20f, 0f);
        rigidbody3.velocity = transform.TransformDirection(new Vector3(-5f, 0f, speed));
        Rigidbody rigidbody4 = (Rigidbody)Instantiate(projectile, transform.position, transform.rotation);
        rigidbody4.transform.Rotate(0, transform.rotation.y - 20f, 0f);
        rigidbody4.velocity = transform.TransformDirection(new Vector3(-5.5f, 0f, speed));
    }

    /// <summary>
    /// Purple and pink clones form the usual mirrored pair at plus and minus 0.4. The blue, lime
    /// and white clones are spawned at the ship's pose with no velocity assigned here.
    /// </summary>
    public virtual void Rainbowblaster()
    {
        Instantiate(bulletsound, transform.position, transform.rotation);
        Rigidbody obj = (Rigidbody)Instantiate(RainbowBulletpurple, transform.position, transform.rotation);
        obj.velocity = transform.TransformDirection(new Vector3(0.4f, 0f, speed));
        Rigidbody obj2 = (Rigidbody)Instantiate(RainbowBulletpink, transform.position, transform.rotation);
        obj2.velocity = transform.TransformDirection(new Vector3(-0.4f, 0f, speed));
        Instantiate(RainbowBulletBlue, transform.position, transform.rotation);
        Instantiate(RainbowBulletlime, transform.position, transform.rotation);
        Instantiate(RainbowBulletwhite, transform.position, transform.rotation);
    }

    /// <summary>
    /// The first twenty clones start at Quaternion.identity and get world-space velocities without
    /// TransformDirection. The star therefore stays aligned to world axes however the ship is
    /// turned, and only the final shot follows the ship. The call spawns 21 projectiles in total.
    /// </summary>
    public virtual void Starblaster()
    {
        Instantiate(bulletsound, transform.position, transform.rotation);
        // The axis shots come in groups of three for +x, -x, +z and -z, each with a centre shot
        // and shots offset 0.4 on the other horizontal axis. Rotate turns each clone's model
        // toward its path: 90 for +x, -90 for -x, 0 for +z and 180 for -z.
        Rigidbody obj = (Rigidbody)Instantiate(projectile, transform.position, Quaternion.identity);
        obj.transform.Rotate(0f, 90f, 0f);
        obj.velocity = new Vector3(speed, 0f, 0f);
        Rigidbody obj2 = (Rigidbody)Instantiate(projectile, transform.position, Quaternion.identity);
        obj2.transform.Rotate(0f, 90f, 0f);
        obj2.velocity = new Vector3(speed, 0f, 0.4f);
        Rigidbody obj3 = (Rigidbody)Instantiate(projectile, transform.position, Quaternion.identity);
        obj3.transform.Rotate(0f, 90f, 0f);
        obj3.velocity = new Vector3(speed, 0f, 0f - 0.4f);
        Rigidbody obj4 = (Rigidbody)Instantiate(projectile, transform.position, Quaternion.identity);
        obj4.transform.Rotate(0f, -90f, 0f);
        obj4.velocity = new Vector3(0f - speed, 0f, 0f);
        Rigidbody obj5 = (Rigidbody)Instantiate(projectile, transform.position, Quaternion.identity);
        obj5.transform.Rotate(0f, -90f, 0f);
        obj5.velocity = new Vector3(0f - speed, 0f, 0.4f);
        Rigidbody obj6 = (Rigidbody)Instantiate(projectile, transform.position, Quaternion.identity);
        obj6.transform.Rotate(0f, -90f, 0f);
        obj6.velocity = new Vector3(0f - speed, 0f, 0f - 0.4f);
        Rigidbody obj7 = (Rigidbody)Instantiate(projectile, transform.position, Quaternion.identity);
        obj7.transform.Rotate(0f, 0f, 0f);
        obj7.velocity = new Vector3(0f, 0f, speed);
        Rigidbody obj8 = (Rigidbody)Instantiate(projectile, transform.position, Quaternion.identity);
        obj8.transform.Rotate(0f, 0f, 0f);
        obj8.velocity = new Vector3(0.4f, 0f, speed);
        Rigidbody obj9 = (Rigidbody)Instantiate(projectile, transform.position, Quaternion.identity);
        obj9.transform.Rotate(0f, 0f, 0f);
        obj9.velocity = new Vector3(0f - 0.4f, 0f, speed);
        Rigidbody obj10 = (Rigidbody)Instantiate(projectile, transform.position, Quaternion.identity);
        obj10.transform.Rotate(0f, 180f, 0f);
        obj10.velocity = new Vector3(0f, 0f, 0f - speed);
        Rigidbody obj11 = (Rigidbody)Instantiate(projectile, transform.position, Quaternion.identity);
        obj11.transform.Rotate(0f, 180f, 0f);
        obj11.velocity = new Vector3(0.4f, 0f, 0f - speed);
        Rigidbody obj12 = (Rigidbody)Instantiate(projectile, transform.position, Quaternion.identity);
        obj12.transform.Rotate(0f, 180f, 0f);
        obj12.velocity = new Vector3(0f - 0.4f, 0f, 0f - speed);
        // For the diagonal shots, both x and z are about speed, offset by 0.5. At speed 20, (20,
        // 0, 19.5) heads about 45.7 degrees from +z and (20, 0, 20.5) about 44.3 degrees. Their
        // magnitude is about 28.3 against 20 for the axis shots, so the diagonals travel faster.
        Rigidbody obj13 = (Rigidbody)Instantiate(projectile, transform.position, Quaternion.identity);
        obj13.transform.Rotate(0f, 45f, 0f);
        obj13.velocity = new Vector3(speed, 0f, speed - 0.5f);
        Rigidbody obj14 = (Rigidbody)Instantiate(projectile, transform.position, Quaternion.identity);
        obj14.transform.Rotate(0f, 45f, 0f);
        obj14.velocity = new Vector3(speed, 0f, speed + 0.5f);
        Rigidbody obj15 = (Rigidbody)Instantiate(projectile, transform.position, Quaternion.identity);
        obj15.transform.Rotate(0f, -45f, 0f);
        obj15.velocity = new Vector3(0f - speed, 0f, speed - 0.5f);
        Rigidbody obj16 = (Rigidbody)Instantiate(projectile, transform.position, Quaternion.identity);
        obj16.transform.Rotate(0f, -45f, 0f);
        obj16.velocity = new Vector3(0f - speed, 0f, speed + 0.5f);
        Rigidbody obj17 = (Rigidbody)Instantiate(projectile, transform.position, Quaternion.identity);
        obj17.transform.Rotate(0f, 135f, 0f);
        // Writing 0f - (speed - 0.5f) negates the whole z term, which mirrors the forward
        // diagonals into the rear quadrants that the 135 and -135 degree turns face.
        obj17.velocity = new Vector3(speed, 0f, 0f - (speed - 0.5f));
        Rigidbody obj18 = (Rigidbody)Instantiate(projectile, transform.position, Quaternion.identity);
        obj18.transform.Rotate(0f, 135f, 0f);
        obj18.velocity = new Vector3(speed, 0f, 0f - (speed + 0.5f));
        Rigidbody obj19 = (Rigidbody)Instantiate(projectile, transform.position, Quaternion.identity);
        obj19.transform.Rotate(0f, -135f, 0f);
        obj19.velocity = new Vector3(0f - speed, 0f, 0f - (speed - 0.5f));
        Rigidbody obj20 = (Rigidbody)Instantiate(projectile, transform.position, Quaternion.identity);
        obj20.transform.Rotate(0f, -135f, 0f);
        obj20.velocity = new Vector3(0f - speed, 0f, 0f - (speed + 0.5f));
        // One extra shot along the ship's own forward, built like the centre shot of the normal
        // patterns, so it follows the ship's facing unlike the star above.
        Rigidbody rigidbody = (Rigidbody)Instantiate(projectile, transform.position, transform.rotation);
        rigidbody.velocity = transform.TransformDirection(new Vector3(0f, 0f, speed));
    }

    /// <summary>
    /// Nine plasma shots fan out symmetrically at 0, plus and minus 0.3, 0.6, 0.9 and 1.3 sideways.
    /// At speed 20 the outer pair sits atan(1.3/20), about 3.7 degrees, off forward.
    /// </summary>
    public virtual void Plasmacanon()
    {
        Instantiate(bulletsound, transform.position, transform.rotation);
        Rigidbody obj = (Rigidbody)Instantiate(plasmabullet, transform.position, transform.rotation);
        obj.velocity = transform.TransformDirection(new Vector3(0f, 0f, speed));
        Rigidbody obj2 = (Rigidbody)Instantiate(plasmabullet, transform.position, transform.rotation);
        obj2.velocity = transform.TransformDirection(new Vector3(0.3f, 0f, speed));
        Rigidbody obj3 = (Rigidbody)Instantiate(plasmabullet, transform.position, transform.rotation);
        obj3.velocity = transform.TransformDirection(new Vector3(-0.3f, 0f, speed));
        Rigidbody obj4 = (Rigidbody)Instantiate(plasmabullet, transform.position, transform.rotation);
        obj4.velocity = transform.TransformDirection(new Vector3(0.6f, 0f, speed));
        Rigidbody obj5 = (Rigidbody)Instantiate(plasmabullet, transform.position, transform.rotation);
        obj5.velocity = transform.TransformDirection(new Vector3(-0.6f, 0f, speed));
        Rigidbody obj6 = (Rigidbody)Instantiate(plasmabullet, transform.position, transform.rotation);
        obj6.velocity = transform.TransformDirection(new Vector3(0.9f, 0f, speed));
        Rigidbody obj7 = (Rigidbody)Instantiate(plasmabullet, transform.position, transform.rotation);
        obj7.velocity = transform.TransformDirection(new Vector3(-0.9f, 0f, speed));
        Rigidbody obj8 = (Rigidbody)Instantiate(plasmabullet, transform.position, transform.rotation);
        obj8.velocity = transform.TransformDirection(new Vector3(1.3f, 0f, speed));
        Rigidbody obj9 = (Rigidbody)Instantiate(plasmabullet, transform.position, transform.rotation);
        obj9.velocity = transform.TransformDirection(new Vector3(-1.3f, 0f, speed));
    }

    /// <summary>
    /// Five shots: a centre shot plus pairs at plus and minus 0.9 and 1.4 sideways, so the gaps are
    /// wider than the plasma fan but the shots are fewer. At speed 20 the outer pair is about 4.0
    /// degrees off forward.
    /// </summary>
    public virtual void Mau5headlaser()
    {
        Instantiate(bulletsound, transform.position, transform.rotation);
        Rigidbody obj = (Rigidbody)Instantiate(mau5laser, transform.position, transform.rotation);
        obj.velocity = transform.TransformDirection(new Vector3(0f, 0f, speed));
        Rigidbody obj2 = (Rigidbody)Instantiate(mau5laser, transform.position, transform.rotation);
        obj2.velocity = transform.TransformDirection(new Vector3(0.9f, 0f, speed));
        Rigidbody obj3 = (Rigidbody)Instantiate(mau5laser, transform.position, transform.rotation);
        obj3.velocity = transform.TransformDirection(new Vector3(-0.9f, 0f, speed));
        Rigidbody obj4 = (Rigidbody)Instantiate(mau5laser, transform.position, transform.rotation);
        obj4.velocity = transform.TransformDirection(new Vector3(1.4f, 0f, speed));
        Rigidbody obj5 = (Rigidbody)Instantiate(mau5laser, transform.position, transform.rotation);
        obj5.velocity = transform.TransformDirection(new Vector3(-1.4f, 0f, speed));
    }
}

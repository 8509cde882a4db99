using System;
using UnityEngine;

/// <summary>
/// Base point mass; BOUNCE and WRAP name the edge modes compared in Move.
/// </summary>
[Serializable]
public class vehicle
{
	public static string BOUNCE = "bounce";

	public static string WRAP = "wrap";

	public int _mass;

	public float _maxspeed;

	public Vector3 _velocity;

	public Vector3 _position;

	public Vector3 _rotation;

	public string _edgeBehaviour;

	public int[] Rand;

	public Transform thisObj;

	public Transform clone;

	public float wanderTimer;

	public vehicle()
	{
		_mass = 10;
		_maxspeed = 0.05f;
		_edgeBehaviour = BOUNCE;
		Rand = new int[2] { -1, -1 };
	}

	public vehicle(Transform pre)
	{
		_mass = 10;
		_maxspeed = 0.05f;
		_edgeBehaviour = BOUNCE;
		Rand = new int[2] { -1, -1 };
		_velocity = default(Vector3);
		_position = default(Vector3);
		wanderTimer = Time.timeSinceLevelLoad;
		// Every vehicle built with a prefab instantiates its own clone at (-4, 0, 4); _position
		// overrides it on the first Move.
		clone = (Transform)UnityEngine.Object.Instantiate(pre, new Vector3(-4f, 0f, 4f), Quaternion.identity);
		thisObj = clone;
	}

	public virtual void Move()
	{
		// Normalized first and then clamped, so every moving vehicle goes at _maxspeed units a
		// second.
		_velocity.Normalize();
		_velocity = Vector3.ClampMagnitude(_velocity, _maxspeed);
		_position += _velocity * Time.deltaTime;
		thisObj.position = _position;
		// Atan2(x, z) in radians times Rad2Deg gives the heading in degrees about Y.
		_rotation.y = Mathf.Atan2(_velocity.x, _velocity.z) * Mathf.Rad2Deg;
		if (_edgeBehaviour == BOUNCE)
		{
			bounce();
		}
		else if (_edgeBehaviour == WRAP)
		{
			wrap();
		}
	}

	private void bounce()
	{
		// On the z edges the z component is scaled by a random factor in [-1, 0], so the rebound
		// is reversed but weakened; x edges reverse exactly. Only a velocity heading out is
		// reversed, so one still beyond the edge next frame keeps heading back in.
		if (!(thisObj.position.z < 3.2f) && _velocity.z > 0f)
		{
			_velocity.z *= 0f - UnityEngine.Random.value;
		}
		if (!(thisObj.position.z > -3.5f) && _velocity.z < 0f)
		{
			_velocity.z *= 0f - UnityEngine.Random.value;
		}
		if (!(thisObj.position.x < 4.9f) && _velocity.x > 0f)
		{
			_velocity.x *= -1f;
		}
		if (!(thisObj.position.x > -4.9f) && _velocity.x < 0f)
		{
			_velocity.x *= -1f;
		}
	}

	/// <summary>
	/// Rand holds {-1, -1} here, so each picked factor flips a component that heads out.
	/// </summary>
	private void wrap()
	{
		if (!(_position.z < 2.7f) && _velocity.z > 0f)
		{
			_velocity.z *= Rand[UnityEngine.Random.Range(0, Rand.Length)];
		}
		if (!(_position.z > -2.7f) && _velocity.z < 0f)
		{
			_velocity.z *= Rand[UnityEngine.Random.Range(0, Rand.Length)];
		}
		if (!(_position.x < 4.5f) && _velocity.x > 0f)
		{
			_velocity.x *= Rand[UnityEngine.Random.Range(0, Rand.Length)];
		}
		if (!(_position.x > -4.5f) && _velocity.x < 0f)
		{
			_velocity.x *= Rand[UnityEngine.Random.Range(0, Rand.Length)];
		}
	}
}

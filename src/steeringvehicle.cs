/*
 * Extends vehicle with steering behaviours that add to a private force accumulator: seek, flee,
 * flock, wander and waypoint roaming. Callers invoke one or more of them each frame and then call
 * Move. Move clamps the summed force, applies it to the velocity, clears the accumulator, and lets
 * the base class move and bound the vehicle. Skipping Move lets the force keep accumulating across
 * frames.
 */
using System;
using UnityEngine;
using Array = UnityScript.Lang.Array;

[Serializable]
public class steeringvehicle : vehicle
{
	private float _maxForce;

	private float _inSightDist;

	private float _tooCloseDist;

	private float _wanderAngle;

	public int _wanderDistance;

	public int _wanderRadius;

	private int _wanderRange;

	private Vector3 _steeringForce;

	public Vector3[] Waypoint;

	public int currentWaypoint;

	public bool touchWall;

	public steeringvehicle(Transform pre) : base(pre)
	{
		_maxForce = 0.01f;
		_inSightDist = 1f;
		_tooCloseDist = 0.5f;
		_wanderAngle = 300f;
		_wanderDistance = 50;
		_wanderRadius = 1;
		_wanderRange = 10;
		Waypoint = new Vector3[4]
		{
			new Vector3(4.5f, 0f, 2.7f),
			new Vector3(-4.5f, 0f, 2.7f),
			new Vector3(-4.5f, 0f, -2.7f),
			new Vector3(4.5f, 0f, -2.7f)
		};
	}

	/// <summary>
	/// The force is clamped to _maxForce, divided by _mass and added to the previous frame's
	/// velocity.
	/// </summary>
	public override void Move()
	{
		_steeringForce = Vector3.ClampMagnitude(_steeringForce, _maxForce);
		// With the default force cap of 0.01 and mass of 10, velocity changes by at most 0.001 per
		// frame. base.Move then renormalises the velocity, so the force mostly turns the heading.
		_steeringForce /= _mass;
		_velocity += _steeringForce;
		_steeringForce = default(Vector3);
		base.Move();
	}

	public virtual void seek(Vector3 target)
	{
		Vector3 desiredVelocity = (target - _position).normalized;
		// The factor 50 makes the desired velocity far longer than the current one: with _maxspeed
		// 0.05 it has length 2.5, so the clamp in Move sets the size of the push.
		desiredVelocity = desiredVelocity * _maxspeed * 50f;
		Vector3 steering = desiredVelocity - _velocity;
		_steeringForce += steering;
	}

	public virtual void flee(Vector3 target)
	{
		Vector3 desiredVelocity = (target - _position).normalized;
		desiredVelocity = desiredVelocity * _maxspeed * 50f;
		Vector3 steering = desiredVelocity - _velocity;
		_steeringForce -= steering;
	}

	public virtual void walkaround()
	{
		if (!(_position.z < 2.8f))
		{
			Debug.Log("up");
		}
	}

	/// <summary>
	/// Each visible neighbour adds to the averages; neighbours closer than _tooCloseDist also
	/// trigger a flee, seek then pulls toward the neighbours' mean position, and the force turns
	/// the velocity toward their mean velocity.
	/// </summary>
	public virtual void flock(Array characters)
	{
		Vector3 totalPos = default(Vector3);
		Vector3 avgVelocity = _velocity;
		int count = 0;
		for (int i = 0; i < characters.length; i++)
		{
			vehicle vehicle = (vehicle)characters[i];
			if (vehicle != this && inSight(vehicle))
			{
				avgVelocity += vehicle._velocity;
				totalPos += vehicle._position;
				if (tooClose(vehicle))
				{
					flee(vehicle._position);
				}
				count++;
			}
		}
		if (count > 0)
		{
			avgVelocity /= count;
			totalPos /= count;
			seek(totalPos);
			_steeringForce += avgVelocity - _velocity;
		}
	}

	public virtual bool inSight(vehicle vehicle)
	{
		bool result;
		if (!(Vector3.Distance(vehicle._position, _position) <= _inSightDist))
		{
			result = false;
		}
		else
		{
			// A neighbour counts as seen if it is within 1 unit and not behind. With zero velocity
			// the heading is zero and the dot is 0, so every near neighbour counts.
			Vector3 heading = _velocity.normalized;
			Vector3 offset = vehicle._position - _position;
			float dot = Vector3.Dot(heading, offset);
			if (!(dot >= 0f))
			{
				result = false;
			}
			else
			{
				result = true;
			}
		}
		return result;
	}

	public virtual bool tooClose(vehicle vehicle)
	{
		return Vector3.Distance(vehicle._position, _position) < _tooCloseDist;
	}

	public virtual void wander()
	{
		_velocity.Normalize();
		Vector3 circleVector = _velocity * _wanderDistance;
		Vector3 translateWanderPos = default(Vector3);
		// Near any edge, no random offset is added and the angle is reset to -5 rad for the next
		// free step.
		if (!(_position.z < 3.2f))
		{
			_wanderAngle = 0f - _wanderRange * 0.5f;
		}
		else if (!(_position.z > -3.2f))
		{
			_wanderAngle = 0f - _wanderRange * 0.5f;
		}
		else if (!(_position.x > -4.9f))
		{
			_wanderAngle = 0f - _wanderRange * 0.5f;
		}
		else if (!(_position.x < 4.9f))
		{
			_wanderAngle = 0f - _wanderRange * 0.5f;
		}
		else
		{
			// The offset uses the angle chosen on the previous call, and a new angle in [0, 10)
			// rad is stored for the next call.
			translateWanderPos = new Vector3(Mathf.Cos(_wanderAngle), 0f, Mathf.Sin(_wanderAngle)) * _wanderRadius;
			_wanderAngle = UnityEngine.Random.value * _wanderRange;
		}
		_steeringForce += circleVector + translateWanderPos;
	}

	public virtual void facemenmove()
	{
		if (!(Vector3.Distance(Waypoint[currentWaypoint], _position) >= 0.4f))
		{
			// Round(value*3) gives 0 to 3, with 0 and 3 half as likely as 1 and 2. On the frame
			// that switches waypoint, nothing is sought.
			currentWaypoint = (int)Mathf.Round(UnityEngine.Random.value * 3f);
		}
		else
		{
			seek(Waypoint[currentWaypoint]);
		}
	}

	public virtual void Main()
	{
	}
}

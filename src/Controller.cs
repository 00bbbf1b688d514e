using UnityEngine;

public class Controller : MonoBehaviour 
{	
	public bool simulateAccelerometer;
	public float force = 1.0f;
	
	void Start () 
	{
	
	}

	void FixedUpdate ()
	{		
		Vector3 dir = Vector3.zero;
		if(simulateAccelerometer == true)
		{
			dir.x = Input.GetAxis("Horizontal");
			dir.z = Input.GetAxis("Vertical");
		}
		else
		{
			// remap device acceleration axis to game coordinates:
			//    1) XY plane of the device is mapped onto XZ plane
			//    2) rotated 90 degrees around Y axis
			dir.x = -Input.acceleration.y;
			dir.z = Input.acceleration.x;
		
			// clamp acceleration vector to the unit sphere
			if(dir.sqrMagnitude > 1)
			{
				dir.Normalize();
			}	
		}
		// Force is applied in FixedUpdate so it scales with physics steps, not frame rate; dir
		// length never exceeds 1, so force is the maximum push.
		rigidbody.AddForce(dir * force);
	}
}

using UnityEngine;

/// <summary>
/// Chase camera that trails the target, then jumps onto any obstacle between target and camera.
/// </summary>
public class cameraController : MonoBehaviour {
	
	public Transform target;
	
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;

	private GameObject controller;
	
	// Use this for initialization
	void Start () {

		// The angle check in LateUpdate reads this object, so a J3-tagged object must exist before
		// the first LateUpdate.
		controller = GameObject.FindGameObjectWithTag ("J3");
		}

		
	
	// Update is called once per frame
	void Update () {

	}

	
	void LateUpdate () {

		if (!target)
			return;
		
		bool dampCamera = true;
		
		// The raw yaw difference isn't wrapped, so 10 and 350 degrees give 340 and count as
		// aligned.
		float currentAngleToPlayer = Mathf.Abs (this.transform.rotation.eulerAngles.y - controller.transform.rotation.eulerAngles.y);
		// Between 130 and 230 degrees the camera faces the player, so it snaps to the side given
		// by Vector3.back instead of damping.
		if (currentAngleToPlayer > 130 && currentAngleToPlayer < 230) {
			dampCamera = false;
		} else {
			dampCamera = true;
		}
		
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		
		// Current rotation angle
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		
		if (dampCamera) {
			// Damp the rotation around the y-axis
			currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
			
			currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
			
			// Convert the angle into a rotation
			Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
			
			// Set the position of the camera on the x-z plane to:
			// distance meters behind the target
			Vector3 wantedPosition = target.position;
			wantedPosition -= currentRotation * Vector3.forward * distance;
			wantedPosition = new Vector3 (wantedPosition.x, currentHeight, wantedPosition.z);
			
			// Time.time is the lerp factor; once it passes one second the position snaps to the
			// target each frame.
			transform.position = Vector3.Lerp (transform.position, wantedPosition, Time.time);
		} else {
			Vector3 snapPosition = target.position;
			Quaternion snapRotation = Quaternion.Euler (0, currentRotationAngle, 0);
			snapPosition += snapRotation * Vector3.back * distance;
			snapPosition = new Vector3 (snapPosition.x, target.position.y + height, snapPosition.z);
			
			transform.position = Vector3.Lerp (transform.position, snapPosition, Time.time);
		}
		
		//Raycasting part to compute the direction for the raycast
		
		Vector3 direction = target.position;
		var directionToPlayer = (target.position - transform.position).normalized;
		direction -= distance * directionToPlayer;
		
		Debug.DrawLine (target.position, direction, Color.red);
		
		RaycastHit hit;
		
		if (Physics.Linecast(target.position, direction, out hit)){
			//if linecast hits anything but the camera and the terrain, we move the camera in the position the raycast has hit
			string tagOfObject = hit.collider.gameObject.tag;
			
			if(tagOfObject!= "MainCamera" && tagOfObject!="terrain"){
				this.transform.position = hit.point;
			}
			
		}
		transform.LookAt (target);

	}
}

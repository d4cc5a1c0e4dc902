/*
 * Each frame a string state machine moves a passenger relative to a parent transform. In "pickup"
 * it walks to the parent, attaches, sinks 2 units and becomes "inbus". In "dropdown" it walks to a
 * point 5 units along the parent's x, deactivates, detaches and becomes "done". Other states do
 * nothing, and resetY raises it by those 2 units.
 */
using UnityEngine;

public class MovePerson : MonoBehaviour {
	public Transform parent;
	public Vector3 targetPos;
	float speed = 1.8f;
	internal string state="idle";
		
	// Use this for initialization
	void Start () {
		if (parent == null){
			parent = GameObject.Find("BusGate").transform;
		}

	}
	
	// Update is called once per frame
	void Update () {
		if (state == "pickup"){
			animation.CrossFade("walk");
			transform.LookAt(parent);
			transform.position = Vector3.MoveTowards(transform.position, parent.position, speed * Time.deltaTime);
			// Exact equality holds because MoveTowards returns the target itself once the
			// remaining distance is within one step.
			if (transform.position == parent.position){
				animation.CrossFade("idle");
				transform.parent = parent.transform;
				transform.position = new Vector3(transform.position.x, transform.position.y - 2.0f, transform.position.z);
				state = "inbus";
				// This records a point 10 units along +x from the parent.
				targetPos = new Vector3(parent.position.x + 10.0f, parent.position.y, parent.position.z);
			}
		}else if (state == "dropdown"){
			animation.CrossFade("walk");
			Vector3 halfway = new Vector3(parent.position.x + 5.0f, parent.position.y, parent.position.z);
			transform.LookAt(halfway);
			transform.position = Vector3.MoveTowards(transform.position, halfway, speed * Time.deltaTime);
			if (transform.position == halfway){
				animation.CrossFade("idle");
				// Deactivating stops Update, so "done" needs no branch.
				transform.gameObject.SetActive(false);
				transform.parent = null;
				state = "done";
			}
		}

	}

	public void setState(string s){
		state = s;
	}
	
	public string getState(){
		return state;
	}
	
	public void resetY(){
		transform.position = new Vector3(transform.position.x, transform.position.y+2.0f, transform.position.z);
	}
}

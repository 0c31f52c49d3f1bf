using UnityEngine;

public class TEST : MonoBehaviour {

	private Animator animator;
	
	void Awake(){                                
		animator = transform.GetComponent<Animator>();            // Assigning the animator component                                
	}

	//Method triggers the run animation
	public void IdletoWalk(){                      
		// The two parameters are set opposite to each other, so they are never both true after
		// either call.
		animator.SetBool ("MoveToRun", true);
		animator.SetBool ("MoveToIdle", false);
	}

	//Method triggers the idle animation
	public void WalkToIdle(){
		animator.SetBool ("MoveToIdle", true);
		animator.SetBool ("MoveToRun", false);
	}
}

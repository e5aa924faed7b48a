using UnityEngine;

public class animationmaster : MonoBehaviour
{
    public AnimationClip idle;

    private Animator anim;
	// Use this for initialization
	void Start ()
     {
        anim = gameObject.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Holds the Animator parameter "speed" at 1 on every frame.
        anim.SetFloat("speed", 1f);
     
	}

   
}

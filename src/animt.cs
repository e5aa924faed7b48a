/*
 * While Space is held, sets the Animator's Death flag and zeroes Speed; ten seconds later
 * CancelJump clears Death and sets Speed to 2.
 */
using UnityEngine;

public class animt : MonoBehaviour
{
    private Animator anim;

    void Start()
    {
        anim = gameObject.GetComponent<Animator>();
    }

    void Update()
    {
        if (Input.GetKey(KeyCode.Space))
        {
            Debug.Log("Space");
            anim.SetBool("Death", true);
            Invoke("CancelJump", 10f);
            anim.SetFloat("Speed", 0f);
        }
       
    }

    void CancelJump()
    {
        anim.SetBool("Death", false);
        anim.SetFloat("Speed", 2);
    }

}

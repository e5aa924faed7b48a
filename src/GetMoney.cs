using UnityEngine;

public class GetMoney : MonoBehaviour 
{
	GameObject cash;
	
	// Use this for initialization
	void Start ()
	{
		cash = GameObject.FindGameObjectWithTag ("Cash");
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	/// <summary>
	/// Any Enemy-tagged collider staying in this trigger removes the Cash object found at start.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		if(other.collider.tag == "Enemy")
			Destroy (cash);
	}
}

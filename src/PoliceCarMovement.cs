/*
 * While PoliceCar is within 250 units of PlayerCar, moves this object toward PoliceEnd at 15 units
 * per second. Otherwise the zero step leaves it where it is.
 */
using UnityEngine;

public class PoliceCarMovement : MonoBehaviour 
{
    public GameObject PoliceCar;
    public GameObject PoliceEnd;
	public GameObject PlayerCar;
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () {
        if(Vector3.Distance(PoliceCar.transform.position,PlayerCar.transform.position)<=250.0f)
		{
         transform.position = Vector3.MoveTowards(transform.position, PoliceEnd.transform.position, 15.0f * Time.deltaTime);
		}
		else
			transform.position = Vector3.MoveTowards(transform.position, PoliceEnd.transform.position, 0.0f * Time.deltaTime);

	}
}

using UnityEngine;

public class InstantiatePoliceCar : MonoBehaviour {
	Vector3[] pointsPlayerCar;
	public GameObject InstantiateCar;
	int counter = 0;
	public static bool destroyCar;
	GameObject policeCar;

	bool initializeCar;

	// Use this for initialization
	void Start () {
		initializeCar = false;
		counter = 0;
		policeCar = GameObject.FindGameObjectWithTag("PoliceCarFront");
		pointsPlayerCar = new Vector3[15];
		// Samples every second into slots 0–13 in turn, so slot 0 is rewritten at 1s, 15s, 29s,
		// and so on.
		InvokeRepeating("PlaceCar", 1f, 1f);
		InvokeRepeating("CarComing", 10f, 10f);
		destroyCar = true;
		}

	void CarComing(){ 
		initializeCar = true;
	}

	void PlaceCar(){ ///placing the police car before the player's car in front
		if (counter > 13) {
			counter = 0;}
		pointsPlayerCar[counter] = transform.position + new Vector3(10f, 0f, 0f);
		counter = counter+1;
	}
	
	// Update is called once per frame
	void Update () {
		// Only slot 0 is read. For example, at 10s the car goes to this object's position at 1s
		// plus (18, 3, 0).
		if (initializeCar)
		   {policeCar.transform.position = pointsPlayerCar[0]+new Vector3(8f, 3f, 0f);
			initializeCar = false;}
	}
}

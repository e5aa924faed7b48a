/*
 * Watches the distance between this object and the one tagged CarFront; once it drops below 2
 * units, spawns the deathDealer prefab in its place, removes this object and flags the game as
 * over.
 */
using UnityEngine;

public class animationCLips : MonoBehaviour
{
    private GameObject player;
    public GameObject deathDealer;
    private bool gameOver;

	void Start () 
    {
        player = GameObject.FindGameObjectWithTag("CarFront");
        gameOver = false;
	}
	
	void Update ()
    {
        float dist = Vector3.Distance(player.gameObject.transform.position, gameObject.transform.position);
        if (dist < 2f)
        {
            GameObject clone = (GameObject)Instantiate(deathDealer, gameObject.transform.position, gameObject.transform.rotation);
            Destroy(gameObject);
            // The spawned clone is removed after 3 seconds.
            Destroy(clone, 3f);
            gameOver = true;
        }
             
	}
    void OnGUI()
    {    
        if (gameOver)
        {        
            GUI.Label(new Rect(Screen.width*.5f, Screen.height*.4f, Screen.width*.4f, Screen.height*.4f),"Game Is Over");
        }
    }
}

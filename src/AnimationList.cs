/*
 * Spectator behaviour that idles until the object tagged CarFront comes within 2.7 units, then, in
 * Level1 only, replaces itself with a ragdoll and ends the game three seconds later.
 */
using UnityEngine;

public class AnimationList : MonoBehaviour {


        public GameObject player;
       
        bool gameOver2 = false;

        float distance;
        bool oneTime;

        public GameObject audienceRagd;
        GameObject ragdoll;

        void Start() {
                gameOver2 = false;
          player = GameObject.FindGameObjectWithTag("CarFront");
            
          oneTime = true;
            
           
        }
       
        void Update() {
            // oneTime is cleared after the first close approach, so the distance check and idle
            // animation stop after one hit in any level.
            if(oneTime) {
          gameObject.animation.Play("idle");
          distance = Vector3.Distance(player.transform.position, gameObject.transform.position);
            
          
           if(distance < 2.7f) {
               if(Application.loadedLevelName == "Level1") {

                   ragdoll = (GameObject)Instantiate(audienceRagd, gameObject.transform.position, gameObject.transform.rotation);

                gameObject.SetActive (false);

                Invoke ("GameOverDeath", 3.0f);
                gameOver2 = true;

               }
                   Destroy(ragdoll, 8);
                   oneTime = false;
              }

            }
        }

        /// <summary>
        /// Invoked by name from Update; sets the static GUIManager.gameOver flag.
        /// </summary>
        void GameOverDeath() {
            Debug.Log("Gameis Over");
           GUIManager.gameOver = true;

        }
    void OnGUI() {
        
        
    }
    }

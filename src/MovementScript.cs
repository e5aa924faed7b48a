/*
 * Steers the character from two touch controls. The y of touchMove moves it along its forward
 * axis, its x turns it, and a scaled drag from touchDragRotate adds to the turn. A short raycast
 * in the last direction of travel stops movement and plays idle when blocked. OnGUI shows a button
 * that switches between walk and run animations and draws both controls.
 */
using UnityEngine;

public class MovementScript : MonoBehaviour
{
		public TouchScreenVal touchMove;
		public TouchScreenVal touchDragRotate;
		private Vector2 touchDir;
		private Vector2 touchRotate;
		private float moveMobile;
		private float moveRightMobile;
		private float move;
		private float moveRight;
		private bool moveForward;
		public LayerMask layerMasking;
		private audioEffects audio;
		private bool walk;	
		public  AudioClip whatThe;
		public GUISkin guiSkin;
		private bool idleAnimation;
		// Use this for initialization
		void Start ()
		{
				idleAnimation = true;
				move = 5.0f;
				moveRight = 25.0f;
				moveMobile = 7.0f;
				moveRightMobile = 0.2f;
				moveForward = true;
				walk = true;
				gameObject.animation.Play ("idle");
				audio=FindObjectOfType(typeof(audioEffects)) as audioEffects;
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (idleAnimation) {
						gameObject.animation.Play ("walk");
				}
				touchDir = touchMove.OnTouchDirection (false);
				touchRotate = touchDragRotate.OnDragDirection (true);
				//movement for the android
		if (idleAnimation) {
			gameObject.animation.Play("walk");
		}
				// moveForward remembers the last vertical direction. A forward ray of 2.5 units
				// from 0.7 up, or a backward ray of 3 units from 0.3 up, that hits something sets
				// both speeds to 0 for this frame.
				if (moveForward) {
					if (Physics.Raycast (gameObject.transform.position + new Vector3 (0.0f, 0.7f, 0.0f), transform.forward, 2.5f)) {
							move = 0.0f;
							moveMobile = 0.0f;
							gameObject.animation.Play ("idle");
					} else {
							moveMobile = 7.0f;
							move = 5.0f;
					}
			
				} else if (Physics.Raycast (gameObject.transform.position + new Vector3 (0.0f, 0.3f, 0.0f), -transform.forward, 3.0f)) {
						move = 0.0f;
						moveMobile = 0.0f;
						gameObject.animation.Play ("idle");
				} else { 
						moveMobile = 7.0f;
						move = 5.0f;
				}
				if (touchDir.y > 0.0f) {
						idleAnimation = false;
						moveForward = true;
						// Speed scales with the touch: moveMobile 7 and touchDir.y 0.5 give 3.5
						// units per second.
						gameObject.transform.Translate (0.0f, 0.0f, Time.deltaTime * moveMobile * touchDir.y);
						if (walk) {
								gameObject.animation.Play ("walk");
						} else {
								gameObject.animation.Play ("run");
						}
				}
				// This is cleared every frame, so the walk calls at the top of Update only run on
				// the first frame.
				idleAnimation = false;
				if (touchDir.y < 0.0f) {
						idleAnimation = false;
						moveForward = false;
						gameObject.transform.Translate (0.0f, 0.0f, Time.deltaTime * moveMobile * touchDir.y);
						if (walk) {
								gameObject.animation.Play ("walk");
						}
						Debug.Log ("Moving");
				
				}

				if (touchDir.x > 0.0f || touchRotate.x > 0.0f) {
						idleAnimation = false;
						// The turn rate is moveRight times the touch x plus a fifth of the drag x.
						// A touchDir.x of 0 and a drag x of 10 give 25 × 2 = 50 degrees per
						// second.
						gameObject.transform.Rotate (0.0f, Time.deltaTime * moveRight * (touchDir.x + touchRotate.x * moveRightMobile), 0.0f);
						if (walk) {
								gameObject.animation.Play ("walk");
						} else {
								gameObject.animation.Play ("run");
						}
				}
				else if (touchDir.x < 0.0f || touchRotate.x < 0.0f) {		
						idleAnimation = false;
						gameObject.transform.Rotate (0.0f, Time.deltaTime * moveRight * (touchDir.x + touchRotate.x * moveRightMobile), 0.0f);
						if (walk) {
								gameObject.animation.Play ("walk");
						} else {
								gameObject.animation.Play ("run");
						} 
				}
				// With no touch or drag input the character falls back to idle.
				if (touchDir.y == 0.0f && touchDir.x == 0.0f && touchRotate.x == 0.0f) {
						gameObject.animation.Play ("idle");
						idleAnimation = false;
				}
		}
		void OnGUI()
		{
				if(walk)
				{
						// customStyles 5 and 6 draw the walk and run states of the same button, so
						// guiSkin needs at least seven custom styles.
						if(GUI.Button(new Rect(Screen.width*0.87f,Screen.height*0.6f,Screen.width*0.12f,Screen.height*0.12f),string.Empty,guiSkin.customStyles[5]))
						{
					walk=false;
						}

				}
				else{
						if(GUI.Button(new Rect(Screen.width*0.87f,Screen.height*0.6f,Screen.width*0.12f,Screen.height*0.12f),string.Empty,guiSkin.customStyles[6]))
						{
					walk=true;
						}
				}
		
				touchMove.DrawMove ();
				touchDragRotate.Draw ();
		}
}

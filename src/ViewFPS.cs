/*
 * Counts frames per window of about one second and draws the last count in a box at bottom centre.
 */
using UnityEngine;

public class ViewFPS : MonoBehaviour
{
private float timeA;
private int fps = 0;
private int lastFPS;
void Start()
    {
    timeA = Time.timeSinceLevelLoad;
    }

void Update()
    {
    if (Time.timeSinceLevelLoad-timeA <= 1)
        {
    fps++;
        }
    else
        {
        // The +1 counts this closing frame.
        lastFPS = fps + 1;
        timeA = Time.timeSinceLevelLoad;
        fps = 0;
        }
    }

void OnGUI()
    {
        GUI.Box(new Rect(Screen.width / 2 - 50, Screen.height - 40, 100, 30), "FPS = " + lastFPS);
    }
}

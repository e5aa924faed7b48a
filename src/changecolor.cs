using UnityEngine;

public class changecolor : MonoBehaviour
{
    public Renderer rend;
    public Color colorStart = default(Color);
    public Color colorEnd = default(Color);
    public float duration = 2.0f;

    // Use this for initialization
    void Start()
    {
        rend = GetComponent<Renderer>();
    }

    // Update is called once per frame
    void Update()
    {
        // With duration 2, PingPong climbs from 0 to 1 over one second, giving lerp 0 to 0.5.
        float lerp = Mathf.PingPong(Time.time, duration / 2) / duration;
        // Reading material gives this renderer its own copy, so shared materials stay unchanged.
        rend.material.color = Color.Lerp(colorStart, colorEnd, lerp);
    }
}

using UnityEngine;

/// <summary>
/// A touch area on the screen. As a stick it gives a touch's offset from the area's centre; as a drag
/// area it gives how far a touch in it moved this frame.
/// The bool on both methods: true counts only a touch that moved this frame, false also one held still.
/// </summary>
[System.Serializable]
public class TouchScreenVal
{
	/// <summary>
	/// The area in GUI coordinates (origin top left), as GUI.DrawTexture takes it.
	/// </summary>
	public Rect area;
	public Texture padTexture;
	public Texture stickTexture;
	// The last stick offset, kept for DrawMove.
	private Vector2 stick;

	/// <summary>
	/// Offset of a touch in the area from its centre, -1 to 1 on each axis, y up; zero with no touch.
	/// </summary>
	public Vector2 OnTouchDirection (bool movedOnly)
	{
		stick = Vector2.zero;
		Touch touch;
		if (FindTouch (movedOnly, out touch) && area.width > 0.0f && area.height > 0.0f) {
			Vector2 point = GuiPoint (touch);
			stick.x = Mathf.Clamp ((point.x - area.center.x) / (area.width * 0.5f), -1.0f, 1.0f);
			stick.y = Mathf.Clamp ((area.center.y - point.y) / (area.height * 0.5f), -1.0f, 1.0f);
		}
		return stick;
	}

	/// <summary>
	/// How far a touch in the area moved this frame, in pixels (deltaPosition); zero with no touch.
	/// </summary>
	public Vector2 OnDragDirection (bool movedOnly)
	{
		Touch touch;
		if (FindTouch (movedOnly, out touch)) {
			return touch.deltaPosition;
		}
		return Vector2.zero;
	}

	/// <summary>
	/// Draws the pad over the area and the stick, a third of its size, where the touch holds it.
	/// </summary>
	public void DrawMove ()
	{
		Draw ();
		if (stickTexture != null) {
			float width = area.width / 3.0f;
			float height = area.height / 3.0f;
			float x = area.center.x + stick.x * (area.width - width) * 0.5f;
			float y = area.center.y - stick.y * (area.height - height) * 0.5f;
			GUI.DrawTexture (new Rect (x - width * 0.5f, y - height * 0.5f, width, height), stickTexture);
		}
	}

	/// <summary>
	/// Draws the pad texture over the area.
	/// </summary>
	public void Draw ()
	{
		if (padTexture != null) {
			GUI.DrawTexture (area, padTexture);
		}
	}

	// The first touch inside the area that is still down (and moved, when asked).
	bool FindTouch (bool movedOnly, out Touch found)
	{
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
				continue;
			}
			if (movedOnly && touch.phase != TouchPhase.Moved) {
				continue;
			}
			if (area.Contains (GuiPoint (touch))) {
				found = touch;
				return true;
			}
		}
		found = default(Touch);
		return false;
	}

	// Touch positions start at the bottom left, GUI rects at the top left.
	Vector2 GuiPoint (Touch touch)
	{
		return new Vector2 (touch.position.x, Screen.height - touch.position.y);
	}
}

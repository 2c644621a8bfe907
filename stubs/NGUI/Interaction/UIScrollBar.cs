// A small replacement for NGUI's UIScrollBar, written from the project's callers: only the
// callback run when a drag on the bar ends is kept.
using UnityEngine;

public class UIScrollBar : MonoBehaviour
{
	public delegate void OnDragFinished();

	public OnDragFinished onDragFinished;
}

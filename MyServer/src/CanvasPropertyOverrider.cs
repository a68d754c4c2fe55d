/*
 * Fits the canvas's rect to the screen's safe area and sets its sorting order as an offset from a
 * root order the caller supplies.
 */
using UnityEngine;

[RequireComponent(typeof(Canvas))]
[RequireComponent(typeof(RectTransform))]
public class CanvasPropertyOverrider : MonoBehaviour
{
    public int additionalSortingOrder;
    public bool isSafeCanvas =true;
    public void UpdateCanvasProperty(int rootSortingOrder)
    {
        var canvas = GetComponent<Canvas>();
        var rect = GetComponent<RectTransform>();
        Rect area = Screen.safeArea;
        Vector2 screenSize = new Vector2(Screen.width, Screen.height);

        if (isSafeCanvas)
        {
            // Anchors are fractions of the screen size, so a safe area starting at x=100 on a
            // 1000-pixel-wide screen gives a min anchor x of 0.1.
            Vector2 minAnchor = new Vector2(area.x / screenSize.x, area.y / screenSize.y);
            Vector2 maxAnchor = new Vector2(
                (area.x + area.width) / screenSize.x,
                (area.y + area.height) / screenSize.y);

            rect.anchorMin = minAnchor;
            rect.anchorMax = maxAnchor;
        }

        canvas.sortingOrder = rootSortingOrder + additionalSortingOrder;
    }
}

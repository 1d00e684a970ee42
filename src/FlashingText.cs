using System.Collections;
using UnityEngine;
using TMPro;

public class FlashingText : MonoBehaviour
{
    public TextMeshProUGUI text;       // Assign this in the Inspector
    public float flashSpeed = 1.0f;    // Speed of blinking

    /// <summary>
    /// Runs as a coroutine because Start returns IEnumerator; it never ends until the object is
    /// disabled or destroyed.
    /// </summary>
    IEnumerator Start()
    {
        // Loop forever to keep blinking
        while (true)
        {
            // Reduce text alpha to 0
            for (float i = 1; i >= 0; i -= Time.deltaTime * flashSpeed)
            {
                SetTextAlpha(i);
                yield return null; // Wait for next frame
            }

            // Return text alpha back to 1
            for (float i = 0; i <= 1; i += Time.deltaTime * flashSpeed)
            {
                SetTextAlpha(i);
                yield return null; // Wait for next frame
            }
        }
    }

    void SetTextAlpha(float alpha)
    {
        Color newColor = text.color;
        newColor.a = alpha;
        text.color = newColor;
    }
}
